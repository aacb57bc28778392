/*
 * Turns one symbol of the container's symbol table into a text attribute. The constructor looks
 * the symbol up once. CalculateAttributeValue then converts the symbol's CurrentValue to an object
 * array. Only when that array holds exactly 54 elements does it copy elements 0 to 30 into a
 * 31-character string.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
   public class AB_IM1_AKZ : AttributeBuilderBase
   {

            public AB_IM1_AKZ(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
            {
                this.AttributeBuilderContainer = attributeBuilderContainer;
                AttributeName = attributeName;

                m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8806);

            }

            override public OnlineAccessResult CalculateAttributeValue(out object attributeValue)
            {
                attributeValue = null;

                OnlineAccessResult res = new OnlineAccessResult()
                {
                    ErrorCode = 0,
                    ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Processed
                };

                // Nothing has been read yet, so the method returns ErrorCode -1 with Undefined and
                // attributeValue stays null.
                if (m_Symbol.CurrentValue == null)
                {
                    return new OnlineAccessResult { ErrorCode = -1, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Undefined };
                }

                object[] values = ((object[])Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValue));
                // Any other length still returns Processed, but attributeValue is left null.
                if (values.Length == 54)
                {
                    char[] builder = new char[31];
                    for(int i = 0; i < builder.Length; i++)
                    {
                        // Each element is cast to byte and widened to char, so 0x41 becomes 'A'.
                        // Zero bytes are kept as '\0' characters and are not trimmed.
                        builder[i] = (char)((byte)values[0 + i] & 0xFF);
                    }
                    string retVal = new string(builder);
                    attributeValue = retVal;
                }
                return res;
            }

   }
}
