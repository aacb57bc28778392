/*
 * Turns part of a 54-element symbol value into a text attribute. The constructor resolves the
 * symbol once. CalculateAttributeValue converts its CurrentValue to an object array and, only when
 * there are exactly 54 elements, copies elements 32 to 53 into a 22-character string.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
   public class AB_IM1_OKZ : AttributeBuilderBase
   {

            public AB_IM1_OKZ(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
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

                if (m_Symbol.CurrentValue == null)
                {
                    // Nothing has been read yet, so the method returns ErrorCode -1 with Undefined
                    // and attributeValue stays null.
                    return new OnlineAccessResult { ErrorCode = -1, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Undefined };
                }

                object[] values = ((object[])Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValue));
                // Any other length returns Processed with attributeValue still null.
                if (values.Length == 54)
                {
                    char[] builder = new char[22];
                    for(int i = 0; i < builder.Length; i++)
                    {
                        // The offset 32 shifts the window: i = 0 reads values[32] and i = 21 reads
                        // values[53], the last element. Each byte becomes one char with no
                        // trimming.
                        builder[i] = (char)((byte)values[32 + i] & 0xFF);
                    }
                    string retVal = new string(builder);
                    attributeValue = retVal;
                }
                return res;
            }

   }
}
