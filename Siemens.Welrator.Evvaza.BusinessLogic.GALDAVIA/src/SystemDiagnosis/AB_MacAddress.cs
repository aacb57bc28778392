/*
 * Renders a byte-array symbol as hyphen-separated hexadecimal text. The constructor resolves the
 * symbol once. CalculateAttributeValue returns Undefined when nothing has been read. Otherwise it
 * converts CurrentValue to an object array and appends one part per byte, up to m_Symbol.Count.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    public class AB_MacAddress : AttributeBuilderBase
    {

        public AB_MacAddress(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
        {
            AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

            m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8935);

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

                // "X2" gives two upper-case hex digits with a leading zero, so bytes 0x0A and 0xFF
                // become "0A-FF".
                val += ((byte)values[i] & 0xFF).ToString("X2");

                // There is no separator after the last part. With Count 0 the attribute is an
                // empty string, and values needs at least Count elements.
                if (i < m_Symbol.Count - 1)
                    val += "-";
            }

            attributeValue = val;

            return res;
        }

    }
}
