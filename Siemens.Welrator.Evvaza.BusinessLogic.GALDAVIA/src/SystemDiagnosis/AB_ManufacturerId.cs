/*
 * Extracts a 16-bit identifier from a symbol value and reports it either as a number or, for one
 * known value, as fixed text. CalculateAttributeValue converts CurrentValue to an object array. It
 * then combines elements 10 and 11 big-endian and stores the result in attributeValue.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
   public class AB_ManufacturerId : AttributeBuilderBase
   {

            public AB_ManufacturerId(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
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

                // Elements 10 and 11 must both exist. An array of 11 or fewer elements leaves
                // attributeValue null while the method still returns Processed.
                if (values.Length > 11)
                {
                    // Element 10 is the high byte. Shifting it by 8 gives at most 65280, which
                    // fits a UInt16, and adding element 11 gives at most 65535. For example, bytes
                    // 0x00 and 0x2A yield 42.
                    var u16val = Convert.ToUInt16(Convert.ToByte(values[10]) << 8);
                    u16val += Convert.ToByte(values[11]);
                    if (u16val == 42)
                    {

                        attributeValue = "SIEMENS AG";
                    }
                    else
                    {
                        // Every other value is returned as a boxed UInt16, not as text.
                        attributeValue = u16val;
                    }
                }

                return res;
            }

   }
}
