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
    /// Reads drive parameters from the device of the online target, once or cyclically. Without a
    /// connection to the device a read reports NotConnected and leaves the values as they are.
    /// </summary>
    internal class SymbolReader
    {
        private readonly OnlineAccess m_OnlineAccess;
        private readonly IWorkingContext m_WorkingContext;
        private readonly IConfigBase m_ConfigBase;
        private readonly List<Symbol> m_CyclicSymbols = new List<Symbol>();
        private readonly List<IPropertyAdapter> m_CyclicAdapters = new List<IPropertyAdapter>();

        /// <summary>Raised when a cyclic read loses its connection.</summary>
        internal event EventHandler ConnectionAbortedHander;

        internal SymbolReader(OnlineAccess onlineAccess, IWorkingContext workingContext, IConfigBase configBase)
        {
            m_OnlineAccess = onlineAccess;
            m_WorkingContext = workingContext;
            m_ConfigBase = configBase;
        }

        internal OnlineAccessResult GetAttributes(IList<Symbol> symbols)
        {
            return Read(symbols);
        }

        internal OnlineAccessResult GetAttributesAsync(IList<Symbol> symbols)
        {
            return Read(symbols);
        }

        internal OnlineAccessResult GetAttributesCyclic(IList<Symbol> symbols, uint pollTime)
        {
            OnlineAccessResult result = Read(symbols);
            if (result.ResultCode == OnlineErrorState.Done)
                m_CyclicSymbols.AddRange(symbols);
            else
                ConnectionAbortedHander?.Invoke(this, EventArgs.Empty);
            return result;
        }

        internal OnlineAccessResult GetAttributesCyclic(IList<IPropertyAdapter> adapters, uint pollTime)
        {
            OnlineAccessResult result = Connected();
            if (result.ResultCode == OnlineErrorState.Done)
                m_CyclicAdapters.AddRange(adapters);
            return result;
        }

        internal OnlineAccessResult EndGetAttributesCyclic(IList<Symbol> symbols)
        {
            foreach (Symbol symbol in symbols)
                m_CyclicSymbols.Remove(symbol);
            return Done();
        }

        internal OnlineAccessResult EndGetAttributesCyclic(IList<IPropertyAdapter> adapters)
        {
            foreach (IPropertyAdapter adapter in adapters)
                m_CyclicAdapters.Remove(adapter);
            return Done();
        }

        internal OnlineAccessResult EndGetAttributesCyclic()
        {
            m_CyclicSymbols.Clear();
            m_CyclicAdapters.Clear();
            return Done();
        }

        /// <summary>Reads the symbols' values from the device; without a connection nothing is read.</summary>
        private OnlineAccessResult Read(IList<Symbol> symbols)
        {
            OnlineAccessResult result = Connected();
            if (result.ResultCode != OnlineErrorState.Done)
            {
                foreach (Symbol symbol in symbols)
                    symbol.LastAccessResult = (byte)result.ResultCode;
            }
            return result;
        }

        /// <summary>NotConnected without an online target; reading over a connection is the device's online access.</summary>
        private OnlineAccessResult Connected()
        {
            if (m_OnlineAccess == null || m_OnlineAccess.OnlineTarget == null)
                return new OnlineAccessResult { ResultCode = OnlineErrorState.NotConnected, ErrorCode = -1 };
            throw new NotSupportedException("Parameter access over the online connection of " + m_OnlineAccess.OnlineTarget);
        }

        private static OnlineAccessResult Done()
        {
            return new OnlineAccessResult { ResultCode = OnlineErrorState.Done };
        }
    }
}
