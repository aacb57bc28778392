/*
 * Writes symbol values to a connected device through the online access layer, in three modes: a
 * blocking write over the normal connection, a one-shot asynchronous write over the background
 * connection, and a cyclic write driven by a thread-pool timer. Requestbuffer packs the symbols
 * into variable containers, and each container is sent as one write. Callbacks count the replies
 * until every container of a batch has answered. Asynchronous requests that arrive while a batch
 * is in flight are queued and sent once it completes. Cyclic additions and removals are staged in
 * pending lists and merged at each timer tick, and errors and connection loss are reported through
 * handlers, moved onto the synchronizer's thread when needed.
 */
using System;
using Siemens.Automation.Basics;
using System.Collections.Generic;
using System.Threading;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System.ComponentModel;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online
{
    /// <summary>
    /// Keeps the write-once and cyclic state in separate field groups, so both modes can run at the
    /// same time on the same object.
    /// </summary>
    class SymbolWriter : IDisposable
    {
        private OnlineAccess m_OnlineAccess = null;
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Loaded on first use from the working context's DLC manager by its type name, then cached
        /// in m_Synchronizer. Every callback uses it to post handler calls and cleanup onto its
        /// thread.
        /// </summary>
        public ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                if (this.m_Synchronizer == null)
                {
                    this.m_Synchronizer = (ISynchronizeInvoke)this.m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);
                }
                return this.m_Synchronizer;
            }
        }
        private ISynchronizeInvoke m_Synchronizer = null;

        #region variablen for Write once
        /// <summary>
        /// The write-once batch currently in flight. While it is non-null and non-empty, new
        /// asynchronous requests are queued in m_sortedSymbolsWriteNext instead of being sent.
        /// </summary>
        private IList<Symbol> m_SymbolsWriteOnce = null;
        /// <summary>
        /// Queue for the next write-once batch, keyed by DOId, parameter number and array index. A
        /// later request for the same key replaces the earlier symbol, so only the newest value is
        /// sent.
        /// </summary>
        private SortedList<SymbolIdentification, Symbol> m_sortedSymbolsWriteNext = null;
        /// <summary>
        /// Containers of the batch in flight. Their count is the number of callbacks that must
        /// arrive before the batch counts as complete, and null means late callbacks are ignored.
        /// </summary>
        private IList<IOamVariableContainer> m_VariableContainersForWriteOnce = null;
        private AsyncCallback m_WriteOnceCallback = null;
        /// <summary>
        /// Number of write-once callbacks received for the current batch, compared against
        /// m_VariableContainersForWriteOnce.Count.
        /// </summary>
        private int m_ReceivedWriteOncePDUs = 0;
        #endregion

        #region variablen for Write cyclic
        private System.Threading.Timer m_Timer = null;
        /// <summary>
        /// Period in milliseconds. It is read only when the timer is created, so a new value takes
        /// effect after cyclic writing has ended and restarted.
        /// </summary>
        private uint m_PollTime = 1000;
        /// <summary>
        /// The set written on every tick. It is built only from the pending lists inside
        /// WriteCyclic, under m_CyclicLock.
        /// </summary>
        private SortedList<SymbolIdentification, Symbol> m_sortedSymbolsWriteCyclicCurrent = null;
        /// <summary>
        /// Pending additions, filled by InternalSetAttributesCyclic. Null also means that the next
        /// add call looks up the background connection again.
        /// </summary>
        private SortedList<SymbolIdentification, Symbol> m_sortedSymbolsWriteCyclicNext = null;
        /// <summary>
        /// Pending removals, filled by EndSetAttributesCyclic for symbols that are no longer in the
        /// pending additions.
        /// </summary>
        private SortedList<SymbolIdentification, Symbol> m_sortedSymbolsWriteCyclicRemove = null;
        private IList<IOamVariableContainer> m_VariableContainersForWriteCyclic = null;
        private AsyncCallback m_WriteCyclicCallback = null;
        private EventHandler m_ConnectionAbortedHandler = null;
        /// <summary>
        /// Number of cyclic callbacks received for the current tick's batch.
        /// </summary>
        private int m_ReceivedWriteCyclicPDUs = 0;
        /// <summary>
        /// True from the start of a tick's batch until all its containers are acknowledged or
        /// cyclic writing ends, so timer ticks that arrive meanwhile do nothing.
        /// </summary>
        private bool m_bIsWaiting = false;
        // The pending lists are filled by the caller's thread and merged by the timer's thread.
        private readonly object m_CyclicLock = new object();

        /// <summary>
        /// Called with this object as sender and null arguments after the connection is treated as
        /// lost.
        /// </summary>
        internal EventHandler ConnectionAbortedHandler
        {
            get
            {
                return this.m_ConnectionAbortedHandler;
            }
            set
            {
                m_ConnectionAbortedHandler = value;
            }
        }

        public delegate void CallAbortedDelegate();


        /// <summary>
        /// Receives the interpreted write responses and the error reports of the asynchronous
        /// write-once path.
        /// </summary>
        internal EventHandler<CommandEventArg> EventHandler
        {
            get
            {
                return this.m_EventHandler;
            }
            set
            {
                m_EventHandler = value;
            }
        }
        #endregion

        private delegate void HandleEventArgs(EventHandler<CommandEventArg> h, int errorCode, string message,Symbol symbol);
        private EventHandler<CommandEventArg> m_EventHandler = null;
        /// <summary>
        /// Starts as error -1 with the empty-state result.
        /// </summary>
        protected OnlineAccessResult m_LastResult = new OnlineAccessResult() { ErrorCode = -1, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.online_state_empty } ;

        /// <summary>
        /// Constructor
        /// </summary>
        public SymbolWriter(OnlineAccess onlineAccess, IWorkingContext workingContext)
        {
            this.m_WorkingContext = workingContext;
            this.m_OnlineAccess = onlineAccess;
            // prepare callbacks only once
            this.m_WriteOnceCallback = new AsyncCallback(AsyncWriteOnceCallback);
            this.m_WriteCyclicCallback = new AsyncCallback(AsyncWriteCyclicCallback);

            // Reading the property here loads the synchronizer while the object is being
            // constructed instead of inside the first callback.
            ISynchronizeInvoke synchronizer = ThreadSynchronizer;
        }

        /// <summary>
        /// Blocking write. See InternalSetAttribute.
        /// </summary>
        internal OnlineAccessResult SetAttributes(IList<Symbol> symbols)
        {
            return this.InternalSetAttribute(symbols);
        }

        /// <summary>
        /// One-shot asynchronous write. The result only says whether the writes were started or
        /// queued, and the outcome arrives later through EventHandler.
        /// </summary>
        internal OnlineAccessResult SetAttributesAsync(IList<Symbol> symbols)
        {
            return this.InternalSetAttributesAsync(symbols);
        }

        /// <summary>
        /// Sets the attribute of the specified symbol.
        /// </summary>
        /// <returns>Last error number.</returns>
        internal OnlineAccessResult SetAttributeAsync(Symbol symbol)
        {
            IList<Symbol> symbols = new List<Symbol>(1);
            symbols.Add(symbol);
            return this.InternalSetAttributesAsync(symbols);
        }

        /// <summary>
        /// Adds the symbols to the cyclic set and starts the timer if it is not running yet.
        /// </summary>
        internal OnlineAccessResult SetAttributesCyclic(IList<Symbol> symbols, uint pollTime)
        {
            return this.InternalSetAttributesCyclic(symbols, pollTime);
        }

        /// <summary>
        /// Sets the attribute of the specified symbols.
        /// </summary>
        /// <param name="symbols">IList of symbols to be set.</param>
        /// <returns>Last error number.</returns>
        private OnlineAccessResult InternalSetAttribute(IList<Symbol> symbols)
        {
            OnlineAccessResult errorResult = new OnlineAccessResult() { ErrorCode = -1, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.set_symbol_attribute_failed };
            OnlineAccessResult retVal = errorResult;

            // Asks for the read/write connection first, then takes NormalConnection. If that is
            // not a connected ISPS7Connection, the method ends in ConnectionAborted with a failure
            // result.
            m_OnlineAccess.getConnection(OnlineConnectionModes.OReadWrite);
            ISPS7Connection connection = m_OnlineAccess.NormalConnection as ISPS7Connection;
            if (connection != null &&
                connection.State == OamConnectionState.Connect)
            {
                // The copy is passed by ref to the container builder, so the caller's list is not
                // replaced.
                IList<Symbol> symbolsWriteOnce = new List<Symbol>(symbols);
                Requestbuffer rqBuffer = new Requestbuffer(connection.PduSize);
                IList<IOamVariableContainer> varCont = rqBuffer.CreateWriteRequestVariableContainers(ref symbolsWriteOnce, connection);

                int counter = 0;
                foreach (IOamVariableContainer vc in varCont)
                {
                    counter++;
                    IOamVariableContainer vc2 = vc;
                    // Writes one container at a time and blocks. The first non-zero code stops the
                    // loop, aborts the connection state and returns that code, so later containers
                    // are not sent.
                    int err = connection.ControlAndMonitor.VariableController.Write(ref vc2, false);
                    if (err != 0)
                    {
                        this.ConnectionAborted();
                        return new OnlineAccessResult() { ErrorCode = err, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.ERROR_failed_variable_container_creation_failed };
                    }
                }
                // With no containers nothing was written, and the code falls through to the abort
                // path and the failure result.
                if (varCont != null &&
                    varCont.Count > 0)
                {
                    // No handler is passed here, so the interpreted response raises no event.
                    rqBuffer.InterpretWriteResponse(varCont, symbolsWriteOnce, null);
                    return new OnlineAccessResult() { ErrorCode = 0, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.ERROR_none };
                }
            }
            ConnectionAborted();
            return retVal;
        }

        /// <summary>
        /// Sets the attributes of the specified symbols.
        /// </summary>
        /// <param name="symbols">IList of symbols to be set.</param>
        /// <returns>Last error number.</returns>
        private OnlineAccessResult InternalSetAttributesAsync(IList<Symbol> symbols)
        {
            // No batch in flight. The symbols are copied and sent at once.
            if (this.m_SymbolsWriteOnce == null || this.m_SymbolsWriteOnce.Count == 0)
            {
                this.m_SymbolsWriteOnce = new List<Symbol>(symbols);
                return WriteAsync(ref this.m_SymbolsWriteOnce);
            }
            else
            {
                // A batch is in flight. The symbols wait here until AsyncWriteOnceCallback sees
                // the whole batch answered. For example, queuing symbol A with value 1 and then
                // with value 2 leaves only value 2 to be sent.
                if (m_sortedSymbolsWriteNext == null)
                {
                    m_sortedSymbolsWriteNext = new SortedList<SymbolIdentification, Symbol>(symbols.Count);
                }
                // join symbols to be set in m_sortedSymbolsWriteNext
                foreach (Symbol symbol in symbols)
                {
                    m_sortedSymbolsWriteNext[new SymbolIdentification(symbol.DOId, symbol.ParameterNumber, symbol.ArrayIndex)] = symbol;
                }
                // Success here only means queued. Nothing has been sent yet.
                return new OnlineAccessResult() { ErrorCode = 0, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.ERROR_none };
            }
        }

        /// <summary>
        /// Sets the attributes of the specified symbols cyclic.
        /// </summary>
        /// <param name="symbols">IList of symbols to be set.</param>
        /// <returns>Last error number.</returns>
        internal OnlineAccessResult InternalSetAttributesCyclic(IList<Symbol> symbols, uint pollTime)
        {
            ISPS7Connection connection = null;
            // Stored before the timer exists. An already running timer keeps its old period.
            m_PollTime = pollTime;
            lock (m_CyclicLock)
            {
                // The background connection is fetched only when the pending list is being
                // created. On later calls before the next tick, connection stays null and the
                // method reports success without checking the link.
                if (this.m_sortedSymbolsWriteCyclicNext == null)
                {
                    m_OnlineAccess.getConnection(OnlineConnectionModes.PeriodicReadWrite);
                    connection = m_OnlineAccess.BackGroundConnection as ISPS7Connection;
                    this.m_sortedSymbolsWriteCyclicNext = new SortedList<SymbolIdentification, Symbol>(symbols.Count);
                }
                foreach (Symbol symbol in symbols)
                {
                    this.m_sortedSymbolsWriteCyclicNext[new SymbolIdentification(symbol.DOId, symbol.ParameterNumber, symbol.ArrayIndex)] = symbol;
                    // A symbol added again after an end request stays in the cyclic set.
                    if (this.m_sortedSymbolsWriteCyclicRemove != null)
                    {
                        this.m_sortedSymbolsWriteCyclicRemove.Remove(new SymbolIdentification(symbol.DOId, symbol.ParameterNumber, symbol.ArrayIndex));
                    }
                }
            }

            // Called on every add, but it creates the timer only when none exists.
            beginCyclic();

            if (connection == null || connection.State == OamConnectionState.Connect)
            {
                return new OnlineAccessResult() { ErrorCode = 0, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.ERROR_none };
            }
            else
            {
                this.ConnectionAborted();
                return new OnlineAccessResult() { ErrorCode = -1, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.set_symbol_attribute_failed };
            }
        }

        private void beginCyclic()
        {
            if (this.m_Timer == null)
            {
                // Due time 0 makes the first tick run at once on a thread-pool thread, then every
                // m_PollTime milliseconds.
                this.m_Timer = new System.Threading.Timer(this.WriteCyclic, null, 0, m_PollTime);
            }
        }

        /// <summary>
        /// Sends one write-once batch. Each container is started with BeginWrite, all sharing
        /// m_WriteOnceCallback, and the method returns success as soon as they are started.
        /// </summary>
        private OnlineAccessResult WriteAsync(ref IList<Symbol> symbols)
        {
            OnlineAccessResult retVal = new OnlineAccessResult() { ErrorCode = 0, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.ERROR_none };

            this.m_OnlineAccess.getConnection(OnlineConnectionModes.PeriodicReadWrite);
            ISPS7Connection connection = m_OnlineAccess.BackGroundConnection as ISPS7Connection;
            if (m_OnlineAccess.BackGroundConnection != null &&
                m_OnlineAccess.BackGroundConnection.State == OamConnectionState.Connect)
            {
                Requestbuffer rqBuffer = new Requestbuffer(connection.PduSize);
                // The container list is kept in a field, because the callbacks need its count to
                // know when the batch is complete.
                this.m_VariableContainersForWriteOnce = rqBuffer.CreateWriteRequestVariableContainers(ref symbols, connection);
                foreach (IOamVariableContainer vc in this.m_VariableContainersForWriteOnce)
                {
                    IOamVariableContainer oamVc = vc;
                    connection.ControlAndMonitor.VariableController.BeginWrite(ref oamVc, false, this.m_WriteOnceCallback, null);
                }
                return retVal;
            }
            ConnectionAborted();
            return new OnlineAccessResult() { ErrorCode = -1, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.set_symbol_attribute_failed };
        }

        /// <summary>
        /// Timer callback. It merges the pending additions and removals into the current set, ends
        /// cyclic writing when nothing is left, and otherwise starts one write per container of the
        /// current set.
        /// </summary>
        private void WriteCyclic(object state)
        {
            // Overlapping timer ticks are dropped while the previous write batch is outstanding.
            // The flag is cleared only after every PDU of the batch has been acknowledged, or when
            // cyclic writing ends.
            if (m_bIsWaiting)
                return;

            m_bIsWaiting = true;

            IList<Symbol> symbols;
            lock (m_CyclicLock)
            {
                // merge symbols, to be actualized next cyclic iteration into actual symbols
                if (this.m_sortedSymbolsWriteCyclicNext != null)
                {
                    if (this.m_sortedSymbolsWriteCyclicCurrent == null)
                    {
                        this.m_sortedSymbolsWriteCyclicCurrent = new SortedList<SymbolIdentification, Symbol>
                            (this.m_sortedSymbolsWriteCyclicNext);
                    }
                    else
                    {
                        foreach (KeyValuePair<SymbolIdentification, Symbol> entry in m_sortedSymbolsWriteCyclicNext)
                        {
                            m_sortedSymbolsWriteCyclicCurrent[entry.Key] = entry.Value;
                        }
                    }
                    // Pending additions are merged into the current set first, and the pending
                    // removals are then applied to it.
                    m_sortedSymbolsWriteCyclicNext = null;
                }

                // Removals are applied only to an existing current set. If the set becomes empty,
                // it is dropped so that the check below ends cyclic writing.
                if (this.m_sortedSymbolsWriteCyclicRemove != null &&
                    m_sortedSymbolsWriteCyclicCurrent != null)
                {
                    foreach (KeyValuePair<SymbolIdentification, Symbol> entry in m_sortedSymbolsWriteCyclicRemove)
                    {
                        if (this.m_sortedSymbolsWriteCyclicCurrent.ContainsKey(entry.Key))
                        {
                            m_sortedSymbolsWriteCyclicCurrent.Remove(entry.Key);
                        }
                    }
                    m_sortedSymbolsWriteCyclicRemove = null;
                    if (m_sortedSymbolsWriteCyclicCurrent.Count == 0)
                    {
                        m_sortedSymbolsWriteCyclicCurrent = null;
                    }
                }
            }

            // Reached, for example, after EndSetAttributesCyclic has removed the last symbol.
            // endCyclic stops the timer and clears all cyclic state.
            if (this.m_sortedSymbolsWriteCyclicCurrent == null ||
                this.m_sortedSymbolsWriteCyclicCurrent.Count == 0)
            {
                endCyclic();
                return;
            }
            // The set's values view is passed as the symbol list for the container builder.
            symbols = this.m_sortedSymbolsWriteCyclicCurrent.Values;

            this.m_OnlineAccess.getConnection(OnlineConnectionModes.PeriodicReadWrite);
            ISPS7Connection connection = this.m_OnlineAccess.BackGroundConnection as ISPS7Connection;

            Requestbuffer rqBuffer = connection != null ? new Requestbuffer(connection.PduSize) : null;
            if (connection != null &&
                connection.State == OamConnectionState.Connect)
            {
                this.m_VariableContainersForWriteCyclic = rqBuffer.CreateWriteRequestVariableContainers(ref symbols, connection);
                // Reset before the writes start, so every callback of this batch counts from zero.
                m_ReceivedWriteCyclicPDUs = 0;
                foreach (IOamVariableContainer vc in m_VariableContainersForWriteCyclic)
                {
                    IOamVariableContainer oamVc = vc;
                    connection.ControlAndMonitor.VariableController.BeginWrite(ref oamVc, false, m_WriteCyclicCallback, null);
                }
            }
            else
            {
                // A missing or disconnected background connection stops the timer, then clears the
                // write-once state and notifies ConnectionAbortedHandler.
                endCyclic();
                ConnectionAborted();
            }
        }

        private delegate void InterpretResponseArgs(
            IList<IOamVariableContainer> vcs,
            IList<Symbol> symbols,
            EventHandler<CommandEventArg> h
            );

        private void interpretResponse(
            IList<IOamVariableContainer> vcs,
            IList<Symbol> symbols,
            EventHandler<CommandEventArg> h
            )
        {
            // This buffer is used only to interpret the responses, so it is created with size 0.
            Requestbuffer rqBuffer = new Requestbuffer(0);
            rqBuffer.InterpretWriteResponse(vcs, symbols, h);
        }

        /// <summary>
        /// Runs interpretResponse on the synchronizer's thread when called from another thread, by
        /// posting with BeginInvoke and not waiting. Otherwise it runs inline.
        /// </summary>
        private void interpretAsyncResponse(
            IList<IOamVariableContainer> vcs,
            IList<Symbol> symbols,
            EventHandler<CommandEventArg> h
            )
        {
            InterpretResponseArgs handler = new InterpretResponseArgs(interpretResponse);

            if (ThreadSynchronizer.InvokeRequired == true)
            {
                object[] args = new object[] {vcs, symbols, h};
                ThreadSynchronizer.BeginInvoke(handler, args);

            }
            else
            {
                handler(vcs, symbols,h);
            }
        }

        /// <summary>
        /// One call per write-once container. The last successful reply of a batch interprets the
        /// responses and starts the queued batch, if there is one. For example, with 3 containers,
        /// the third successful callback makes the counter equal the count.
        /// </summary>
        private void AsyncWriteOnceCallback(IAsyncResult iar)
        {
            // Null means the batch was abandoned or completed, so the reply is dropped without
            // counting it.
            if (this.m_VariableContainersForWriteOnce == null)
            {
                return;
            }
            // Counted before EndWrite, so a failing reply also counts toward the batch.
            this.m_ReceivedWriteOncePDUs++;

            this.m_OnlineAccess.getConnection(OnlineConnectionModes.PeriodicReadWrite);
            ISPS7Connection connection = this.m_OnlineAccess.BackGroundConnection as ISPS7Connection;
            if (connection == null)
            {
                // Without a connection, EndWrite cannot be called. The batch symbols are dropped
                // and an "Error" event is posted.
                this.m_SymbolsWriteOnce = null;
                this.handleEventAsync(m_EventHandler, 0, "Error",null);
                return;
            }

            int err = connection.ControlAndMonitor.VariableController.EndWrite(iar);
            if (err == 0)
            {
                if (this.m_ReceivedWriteOncePDUs == this.m_VariableContainersForWriteOnce.Count)
                {
                    // Containers and symbols are copied before the fields are reset or reused,
                    // because the interpretation may run later on the synchronizer's thread.
                    IList<IOamVariableContainer> varCont = new List<IOamVariableContainer>(this.m_VariableContainersForWriteOnce);
                    IList<Symbol> symbols = new List<Symbol>(this.m_SymbolsWriteOnce);
                    this.m_ReceivedWriteOncePDUs = 0;
                    this.interpretAsyncResponse(varCont, symbols, m_EventHandler);
                    m_VariableContainersForWriteOnce = null;

                    // The queue becomes the next batch only while the connection is up. It is
                    // cleared after WriteAsync, because its Values view is now the batch in
                    // flight.
                    if (this.m_sortedSymbolsWriteNext != null)
                    {
                        if ((connection != null) &&
                            (connection.State == OamConnectionState.Connect))
                        {
                            this.m_SymbolsWriteOnce = this.m_sortedSymbolsWriteNext.Values;
                            this.WriteAsync(ref m_SymbolsWriteOnce);
                            this.m_sortedSymbolsWriteNext = null;
                        }
                    }
                    else
                    {
                        this.m_SymbolsWriteOnce = null;
                    }
                }
            }
            else
            {
                // A failed PDU abandons the whole batch, so the batch's later callbacks are
                // ignored. Symbols queued for the next batch are kept.
                this.m_SymbolsWriteOnce = null;
                this.m_VariableContainersForWriteOnce = null;
                this.m_ReceivedWriteOncePDUs = 0;
                this.handleEventAsync(m_EventHandler, err, "Error", null);
            }
        }

        /// <summary>
        /// One call per cyclic container. It clears m_bIsWaiting after the last reply of the tick's
        /// batch, so the next timer tick writes again.
        /// </summary>
        private void AsyncWriteCyclicCallback(IAsyncResult iar)
        {
            if (this.m_VariableContainersForWriteCyclic == null)
            {
                return;
            }
            this.m_ReceivedWriteCyclicPDUs++;

            this.m_OnlineAccess.getConnection(OnlineConnectionModes.PeriodicReadWrite);
            ISPS7Connection connection = this.m_OnlineAccess.BackGroundConnection as ISPS7Connection;
            if (connection != null &&
                connection.State == OamConnectionState.Connect)
            {
                int err = connection.ControlAndMonitor.VariableController.EndWrite(iar);
                if (err == 0)
                {
                    // Only when every container of this tick has answered may the next tick send
                    // again.
                    if (this.m_ReceivedWriteCyclicPDUs == this.m_VariableContainersForWriteCyclic.Count)
                    {
                        this.m_ReceivedWriteCyclicPDUs = 0;
                        m_bIsWaiting = false;
                    }
                }
                else
                {
                    // Any failed reply or lost connection ends cyclic writing and notifies
                    // ConnectionAbortedHandler.
                    this.ConnectionAborted();
                }
            }
            else
            {
                this.ConnectionAborted();
            }
        }

        /// <summary>
        /// Removes symbols from cyclic writing. A symbol still waiting in the pending additions is
        /// dropped there directly. Any other symbol is recorded for removal at the next tick, which
        /// is also when the current set can become empty and stop the timer.
        /// </summary>
        internal OnlineAccessResult EndSetAttributesCyclic(IList<Symbol> symbols)
        {
            OnlineAccessResult retVal = new OnlineAccessResult() { ErrorCode = -1, ResultCode = (OnlineErrorState)OnlineAccessResult.Result.ERROR_none };

            lock (m_CyclicLock)
            {
                if (this.m_sortedSymbolsWriteCyclicRemove == null)
                {
                    // Created even when every symbol is found in the pending additions, so an
                    // empty removal list can remain until the next tick.
                    this.m_sortedSymbolsWriteCyclicRemove = new SortedList<SymbolIdentification, Symbol>(symbols.Count);
                }
                foreach (Symbol symbol in symbols)
                {
                    bool found = false;
                    SymbolIdentification id = new SymbolIdentification(symbol.DOId, symbol.ParameterNumber, symbol.ArrayIndex);
                    if (this.m_sortedSymbolsWriteCyclicNext != null)
                    {
                        if (this.m_sortedSymbolsWriteCyclicNext.ContainsKey(id) == true)
                        {
                            this.m_sortedSymbolsWriteCyclicNext.Remove(id);
                            found = true;
                        }
                    }
                    if (found == false)
                    {
                        this.m_sortedSymbolsWriteCyclicRemove[id] = symbol;
                    }
                }
            }

           return retVal;
        }

        /// <summary>
        /// Ends cyclic writing first, then resets the write-once state and calls
        /// ConnectionAbortedHandler. When off the synchronizer's thread, both steps are posted in
        /// that order.
        /// </summary>
        private void ConnectionAborted()
        {
            this.endCyclic();
            CallAbortedDelegate handler = new CallAbortedDelegate(DoCallAborted);

            if (ThreadSynchronizer.InvokeRequired == true)
            {
                ThreadSynchronizer.BeginInvoke(handler, null);
            }
            else
            {
                handler();
            }
        }

        /// <summary>
        /// Clears the queue and the batch in flight, so the next asynchronous request starts a new
        /// batch right away.
        /// </summary>
        private void DoCallAborted()
        {
            this.m_SymbolsWriteOnce = null;
            this.m_sortedSymbolsWriteNext = null;
            this.m_VariableContainersForWriteOnce = null;
            this.m_ReceivedWriteOncePDUs = 0;

            if (this.m_ConnectionAbortedHandler != null)
            {
                this.m_ConnectionAbortedHandler(this, null);
            }
        }

        public delegate void DoendCyclicDelegate();

        /// <summary>
        /// Runs DoendCyclic on the synchronizer's thread, posted without waiting when called from
        /// elsewhere, such as from the timer thread.
        /// </summary>
        private void endCyclic()
        {
            DoendCyclicDelegate handler = new DoendCyclicDelegate(DoendCyclic);

            if (ThreadSynchronizer.InvokeRequired == true)
            {
                ThreadSynchronizer.BeginInvoke(handler, null);
            }
            else
            {
                this.DoendCyclic();
            }
        }

        private void DoendCyclic()
        {
            if (m_Timer != null)
            {
                // Stops further ticks before the timer is disposed. Because the timer is set to
                // null, the next cyclic add creates a new one.
                m_Timer.Change(Timeout.Infinite, 1000);
                m_Timer.Dispose();
                m_Timer = null;
            }
            // All pending and current cyclic sets are dropped, so a later cyclic add also looks up
            // the background connection again.
            this.m_sortedSymbolsWriteCyclicNext = null;
            this.m_sortedSymbolsWriteCyclicCurrent = null;
            this.m_sortedSymbolsWriteCyclicRemove = null;
            this.m_VariableContainersForWriteCyclic = null;
            this.m_ReceivedWriteCyclicPDUs = 0;
            // Cleared so that a restarted timer's first tick is not skipped.
            m_bIsWaiting = false;
        }

        /// <summary>
        /// Raises handleEvent on the synchronizer's thread, posted without waiting, or inline when
        /// already on that thread.
        /// </summary>
        private void handleEventAsync(
            EventHandler<CommandEventArg> h,
            int errorCode,
            string message,
            Symbol symbol)
        {
            HandleEventArgs handler = new HandleEventArgs(handleEvent);

            if (ThreadSynchronizer.InvokeRequired == true)
            {
                object[] args = new object[] { h, errorCode, message, symbol };
                ThreadSynchronizer.BeginInvoke(handler, args);

            }
            else
            {
                handler(h, errorCode, message, symbol);
            }
        }

        /// <summary>
        /// Calls the handler with a null sender and a CommandEventArg holding the message, error
        /// code and symbol. A null handler is skipped.
        /// </summary>
        internal void handleEvent
            (
            EventHandler<CommandEventArg> h,
            int errorCode,
            string message,
            Symbol symbol
            )
        {
            if (h != null)
            {
                h(null, new CommandEventArg(message, errorCode, symbol));
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only the timer is released here, and only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
		{
            if (disposing && m_Timer != null)
            {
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
