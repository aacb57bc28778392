using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// Reads drive parameters from the device of the online target over its SPS7 connection, once or cyclically
    /// (the cyclic reads run on the thread of the thread synchronizer). A property adapter "Id_p&lt;number&gt;…" of the
    /// drive's description stands for that parameter of the servo; its value follows the parameter. Without a
    /// connection to the device a read reports NotConnected and leaves the values as they are.
    /// </summary>
    internal class SymbolReader
    {
        private readonly OnlineAccess m_OnlineAccess;
        private readonly IWorkingContext m_WorkingContext;
        private readonly IConfigBase m_ConfigBase;
        private readonly List<Symbol> m_CyclicSymbols = new List<Symbol>();
        private readonly List<IPropertyAdapter> m_CyclicAdapters = new List<IPropertyAdapter>();
        private System.Threading.Timer m_Timer;

        /// <summary>Raised when a read loses its connection.</summary>
        internal event EventHandler ConnectionAbortedHander;

        internal SymbolReader(OnlineAccess onlineAccess, IWorkingContext workingContext, IConfigBase configBase)
        {
            m_OnlineAccess = onlineAccess;
            m_WorkingContext = workingContext;
            m_ConfigBase = configBase;
        }

        private ISynchronizeInvoke ThreadSynchronizer =>
            (ISynchronizeInvoke)m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);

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
            {
                m_CyclicSymbols.AddRange(symbols);
                StartCyclic(pollTime);
            }
            return result;
        }

        internal OnlineAccessResult GetAttributesCyclic(IList<IPropertyAdapter> adapters, uint pollTime)
        {
            OnlineAccessResult result = Read(adapters);
            if (result.ResultCode == OnlineErrorState.Done)
            {
                m_CyclicAdapters.AddRange(adapters);
                StartCyclic(pollTime);
            }
            return result;
        }

        internal OnlineAccessResult EndGetAttributesCyclic(IList<Symbol> symbols)
        {
            foreach (Symbol symbol in symbols)
                m_CyclicSymbols.Remove(symbol);
            return EndCyclicWhenEmpty();
        }

        internal OnlineAccessResult EndGetAttributesCyclic(IList<IPropertyAdapter> adapters)
        {
            foreach (IPropertyAdapter adapter in adapters)
                m_CyclicAdapters.Remove(adapter);
            return EndCyclicWhenEmpty();
        }

        internal OnlineAccessResult EndGetAttributesCyclic()
        {
            m_CyclicSymbols.Clear();
            m_CyclicAdapters.Clear();
            return EndCyclicWhenEmpty();
        }

        private void StartCyclic(uint pollTime)
        {
            if (m_Timer == null)
                m_Timer = new System.Threading.Timer(_ =>
                {
                    Action read = ReadCyclic;
                    if (ThreadSynchronizer.InvokeRequired)
                        ThreadSynchronizer.BeginInvoke(read, new object[0]);
                    else
                        read();
                }, null, pollTime, pollTime);
        }

        private void ReadCyclic()
        {
            if (m_CyclicSymbols.Count > 0)
                Read(m_CyclicSymbols.ToList());
            if (m_CyclicAdapters.Count > 0)
                Read(m_CyclicAdapters.ToList());
        }

        private OnlineAccessResult EndCyclicWhenEmpty()
        {
            if (m_CyclicSymbols.Count == 0 && m_CyclicAdapters.Count == 0 && m_Timer != null)
            {
                m_Timer.Dispose();
                m_Timer = null;
            }
            return Done();
        }

        /// <summary>Reads the symbols' values from the device; without a connection nothing is read.</summary>
        private OnlineAccessResult Read(IList<Symbol> symbols)
        {
            ISPS7Connection connection = m_OnlineAccess?.Connection;
            if (connection == null)
            {
                foreach (Symbol symbol in symbols)
                    symbol.LastAccessResult = (byte)OnlineErrorState.NotConnected;
                return new OnlineAccessResult { ResultCode = OnlineErrorState.NotConnected, ErrorCode = -1 };
            }
            var buffer = new Requestbuffer(connection.PduSize);
            IList<IOamVariableContainer> vcs = buffer.CreateReadRequestVariableContainers(symbols, connection);
            foreach (IOamVariableContainer vc in vcs)
            {
                IOamVariableContainer request = vc;
                int error = connection.ControlAndMonitor.VariableController.Read(ref request);
                if (error != (int)ERROR_CODES.S_OK)
                {
                    ConnectionAbortedHander?.Invoke(this, EventArgs.Empty);
                    return new OnlineAccessResult { ResultCode = OnlineErrorState.NotConnected, ErrorCode = error };
                }
            }
            buffer.InterpretReadResponse(vcs, symbols);
            return Done();
        }

        /// <summary>Reads the parameters the adapters stand for and gives each adapter its parameter's value.</summary>
        private OnlineAccessResult Read(IList<IPropertyAdapter> adapters)
        {
            var symbols = adapters.Select(a => { Symbol symbol = SymbolOf(m_ConfigBase, a); int bit = -1; return (Key: a, Value: symbol ?? BitOf(m_ConfigBase, a, out bit), Bit: bit, Word: TraceWord(a)); })
                .Where(p => p.Value != null).ToList();
            OnlineAccessResult result = Read(symbols.Select(p => p.Value).Distinct().ToList());
            foreach (var pair in symbols.Where(p => p.Value.LastAccessResult == 255 && p.Value.CurrentValue != null))
            {
                object old = pair.Key.PropertyValue;
                object value = pair.Value.CurrentValue is object[] values ? values[0] : pair.Value.CurrentValue;
                if (pair.Bit >= 0)
                    value = (Convert.ToInt64(value) >> pair.Bit) & 1;
                else if (pair.Word >= 0)
                    value = (Convert.ToInt64(value) >> pair.Word) & 0xFFFF;
                pair.Key.PropertyValue = old == null || old is string ? value : Convert.ChangeType(value, old.GetType(), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>The servo parameter a description adapter "Id_p&lt;number&gt;_…" stands for (an element "[i]" for an array), or null;
        /// the trace header "Id_9000_DR241_…" to "Id_9003_DR241_…" stands for p9000 to p9003.</summary>
        internal static Symbol SymbolOf(IConfigBase configBase, IPropertyAdapter adapter)
        {
            System.Text.RegularExpressions.Match name = System.Text.RegularExpressions.Regex.Match(adapter.PropertyName, @"^Id_(?:p|(?=900[0-3]_DR241_))(\d+)(?:.*\[(\d+)\])?");
            var symbols = configBase.AcfManager.GetAcfByName("AcfGaNDrive") as Interfaces.ISymbols;
            if (!name.Success || symbols == null)
                return null;
            try
            {
                ushort number = ushort.Parse(name.Groups[1].Value);
                return name.Groups[2].Success ? symbols.GetSymbol(number, ushort.Parse(name.Groups[2].Value), 1) : symbols.GetSymbol(number);
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>The word of a trace element p9010[i] an adapter stands for (the project's choice of the layout: the current
        /// "…SegmentDataCur[i]" is the low word, the speed "…SegmentDataSpeed[i]" the high word): its shift, -1 for other adapters.</summary>
        private static int TraceWord(IPropertyAdapter adapter) =>
            adapter.PropertyName.StartsWith("Id_p9010_DR241_SegmentDataSpeed[", StringComparison.Ordinal) ? 16
            : adapter.PropertyName.StartsWith("Id_p9010_DR241_SegmentDataCur[", StringComparison.Ordinal) ? 0 : -1;

        /// <summary>The servo parameter of a bit adapter "Id_&lt;number&gt;_…_Bits[bit]" (a bit of a status or control word, read only), or null.</summary>
        private static Symbol BitOf(IConfigBase configBase, IPropertyAdapter adapter, out int bit)
        {
            System.Text.RegularExpressions.Match name = System.Text.RegularExpressions.Regex.Match(adapter.PropertyName, @"^Id_(\d+)_\w*Bits\[(\d+)\]$");
            var symbols = configBase.AcfManager.GetAcfByName("AcfGaNDrive") as Interfaces.ISymbols;
            bit = name.Success ? int.Parse(name.Groups[2].Value) : -1;
            if (!name.Success || symbols == null)
                return null;
            try
            {
                return symbols.GetSymbol(ushort.Parse(name.Groups[1].Value));
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        private static OnlineAccessResult Done()
        {
            return new OnlineAccessResult { ResultCode = OnlineErrorState.Done };
        }
    }
}
