/*
 * Renders a byte-array symbol as dotted decimal text, with one decimal part per byte up to
 * m_Symbol.Count. The constructor resolves the symbol once. When nothing is read,
 * CalculateAttributeValue returns Undefined with a null attribute. Otherwise it converts
 * CurrentValue to an object array and builds the string.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    public class AB_RouterAddress : AttributeBuilderBase
    {

        public AB_RouterAddress(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
        {
            AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

            m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8932);

        }

        override public OnlineAccessResult CalculateAttributeValue(out object attributeValue)
        {
            String val = String.Empty;
            attributeValue = null;

            if (m_Symbol.CurrentValue == null)
            {
                return new OnlineAccessResult { ErrorCode = -1, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Undefined };
            }

            OnlineAccessResult res = new OnlineAccessResult() { ErrorCode = 0, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Processed };
            object[] values = ((object[])Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValue));
            for (int i = 0; i < m_Symbol.Count; i++)
            {

                // "D" prints plain decimal without padding, so 5 stays "5" and 255 stays "255".
                val += ((byte)values[i] & 0xFF).ToString("D");

                if (i < m_Symbol.Count - 1)
                    val += ".";
            }

            attributeValue = val;

            return res;
        }

    }
}
