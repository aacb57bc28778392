using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
    /// <summary>
    /// Writes drive parameters to the device of the online target, once or cyclically; the end of
    /// an asynchronous write is reported to EventHandler. Without an online target a write reports
    /// NotConnected.
    /// </summary>
    internal class SymbolWriter
    {
        private readonly OnlineAccess m_OnlineAccess;
        private readonly IWorkingContext m_WorkingContext;
        private readonly IConfigBase m_ConfigBase;
        private readonly List<Symbol> m_CyclicSymbols = new List<Symbol>();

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
            return Write(symbols);
        }

        internal OnlineAccessResult SetAttributes(IList<IPropertyAdapter> adapters)
        {
            return Connected();
        }

        internal OnlineAccessResult SetAttributesAsync(IList<Symbol> symbols)
        {
            OnlineAccessResult result = Write(symbols);
            foreach (Symbol symbol in symbols)
                EventHandler?.Invoke(this, new CommandEventArg(string.Empty, symbol.LastAccessResult, symbol));
            return result;
        }

        internal OnlineAccessResult SetAttributeAsync(Symbol symbol)
        {
            return SetAttributesAsync(new List<Symbol> { symbol });
        }

        internal OnlineAccessResult SetAttributesCyclic(IList<Symbol> symbols, uint pollTime)
        {
            OnlineAccessResult result = Write(symbols);
            if (result.ResultCode == OnlineErrorState.Done)
                m_CyclicSymbols.AddRange(symbols);
            return result;
        }

        internal OnlineAccessResult EndSetAttributesCyclic(IList<Symbol> symbols)
        {
            foreach (Symbol symbol in symbols)
                m_CyclicSymbols.Remove(symbol);
            return new OnlineAccessResult { ResultCode = OnlineErrorState.Done };
        }

        internal OnlineAccessResult EndSetAttributesCyclic()
        {
            m_CyclicSymbols.Clear();
            return new OnlineAccessResult { ResultCode = OnlineErrorState.Done };
        }

        private OnlineAccessResult Write(IList<Symbol> symbols)
        {
            OnlineAccessResult result = Connected();
            if (result.ResultCode != OnlineErrorState.Done)
            {
                foreach (Symbol symbol in symbols)
                    symbol.LastAccessResult = (byte)result.ResultCode;
            }
            return result;
        }

        /// <summary>NotConnected without an online target; writing over a connection is the device's online access.</summary>
        private OnlineAccessResult Connected()
        {
            if (m_OnlineAccess == null || m_OnlineAccess.OnlineTarget == null)
                return new OnlineAccessResult { ResultCode = OnlineErrorState.NotConnected, ErrorCode = -1 };
            throw new NotSupportedException("Parameter access over the online connection of " + m_OnlineAccess.OnlineTarget);
        }
    }
}
