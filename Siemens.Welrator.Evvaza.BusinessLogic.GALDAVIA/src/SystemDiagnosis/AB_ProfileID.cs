/*
 * Extracts a 16-bit number from elements 56 and 57 of a symbol value and reports it as the
 * attribute. CalculateAttributeValue returns Undefined when nothing has been read. Otherwise it
 * converts CurrentValue to an object array and combines the two bytes big-endian.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
   public class AB_ProfileID : AttributeBuilderBase
   {
    public AB_ProfileID(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
    {
        this.AttributeBuilderContainer = attributeBuilderContainer;
        AttributeName = attributeName;

        m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8820);

    }

    override public OnlineAccessResult CalculateAttributeValue(out object attributeValue)
    {
        attributeValue = null;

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

        // Both indexes need an array of at least 58 elements. A shorter array leaves
        // attributeValue null and the method returns Processed.
        if (values.Length > 57)
        {
            // For example, bytes 0x3A and 0x00 give 0x3A00, which is 14848. The attribute is this
            // boxed UInt16 on either branch.
            var u16val = Convert.ToUInt16(Convert.ToByte(values[56]) << 8);
            u16val += Convert.ToByte(values[57]);

            if (u16val == 0x3A00)
            {
                attributeValue = u16val;
            }
            else
            {
                attributeValue = u16val;
            }
        }

        return res;
    }

   }
}
