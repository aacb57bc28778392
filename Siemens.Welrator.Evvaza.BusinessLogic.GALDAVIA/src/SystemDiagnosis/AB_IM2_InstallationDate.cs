/*
 * Formats a symbol value as a 16-character date-and-time string. CalculateAttributeValue starts
 * from the template "1970-01-01 00:00". It overwrites each position with the matching byte of the
 * converted value, except where that byte is a space. Blank positions therefore fall back to the
 * template character.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    public class AB_IM2_InstallationDate : AttributeBuilderBase
    {

        public AB_IM2_InstallationDate(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
        {
            this.AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

            m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8807);

        }

        override public OnlineAccessResult CalculateAttributeValue(out object attributeValue)
        {
            attributeValue = null;
            attributeValue = null;

            // The null check comes before the success result is built. With no value the method
            // returns ErrorCode -1, Undefined and a null attribute.
            if (m_Symbol.CurrentValue == null)
            {
                return new OnlineAccessResult { ErrorCode = -1, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Undefined };
            }

            OnlineAccessResult res = new OnlineAccessResult()
            {
                ErrorCode = 0,
                ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Processed
            };

            object[] values = ((object[])Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValue));
            char[] builder = new char[]
                { '1', '9', '7', '0', '-', '0', '1', '-', '0', '1', ' ', '0', '0', ':', '0', '0' };
            // The array needs at least 16 elements, or values[i] throws. If every byte is a space,
            // the result is the template itself. A byte 'X' at index 0 with spaces elsewhere gives
            // "X970-01-01 00:00".
            for (int i = 0; i < builder.Length; i++)
            {
                var ch = (char)((byte)values[i] & 0xFF);
                if (ch != ' '){
                    builder[i] = ch;
                }
            }

            string retVal = new string(builder);
            attributeValue = retVal;
            return res;
        }

    }
}
