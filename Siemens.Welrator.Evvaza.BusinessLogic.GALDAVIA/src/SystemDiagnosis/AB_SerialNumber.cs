/*
 * Reads two symbols together and builds a 16-character text attribute from the first one.
 * StartGetAttribute clears both symbols' LastAccessResult, subscribes the inherited Changed
 * handler and starts a cyclic read of both. EndGetAttribute unsubscribes and ends that read, so
 * the two calls are meant to be paired. InternalGetAttribute does a one-off synchronous read of
 * both symbols and then calls CalculateAttributeValue. That method works from m_SymbolSerialNr's
 * CurrentValue and LastAccessResult.
 */
using System;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{  
    public class AB_SerialNumber : AttributeBuilderBase
    {

        /// <summary>
        /// Both fields are set once in the constructor and passed together to every read call.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_SymbolSerialNr;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_SymbolMac;

        public AB_SerialNumber(AttributeBuilderContainer attributeBuilderContainer, String attributeName)
        {
            this.AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

            m_SymbolSerialNr = AttributeBuilderContainer.Symbols.getSymbol(1, 8820);
            m_SymbolMac = AttributeBuilderContainer.Symbols.getSymbol(1, 8935);
        }

        override protected OnlineAccessResult InternalGetAttribute(out object value)
        {
            // The read is issued before CalculateAttributeValue runs, because the calculation
            // works only from the symbols' CurrentValue and LastAccessResult.
            AttributeBuilderContainer.SymbolReader.readSync(new System.Collections.Generic.List<Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol>() {
                    m_SymbolSerialNr, m_SymbolMac
                });

            return CalculateAttributeValue(out value); ;
        }

        override protected void EndGetAttribute()
        {
            // Handlers are removed before the cyclic read ends, in the reverse of the order
            // StartGetAttribute uses.
            m_SymbolSerialNr.ValueChangedEvent -= Changed;
            m_SymbolMac.ValueChangedEvent -= Changed;
            AttributeBuilderContainer.SymbolReader.EndReadCyclic(new System.Collections.Generic.List<Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol>() {
                    m_SymbolSerialNr, m_SymbolMac
                });
        }

        override protected void StartGetAttribute()
        {
            // LastAccessResult is reset to 0, a value CalculateAttributeValue accepts, so an
            // earlier failure does not mark new results as InvalidSource.
            m_SymbolSerialNr.LastAccessResult = 0;
            m_SymbolMac.LastAccessResult = 0;

            m_SymbolSerialNr.ValueChangedEvent += this.Changed;
            m_SymbolMac.ValueChangedEvent += Changed;
            // Both symbols are read cyclically with 1000 as the cycle argument, and their value
            // changes go to Changed.
            AttributeBuilderContainer.SymbolReader.readCyclic(new System.Collections.Generic.List<Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol>() {
                    m_SymbolSerialNr, m_SymbolMac
            }, 1000);
        }


        override public OnlineAccessResult CalculateAttributeValue(out object attributeValue)
        {
            String val = String.Empty;
            attributeValue = null;

            if (m_SymbolSerialNr.CurrentValue == null)
            {
                return new OnlineAccessResult { ErrorCode = -1, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Undefined };
            }

            OnlineAccessResult res = new OnlineAccessResult() { ErrorCode = 0, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.Processed };
            object[] values = ((object[])Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(m_SymbolSerialNr.DataType, m_SymbolSerialNr.CurrentValue));
            // Elements 32 to 47 are copied. If the array is not longer than 46, the attribute
            // becomes an empty string rather than null.
            if (values.Length > 46)
            {
                
                    char[] builder = new char[16];
                    for(int i = 0; i < builder.Length; i++)
                    {
                        builder[i] = (char)((byte)values[32 + i] & 0xFF);
                    }
                    val = new string(builder);
                    attributeValue = val;
            }
            
            attributeValue = val;
            
            // Only 0 and 255 count as a good read. Any other LastAccessResult turns the result
            // into ErrorCode -1 with InvalidSource, while the attribute text is still returned.
            if (m_SymbolSerialNr.LastAccessResult != 255 && m_SymbolSerialNr.LastAccessResult!= 0)
                res = new OnlineAccessResult() { ErrorCode = -1, ResultCode = Siemens.Automation.DomainServices.OnlineErrorState.InvalidSource };


            return res;
        }

    }
}
