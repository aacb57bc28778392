/*
 * Reads a 240-element symbol value and exposes it as a text attribute. The constructor resolves
 * the symbol once. When nothing is read, CalculateAttributeValue returns Undefined with a null
 * attribute. Otherwise it converts CurrentValue to an object array and builds the string from it.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    public class AB_NameOfCPU : AttributeBuilderBase
    {

        public AB_NameOfCPU(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
        {
            this.AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

            m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8930);
        }

        override public OnlineAccessResult CalculateAttributeValue(out object attributeValue)
        {
            OnlineAccessResult res = new OnlineAccessResult { ErrorCode = 0, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Processed };
            attributeValue = null;

            if (m_Symbol.CurrentValue == null)
            {
                return new OnlineAccessResult { ErrorCode = -1, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Undefined };
            }

            object[] values = ((object[])Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValue));
            // Only an array of exactly 240 elements is used. Any other length returns Processed
            // with a null attribute.
            if (values.Length == 240)
            {
                // Only 239 chars are taken, so the element at index 239 never reaches the string.
                // Bytes map one-to-one to chars, and zeros are not trimmed.
                char[] builder = new char[239];
                for(int i = 0; i < builder.Length; i++)
                {
                    builder[i] = (char)((byte)values[i] & 0xFF);
                }
                string retVal = new string(builder);
                attributeValue = retVal;
            }
            return res;
        }

    }
}
