/*
 * Writes drive parameter values to the connected device in three ways: once, once with results
 * forwarded to EventHandler, or repeatedly on a timer. Every path goes through Write. Write splits
 * the symbols into request containers sized by the connection's PDU size, sends them in turn and
 * has the request buffer interpret the response. Cyclic writing shares one symbol list and one
 * timer across callers. A successful first write adds symbols to the list, ending removes them,
 * and the timer stops once the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
    /// <summary>
    /// Writes drive parameters to the device of the online target over its SPS7 connection, once or cyclically; the
    /// result of each asynchronous write is reported to EventHandler. A description adapter stands for its parameter as
    /// for the reader. Without an online target a write reports NotConnected.
    /// </summary>
    internal class SymbolWriter
    {
        private readonly OnlineAccess m_OnlineAccess;
        private readonly IWorkingContext m_WorkingContext;
        private readonly IConfigBase m_ConfigBase;
        /// <summary>
        /// Symbols rewritten on each timer tick. The list is also the lock that keeps timer writes
        /// and caller writes from overlapping. A symbol added twice stays until it is removed
        /// twice.
        /// </summary>
        private readonly List<Symbol> m_CyclicSymbols = new List<Symbol>();
        private System.Threading.Timer m_Timer;

        /// <summary>Told the result of each asynchronous write.</summary>
        internal EventHandler<CommandEventArg> EventHandler;

        internal SymbolWriter(OnlineAccess onlineAccess, IWorkingContext workingContext, IConfigBase configBase)
        {
            m_OnlineAccess = onlineAccess;
            m_WorkingContext = workingContext;
            m_ConfigBase = configBase;
        }

        internal OnlineAccessResult SetAttributes(IList<Symbol> symbols)
        {
            return Write(symbols, null);
        }

        internal OnlineAccessResult SetAttributes(IList<IPropertyAdapter> adapters)
        {
            var symbols = new List<Symbol>();
            foreach (IPropertyAdapter adapter in adapters)
            {
                // Adapters that map to no symbol are dropped without affecting the result.
                Symbol symbol = SymbolReader.SymbolOf(m_ConfigBase, adapter);
                if (symbol == null)
                    continue;
                symbol.CurrentValue = adapter.PropertyValue;
                symbols.Add(symbol);
            }
            return Write(symbols, null);
        }

        internal OnlineAccessResult SetAttributesAsync(IList<Symbol> symbols)
        {
            return Write(symbols, EventHandler);
        }

        internal OnlineAccessResult SetAttributeAsync(Symbol symbol)
        {
            return SetAttributesAsync(new List<Symbol> { symbol });
        }

        internal OnlineAccessResult SetAttributesCyclic(IList<Symbol> symbols, uint pollTime)
        {
            OnlineAccessResult result = Write(symbols, null);
            // Symbols join the cyclic list only after a successful first write, so a failed start
            // leaves nothing polling.
            if (result.ResultCode == OnlineErrorState.Done)
            {
                m_CyclicSymbols.AddRange(symbols);
                // One timer serves all cyclic symbols, and the first call fixes its due time and
                // period. For example, pollTime 500 writes every 500 ms, and later pollTime values
                // are ignored. Each tick writes a copy of the list, without a handler.
                if (m_Timer == null)
                    m_Timer = new System.Threading.Timer(_ => Write(m_CyclicSymbols.ToList(), null), null, pollTime, pollTime);
            }
            return result;
        }

        internal OnlineAccessResult EndSetAttributesCyclic(IList<Symbol> symbols)
        {
            foreach (Symbol symbol in symbols)
                m_CyclicSymbols.Remove(symbol);
            if (m_CyclicSymbols.Count == 0 && m_Timer != null)
            {
                m_Timer.Dispose();
                m_Timer = null;
            }
            return new OnlineAccessResult { ResultCode = OnlineErrorState.Done };
        }

        internal OnlineAccessResult EndSetAttributesCyclic()
        {
            // A copy is passed because the overload removes from m_CyclicSymbols while iterating.
            return EndSetAttributesCyclic(m_CyclicSymbols.ToList());
        }

        /// <summary>Writes the symbols' values to the device, the access codes going to the symbols (and to the handler).</summary>
        private OnlineAccessResult Write(IList<Symbol> symbols, EventHandler<CommandEventArg> handler)
        {
            ISPS7Connection connection = m_OnlineAccess?.Connection;
            if (connection == null)
            {
                foreach (Symbol symbol in symbols)
                    symbol.LastAccessResult = (byte)OnlineErrorState.NotConnected;
                return new OnlineAccessResult { ResultCode = OnlineErrorState.NotConnected, ErrorCode = -1 };
            }
            // An empty list succeeds without touching the device.
            if (symbols.Count == 0)
                return new OnlineAccessResult { ResultCode = OnlineErrorState.Done };
            lock (m_CyclicSymbols)
            {
                var buffer = new Requestbuffer(connection.PduSize);
                IList<IOamVariableContainer> vcs = buffer.CreateWriteRequestVariableContainers(symbols, connection);
                foreach (IOamVariableContainer vc in vcs)
                {
                    IOamVariableContainer request = vc;
                    int error = connection.ControlAndMonitor.VariableController.Write(ref request, false);
                    // The first failing container ends the write. Earlier containers were already
                    // accepted, and since no response is interpreted, the symbols keep their
                    // previous access codes.
                    if (error != (int)ERROR_CODES.S_OK)
                        return new OnlineAccessResult { ResultCode = OnlineErrorState.WriteFailed, ErrorCode = error };
                }
                buffer.InterpretWriteResponse(vcs, symbols, handler);
            }
            // 255 is the access code counted as success. A single symbol with any other code makes
            // the whole write WriteFailed.
            return new OnlineAccessResult { ResultCode = symbols.All(s => s.LastAccessResult == 255) ? OnlineErrorState.Done : OnlineErrorState.WriteFailed };
        }
    }
}
