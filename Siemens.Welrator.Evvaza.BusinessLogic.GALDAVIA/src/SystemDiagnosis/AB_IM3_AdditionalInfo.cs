/*
 * Copies a symbol value byte for byte into a 54-character string attribute. When nothing has been
 * read, CalculateAttributeValue returns Undefined with a null attribute. Otherwise it converts
 * CurrentValue to an object array and maps elements 0 to 53 to chars.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
   public class AB_IM3_AdditionalInfo : AttributeBuilderBase
   {

            public AB_IM3_AdditionalInfo(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
            {
                this.AttributeBuilderContainer = attributeBuilderContainer;
                AttributeName = attributeName;

                m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8808);

            }

            override public OnlineAccessResult CalculateAttributeValue(out object attributeValue)
            {
                attributeValue = null;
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
                // There is no length check here, so the converted array must have at least 54
                // elements or values[i] throws. Extra elements are ignored.
                char[] builder = new char[54];
                for(int i = 0; i < builder.Length; i++)
                {
                    // Unboxing with (byte) needs each element to be a boxed byte, otherwise the
                    // cast throws. Zero bytes stay in the string as '\0'.
                    builder[i] = (char)((byte)values[i] & 0xFF);
                }
                string retVal = new string(builder);
                attributeValue = retVal;
                return res;
            }

   }
}
