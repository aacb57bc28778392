/*
 * Reads parameter values (symbols) from a connected device in three ways: a blocking one-shot read
 * on the normal connection, a one-shot asynchronous read on the background connection, and a
 * timer-driven cyclic read on the background connection. Each way keys the symbols by DO id,
 * parameter number and array index in a sorted list. A Requestbuffer sized to the connection's PDU
 * turns that list into variable containers and later writes the response back into the symbols.
 * Asynchronous completions are marshalled to the thread synchronizer before responses are
 * interpreted or the aborted handler runs. Cyclic reading counts read references per symbol
 * through AddRead/ReleaseRead and stops itself once its list is empty, while m_bIsWaiting keeps a
 * timer tick from starting a round while another is outstanding.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online
{
    class SymbolReader : IDisposable
    {
        /// <summary>
        /// used for delegate
        /// </summary>
        public delegate void CallAbortedDelegate();

        /// <summary>
        /// used for delegate
        /// </summary>
        public delegate void DoendCyclicDelegate();

        /// <summary>
        /// used for delegate
        /// </summary>
        public delegate void InterpretResponseArgs(IList<IOamVariableContainer> vcs, SortedList<SymbolIdentification, Symbol> symbols);

        private OnlineAccess m_OnlineAccess = null;
        private IWorkingContext m_WorkingContext = null;
        /// <summary>
        /// Created on first use by ThreadSynchronizer and kept; every marshalling helper here goes
        /// through that property, not this field.
        /// </summary>
        private ISynchronizeInvoke m_Synchronizer = null;
        /// <summary>
        /// Returns a thread synchronizer
        /// </summary>
        public ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                if (m_Synchronizer == null)
                {
                    // Loads the synchronizer by name through the working context's DLC manager; if
                    // the loaded object is not an ISynchronizeInvoke the cast gives null, and the
                    // next access tries to load again.
                    m_Synchronizer = m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true) as ISynchronizeInvoke;
                }
                return m_Synchronizer;
            }
        }

        /// <summary>
        /// List with all symbols which should read next
        /// </summary>
        private SortedList<SymbolIdentification, Symbol> m_sortedSymbolsReadNext = null;

        /// <summary>
        /// Timer for cyclic read
        /// </summary>
        private System.Threading.Timer m_Timer = null;

        /// <summary>
        /// poll time for cyclic read
        /// </summary>
        private uint m_PollTime = 1000;

        /// <summary>
        /// List with all symbols which should be cyclic read
        /// </summary>
        private SortedList<SymbolIdentification, Symbol> m_sortedSymbolsReadCyclicNext = null;

        /// <summary>
        /// Last result from online access
        /// </summary>
        protected OnlineAccessResult m_LastResult = new OnlineAccessResult() { ErrorCode = -1, ResultCode = default(OnlineErrorState) };

        /// <summary>
        /// Is the aborted handler
        /// </summary>
        private EventHandler m_ConnectionAbortedHander = null;
        /// <summary>
        /// Is the aborted handler
        /// </summary>
        internal EventHandler ConnectionAbortedHander
        {
            get { return m_ConnectionAbortedHander; }
            set { m_ConnectionAbortedHander = value; }
        }

        /// <summary>
        /// Set to true when asynchron read send
        /// </summary>
        private bool m_bIsWaiting = false;

        /// <summary>
        /// Initialize the instance
        /// </summary>
        /// <param name="onlineAccess">The onlineAccess for access to the CPU</param>
        /// <param name="workingContext">For access to the trace</param>
        public SymbolReader(OnlineAccess onlineAccess, IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            m_OnlineAccess = onlineAccess;
            // Read only for its side effect, so the synchronizer is loaded on the constructing
            // thread before any timer or read callback asks for it.
            ISynchronizeInvoke tmp = ThreadSynchronizer;
        }

        /// <summary>
        /// Gets attributes of the symbols once without further update polls
        /// </summary>
        /// <param name="symbols">The symbols to be updated</param>
        /// <returns>a result object containing the result of the operation</returns>
        internal OnlineAccessResult GetAttributes(IList<Symbol> symbols)
        {
            return InternalGetAttribute(symbols);
        }

        /// <summary>
        /// Async read symbols
        /// </summary>
        /// <param name="symbols">The symbols to be read</param>
        /// <returns>the result</returns>
        internal OnlineAccessResult GetAttributesAsync(IList<Symbol> symbols)
        {
            // The pending list is cleared after each send and on abort, so it is normally created
            // here; if one still exists, the new symbols are merged into it.
            if (m_sortedSymbolsReadNext == null)
                m_sortedSymbolsReadNext = new SortedList<SymbolIdentification, Symbol>(symbols.Count);

            foreach (Symbol s in symbols)
            {
                // Indexer assignment lets a symbol with the same DO id, parameter number and array
                // index replace an earlier one instead of throwing on the duplicate key.
                m_sortedSymbolsReadNext[new SymbolIdentification(s.DOId, s.ParameterNumber, s.ArrayIndex)] = s;
            }
            OnlineAccessResult result = ReadAsync(m_sortedSymbolsReadNext);
            // The list is dropped right after sending, so the read-once callback finds no pending
            // list unless one has been built again in the meantime.
            m_sortedSymbolsReadNext = null;
            return result;
        }

        /// <summary>
        /// Cyclic read the Symbols
        /// </summary>
        internal OnlineAccessResult GetAttributesCyclic(IList<Symbol> symbols, uint pollTime)
        {
            return InternalGetAttributesCyclic(symbols, pollTime);
        }

        /// <summary>
        /// Read the symbols
        /// </summary>
        private OnlineAccessResult InternalGetAttribute(IList<Symbol> symbols)
        {
            // Starts as a failure, so a missing or disconnected connection, or a request that
            // yields no containers, returns WrongParameterError.
            OnlineAccessResult result = new OnlineAccessResult() { ErrorCode = -1, ResultCode = OnlineErrorState.WrongParameterError };
            m_OnlineAccess.getConnection(OnlineConnectionModes.eNormalConnectionMode);
            // Only an ISPS7Connection in the connected-ok state is read from; anything else falls
            // through to the abort path at the end.
            ISPS7Connection c = m_OnlineAccess.NormalConnection as ISPS7Connection;

            if (c != null && c.State == OamConnectionState.oamsConnectedOk)
            {
                SortedList<SymbolIdentification, Symbol> sortedSymbols = new SortedList<SymbolIdentification, Symbol>(symbols.Count);

                foreach (Symbol s in symbols)
                {
                    sortedSymbols[new SymbolIdentification(s.DOId, s.ParameterNumber, s.ArrayIndex)] = s;
                }

                // The buffer gets the connection's PDU size and builds the read containers from
                // the sorted list, which is passed by ref so the same list is later used to
                // interpret the response.
                Requestbuffer rb = new Requestbuffer(c.PduSize);
                IList<IOamVariableContainer> vcs = rb.CreateReadRequestVariableContainers(ref sortedSymbols, c);

                foreach (IOamVariableContainer vc in vcs)
                {
                    IOamVariableContainer v = vc;
                    // Containers are read synchronously one after another; the first read that is
                    // not S_OK raises the abort and returns failure without interpreting
                    // containers already read.
                    if (c.ControlAndMonitor.VariableController.Read(ref v) != (int)ERROR_CODES.S_OK)
                    {
                        ConnectionAborted();
                        return new OnlineAccessResult() { ErrorCode = -1, ResultCode = OnlineErrorState.WrongParameterError };
                    }
                    // Set after each successful read, so success only stands when at least one
                    // container was read.
                    result = new OnlineAccessResult() { ErrorCode = (int)ERROR_CODES.S_OK, ResultCode = OnlineErrorState.NoError };

                }

                // With no containers nothing was read, and control falls through to raise the
                // abort and return the initial failure.
                if (vcs != null && 0 < vcs.Count)
                {
                    rb.InterpretReadResponse(vcs, sortedSymbols);
                    return result;
                }

            }

            ConnectionAborted();

            return result;
        }

        /// <summary>
        /// cyclic read the symbols
        /// </summary>
        internal OnlineAccessResult InternalGetAttributesCyclic(IList<Symbol> symbols, uint pollTime)
        {
            // The poll time only takes effect when the timer is created, so a later call with
            // another pollTime does not change the period of a running timer.
            m_PollTime = pollTime;
            ISPS7Connection c = null;

            OnlineAccessResult result = new OnlineAccessResult() { ErrorCode = (int)ERROR_CODES.S_OK, ResultCode = OnlineErrorState.NoError };
            // Only the first call of a cyclic session fetches the background connection; later
            // calls leave c null, which the check below treats as success.
            if (m_sortedSymbolsReadCyclicNext == null)
            {
                m_OnlineAccess.getConnection(OnlineConnectionModes.eBackgroundConnectionMode);
                c = m_OnlineAccess.BackGroundConnection as ISPS7Connection;

                m_sortedSymbolsReadCyclicNext = new SortedList<SymbolIdentification, Symbol>(symbols.Count);
            }

            foreach (Symbol s in symbols)
            {
                m_sortedSymbolsReadCyclicNext[new SymbolIdentification(s.DOId, s.ParameterNumber, s.ArrayIndex)] = s;
                // Each registration adds one read reference; EndGetAttributesCyclic removes a
                // symbol only when its count drops to zero, so a symbol registered twice needs two
                // end calls.
                s.AddRead();
            }

            if (m_Timer == null)
            {
                // Due time 0 runs ReadCyclic at once on a timer thread, then every m_PollTime
                // milliseconds, for example every 1000 ms with the default.
                m_Timer = new System.Threading.Timer(new System.Threading.TimerCallback(ReadCyclic), null, 0, m_PollTime);
            }

            // A null connection here means the session was already running, so the call reports
            // success without checking the connection again.
            if (c == null || c.State == OamConnectionState.oamsConnectedOk)
            {
                return result;
            }
            else
            {
                ConnectionAborted();
                return new OnlineAccessResult() { ErrorCode = -1, ResultCode = OnlineErrorState.WrongParameterError };
            }
        }

        /// <summary>
        /// Invoke the doendCyclic
        /// </summary>
        private void endCyclic()
        {
            // Called from the timer thread, so DoendCyclic is queued to the synchronizer's thread
            // with BeginInvoke and runs later, not before this method returns.
            DoendCyclicDelegate cb = new DoendCyclicDelegate(DoendCyclic);
            if (ThreadSynchronizer.InvokeRequired)
            {
                ThreadSynchronizer.BeginInvoke(cb, new object[] { });
            }
            else
            {
                DoendCyclic();
            }
        }

        /// <summary>
        /// Change the timer to stopp cyclic read
        /// </summary>
        private void DoendCyclic()
        {
            if (m_Timer != null)
            {
                // Stops further ticks before disposing; once the due time is Infinite the period
                // argument has no effect.
                m_Timer.Change(Timeout.Infinite, 1000);
                m_Timer.Dispose();
                m_Timer = null;
            }

            if (m_sortedSymbolsReadCyclicNext != null)
            {
                // Releases every read reference on each symbol, looping until ReleaseRead returns
                // zero, so symbols registered several times end with no reads left.
                foreach (Symbol s in m_sortedSymbolsReadCyclicNext.Values)
                {
                    while (s.ReleaseRead() != 0) ;
                }
                m_sortedSymbolsReadCyclicNext = null;
            }

            // Clearing the flag lets the first tick of a later cyclic session read instead of
            // being skipped.
            m_bIsWaiting = false;
        }

        /// <summary>
        /// Async send read request and asynchron wait for response
        /// </summary>
        private OnlineAccessResult ReadAsync(SortedList<SymbolIdentification, Symbol> sortedSymbols)
        {
            OnlineAccessResult result = new OnlineAccessResult() { ErrorCode = -1, ResultCode = OnlineErrorState.WrongParameterError };
            m_OnlineAccess.getConnection(OnlineConnectionModes.eBackgroundConnectionMode);
            ISPS7Connection c = m_OnlineAccess.BackGroundConnection as ISPS7Connection;

            if (c != null && c.State == OamConnectionState.oamsConnectedOk)
            {
                Requestbuffer rb = new Requestbuffer(c.PduSize);

                readData args;
                args.vcs = rb.CreateReadRequestVariableContainers(ref sortedSymbols, c);
                // The symbols are copied into args so the callback interprets against a snapshot
                // that later changes to the passed list do not affect.
                args.symbols = new SortedList<SymbolIdentification, Symbol>(sortedSymbols);
                foreach (IOamVariableContainer vc in args.vcs)
                {
                    IOamVariableContainer v = vc;
                    // Each container gets its own BeginRead with the same args; the method returns
                    // success as soon as the requests are issued, before any response has arrived.
                    c.ControlAndMonitor.VariableController.BeginRead(ref v, false, new AsyncCallback(AsyncReadOnceCallback), args);
                }


                result = new OnlineAccessResult() { ErrorCode = (int)ERROR_CODES.S_OK, ResultCode = OnlineErrorState.NoError };

            }
            else
                ConnectionAborted();

            return result;
        }

        /// <summary>
        /// Cyclic read
        /// </summary>
        private void ReadCyclic(object state)
        {
            // Ticks arriving while a round is outstanding are skipped; the flag is cleared when a
            // response is interpreted, on a failed cyclic read, by DoendCyclic, or after one of
            // the caught exceptions.
            if (m_bIsWaiting) return;
            m_bIsWaiting = true;

            try
            {
                // An empty or cleared list means every symbol has been ended, so the timer is
                // stopped; m_bIsWaiting stays set until DoendCyclic clears it.
                if (m_sortedSymbolsReadCyclicNext == null || 0 == m_sortedSymbolsReadCyclicNext.Count)
                {
                    endCyclic();
                    return;
                }

                if (m_sortedSymbolsReadCyclicNext != null)
                {
                    m_OnlineAccess.getConnection(OnlineConnectionModes.eBackgroundConnectionMode);
                    ISPS7Connection a = m_OnlineAccess.BackGroundConnection as ISPS7Connection;

                    if (a != null && a.State == OamConnectionState.oamsConnectedOk)
                    {
                        readData args;
                        Requestbuffer rb = new Requestbuffer(a.PduSize);

                        // The shared cyclic list is passed by ref and then copied into args, so
                        // entries removed by EndGetAttributesCyclic do not alter the list a
                        // pending response is interpreted against.
                        args.vcs = rb.CreateReadRequestVariableContainers(ref m_sortedSymbolsReadCyclicNext, a);
                        args.symbols = new SortedList<SymbolIdentification, Symbol>(m_sortedSymbolsReadCyclicNext);

                        foreach (IOamVariableContainer vc in args.vcs)
                        {
                            IOamVariableContainer v = vc;
                            a.ControlAndMonitor.VariableController.BeginRead(ref v, false, new AsyncCallback(AsyncReadCyclicCallback), args);
                        }
                    }
                    else
                    {
                        // Without a usable background connection cyclic reading stops and the
                        // aborted handler is raised.
                        endCyclic();
                        ConnectionAborted();
                    }
                }

            }

            catch (System.ObjectDisposedException exp)
            {
                // Clearing the flag after these exceptions lets the next tick try again instead of
                // every later tick being skipped.
                m_bIsWaiting = false;
                ExceptionHelper.handleException(exp);
            }
            catch (System.ArgumentOutOfRangeException exp)
            {
                m_bIsWaiting = false;
                ExceptionHelper.handleException(exp);
            }

        }

        /// <summary>
        /// Interpret the response
        /// </summary>
        /// <param name="vcs">Container with read request</param>
        /// <param name="symbols">List with symbols</param>
        private void interpretResponse(IList<IOamVariableContainer> vcs, SortedList<SymbolIdentification, Symbol> symbols)
        {
            // A PDU size of 0 is enough here because only response interpretation is used, not
            // request building.
            Requestbuffer rb = new Requestbuffer(0);
            rb.InterpretReadResponse(vcs, symbols);
            // This is where a cyclic round normally ends, so the next timer tick may read again.
            m_bIsWaiting = false;
        }


        /// <summary>
        /// Switch to GUI Thread
        /// </summary>
        /// <param name="vcs">Container with read request</param>
        /// <param name="symbols">List with symbols</param>
        private void interpretAsyncResponse(IList<IOamVariableContainer> vcs, SortedList<SymbolIdentification, Symbol> symbols)
        {
            InterpretResponseArgs cb = new InterpretResponseArgs(interpretResponse);
            // When the synchronizer needs an invoke, interpretation is queued to its thread and
            // the read callback returns before the symbols are updated.
            if (ThreadSynchronizer.InvokeRequired)
            {
                ThreadSynchronizer.BeginInvoke(cb, new object[] { vcs, symbols });
            }
            else
            {
                cb(vcs, symbols);
            }
        }

        /// <summary>
        /// Async read ones
        /// </summary>
        private void AsyncReadOnceCallback(IAsyncResult iar)
        {
            m_OnlineAccess.getConnection(OnlineConnectionModes.eBackgroundConnectionMode);
            ISPS7Connection a = m_OnlineAccess.BackGroundConnection as ISPS7Connection;

            // The && order means EndRead is only called on a connection found connected; a missing
            // connection or a failed EndRead both raise the abort.
            if (a != null && a.State == OamConnectionState.oamsConnectedOk && a.ControlAndMonitor.VariableController.EndRead(iar) == (int)ERROR_CODES.S_OK)
            {
                if (iar != null && iar.AsyncState != null)
                {
                    readData args = (readData)iar.AsyncState;
                    // Every container's callback carries the same args, so the response is only
                    // interpreted once the last container holds a raw result buffer.
                    if (args.vcs[args.vcs.Count - 1].RawResultBuffer != null)
                    {
                        interpretAsyncResponse(args.vcs, args.symbols);
                        // Symbols collected into a pending list since the send are read next,
                        // chaining another asynchronous one-shot read.
                        if (m_sortedSymbolsReadNext != null)
                        {
                            ReadAsync(m_sortedSymbolsReadNext);
                            m_sortedSymbolsReadNext = null;
                        }
                    }
                }
            }
            else
                ConnectionAborted();
        }

        /// <summary>
        /// Async read cyclic
        /// </summary>
        private void AsyncReadCyclicCallback(IAsyncResult iar)
        {
            m_OnlineAccess.getConnection(OnlineConnectionModes.eBackgroundConnectionMode);
            ISPS7Connection a = m_OnlineAccess.BackGroundConnection as ISPS7Connection;

            if (a != null && a.State == OamConnectionState.oamsConnectedOk && a.ControlAndMonitor.VariableController.EndRead(iar) == (int)ERROR_CODES.S_OK)
            {
                // A response that arrives after all cyclic symbols were ended stops cyclic reading
                // directly on this callback thread instead of being interpreted.
                if (m_sortedSymbolsReadCyclicNext == null || 0 == m_sortedSymbolsReadCyclicNext.Count)
                {
                    DoendCyclic();
                    return;
                }

                if ((iar != null) && (iar.AsyncState != null) && (iar.IsCompleted))
                {
                    readData args = (readData)iar.AsyncState;
                    // Same rule as the read-once callback: nothing is interpreted until the last
                    // container of the shared args has a raw result buffer.
                    if (args.vcs[args.vcs.Count - 1].RawResultBuffer != null)
                    {
                        interpretAsyncResponse(args.vcs, args.symbols);
                    }
                }
            }
            else
            {
                // The flag is cleared before the abort is raised so later ticks are not skipped
                // for good.
                m_bIsWaiting = false;
                ConnectionAborted();
            }
        }

        /// <summary>
        /// for cycling reading
        /// </summary>
        /// <param name="symbols">Symbols</param>
        internal OnlineAccessResult EndGetAttributesCyclic(IList<Symbol> symbols)
        {
            // The same result is returned whatever happens: ErrorCode -1 with ResultCode NoError.
            OnlineAccessResult result = new OnlineAccessResult() { ErrorCode = -1, ResultCode = OnlineErrorState.NoError };

            if (m_sortedSymbolsReadCyclicNext != null)
            {
                foreach (Symbol s in symbols)
                {
                    SymbolIdentification id = new SymbolIdentification(s.DOId, s.ParameterNumber, s.ArrayIndex);
                    // Symbols not in the cyclic list are ignored; one call releases one read
                    // reference, and the entry is removed only when none remain, after which the
                    // next tick or callback stops cyclic reading.
                    if (m_sortedSymbolsReadCyclicNext.ContainsKey(id))
                    {
                        if (s.ReleaseRead() == 0)
                        {
                            m_sortedSymbolsReadCyclicNext.Remove(id);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Invoke the do method
        /// </summary>
        private void ConnectionAborted()
        {
            CallAbortedDelegate cb = new CallAbortedDelegate(DoCallAborted);
            // May be called on a timer or read-callback thread, so DoCallAborted is queued to the
            // synchronizer's thread and runs after this method returns.
            if (ThreadSynchronizer.InvokeRequired)
            {
                ThreadSynchronizer.BeginInvoke(cb, new object[] { });
            }
            else
            {
                DoCallAborted();
            }
        }
        /// <summary>
        /// Reset the m_sortedSymbolsReadNext if connection aport
        /// </summary>
        private void DoCallAborted()
        {
            // Drops pending one-shot symbols so they are not read after the abort; the handler
            // then gets this reader as sender and null event args.
            m_sortedSymbolsReadNext = null;
            if (m_ConnectionAbortedHander != null) m_ConnectionAbortedHander(this, null);
        }

        #region IDisposable Members
        /// <summary>
        /// Only disposal with true does anything, and it only disposes the timer; the cyclic list
        /// and the read references are left as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_Timer != null)
                    m_Timer.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
