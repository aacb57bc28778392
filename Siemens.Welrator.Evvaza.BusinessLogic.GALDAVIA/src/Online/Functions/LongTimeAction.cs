/*
 * Runs a device operation as a sequence of asynchronous symbol writes followed by cyclic reads,
 * and reports progress and the outcome through the feedback adapter and a finish callback. A
 * subclass constructor must call init and then start: init fills the write list, the read list and
 * the progress, current and optional success symbols, and start sends the first write. Each write
 * event sends the next write, and after the last one the read symbols are polled every 1000.
 * ProgressEvent then ends the action with an abort or a success, and finish unhooks every handler
 * and stops polling before any result reaches the callback.
 */
using Siemens.Automation.Basics;
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System.Threading;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    abstract class LongTimeAction : IDisposable
    {
        protected OnlineAccess m_OnlineAccess;
        protected ISymbolReader m_Reader;
        protected int m_step;
        protected string m_Text;
        protected string m_progressCoreText;
        protected IWorkingContext m_WorkingContext;
        protected ISymbols m_Symbols;
        protected FeedbackAdapter m_feedBackAdapter;
        protected List<Symbol> m_SymbolsToRead;
        /// <summary>
        /// Written in list order, one at a time; start reads element 0, so init must add at least
        /// one symbol.
        /// </summary>
        protected List<Symbol> m_SymbolsToWrite;
        /// <summary>
        /// Element 0 of its values, read as a byte, is both the percentage shown within this step
        /// and the zero test for completion.
        /// </summary>
        protected Symbol m_ProgressSymbol;
        protected Symbol m_CurrentSymbol;
        /// <summary>
        /// Optional; when null, finish reports success directly, otherwise it reads this symbol
        /// once and SuccessEvent decides the result.
        /// </summary>
        protected Symbol m_SuccessSymbol;
        protected int m_ErrorCode;
        protected EventHandler<CommandEventArg> m_FinishCallback;
        private SymbolWriter m_Writer;
        /// <summary>
        /// Index into m_SymbolsToWrite of the write in flight.
        /// </summary>
        private int m_Index;
        /// <summary>
        /// Stays false until every write has completed, so ProgressEvent cannot report success
        /// while writes are still pending.
        /// </summary>
        private bool m_bFinished;

        /// <summary>
        /// Snapshot of m_CurrentSymbol's value taken in start; success requires the polled value to
        /// differ from it.
        /// </summary>
        private object previousValue;

        /// <summary>
        /// Must set m_ProgressSymbol and m_CurrentSymbol and fill both lists before start runs.
        /// </summary>
        protected abstract void init();

        internal LongTimeAction(OnlineAccess onlineAccess, ISymbolReader reader,
            IWorkingContext workingContext, ISymbols symbols, FeedbackAdapter feedBackAdapter,
            int step, EventHandler<CommandEventArg> finishCallback, String text, String progressCoreText)
        {
            m_OnlineAccess = onlineAccess;
            m_Reader = reader;
            m_WorkingContext = workingContext;
            m_Symbols = symbols;
            m_feedBackAdapter = feedBackAdapter;
            m_step = step;
            m_Text = text;
            m_progressCoreText = progressCoreText;
            m_FinishCallback = finishCallback;
            m_SymbolsToWrite = new List<Symbol>();
            m_SymbolsToRead = new List<Symbol>();
            m_Index = 0;
        }

        protected void start()
        {
            m_Writer = new SymbolWriter(m_OnlineAccess, m_WorkingContext); // the writer writes the first value
            
            foreach (Symbol symbol in m_SymbolsToRead)
            {
                symbol.ValueChangedEvent += this.ProgressEvent;
                symbol.AccessResultChanged += this.ProgressEvent;
            }
            m_bFinished = false;
            m_Writer.EventHandler += this.WriteEvent;
            // Subclasses set the value they are about to write before start, so this holds the
            // written value and not the device's old one.
            previousValue = m_CurrentSymbol.CurrentValue;
            Siemens.Welrator.HwConfiguration.Diagnostic.Online.OnlineAccessResult result = m_Writer.SetAttributeAsync(m_SymbolsToWrite[m_Index]);
            if (result.ErrorCode != 0)
            {
                // A write that fails at once ends the action with an empty message and the
                // returned code.
                finish(null, new CommandEventArg("", result.ErrorCode, m_SymbolsToWrite[m_Index]));
            }
        }

        /// <summary>
        /// Hooked to both value changes and access result changes of every read symbol, so it runs
        /// for either kind of event.
        /// </summary>
        void ProgressEvent(object sender, EventArgs eventArgs)
        {
            string ppDriveText = "...";
            if (m_ProgressSymbol.CurrentValues != null)
            {
                byte PPDriveInitStatus = (byte)Symbol.ConvertTo(m_ProgressSymbol.DataType, m_ProgressSymbol.CurrentValues[0]);
                // The step offsets the percentage, so with step 2 and a status byte of 40 the
                // reported progress is 240.
                m_feedBackAdapter.LogContinueFiniteProgress(0, m_Text, m_progressCoreText + ppDriveText, "", PPDriveInitStatus + (m_step * 100));
            }
            // feedback abortion if reading fails
            if (m_ProgressSymbol.LastAccessResult != 0 && m_ProgressSymbol.LastAccessResult != 255 && m_ProgressSymbol.LastAccessResult != 49)
            {
                // Access results 0, 255 and 49 let polling go on; any other result ends with ABORT
                // and that result as the error code, which finish hands straight to the callback.
                finish(sender, new CommandEventArg("ABORT", m_ProgressSymbol.LastAccessResult, m_CurrentSymbol));
                return;
            }

            // feedback success if successed
            if ((m_ProgressSymbol.CurrentValues != null) && ((byte)Symbol.ConvertTo(DriveSpecificType.CHAR, m_ProgressSymbol.CurrentValues[0]) == 0) &&
                    (m_CurrentSymbol.CurrentValue != null) && ((UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, previousValue) != (UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_CurrentSymbol.CurrentValue)) &&
                    m_bFinished)
            {
                // Example: if 1 was written and the progress byte reads 0 while the current symbol
                // now reads 0 as a WORD, the values differ and the action succeeds.
                finish(sender, new CommandEventArg("Success", (int)DriveErrorType.NO_ERROR, m_CurrentSymbol));
            }
        }

        /// <summary>
        /// With two symbols to write, the first event raises m_Index to 1 and sends the second
        /// write; the second event raises it to 2 and starts polling.
        /// </summary>
        void WriteEvent(object sender, CommandEventArg eventArgs)
        {
            if (eventArgs.Errorcode != (int)DriveErrorType.NO_ERROR)
            {
                m_ErrorCode = eventArgs.Errorcode;
                finish(sender, eventArgs);
            }
            else if (++m_Index < m_SymbolsToWrite.Count)
            {
                Siemens.Welrator.HwConfiguration.Diagnostic.Online.OnlineAccessResult result = m_Writer.SetAttributeAsync(m_SymbolsToWrite[m_Index]);
                if (result.ErrorCode != 0)
                {
                    finish(null, new CommandEventArg("", result.ErrorCode, m_SymbolsToWrite[m_Index]));
                }
            }
            else // all write attributes have been done ==> now read symbols cyclically
            {
                m_Reader.ConnectionAbortedHander += ConnectionAborted;
                m_Reader.readCyclic(m_SymbolsToRead, 1000); // read symbols status cyclically
                m_bFinished = true;
            }
        }

        void ConnectionAborted(object sender, EventArgs e)
        {
            // The callback receives code -1 and a null symbol.
            finish(null, new CommandEventArg("Error", -1, null));
        }

        /// <summary>
        /// Handlers are detached and polling ends before any callback runs, so later read events
        /// cannot finish the action again.
        /// </summary>
        void finish(object sender, CommandEventArg eventArgs)
        {
            foreach (Symbol symbol in m_SymbolsToRead)
            {
                symbol.ValueChangedEvent -= this.ProgressEvent;
                symbol.AccessResultChanged -= this.ProgressEvent;
            }
            m_Writer.EventHandler -= this.WriteEvent;
            m_Reader.ConnectionAbortedHander -= this.ConnectionAborted;
            m_Reader.EndReadCyclic(m_SymbolsToRead);
            // "ABORT", "Error" and any non-zero error code skip the success path.
            if ((eventArgs.Message != "ABORT") && (eventArgs.Message != "Error") && (eventArgs.Errorcode == (int)DriveErrorType.NO_ERROR))
            {
                if (null == m_SuccessSymbol)
                {
                    // Example: step 1 reports 200, the end of that step's range.
                    m_feedBackAdapter.LogContinueFiniteProgress(0, m_Text, m_progressCoreText, "", 100 + (m_step * 100));
                    // Blocks the calling thread for two seconds after the final progress, before
                    // the callback runs.
                    Thread.Sleep(2000);
                    if (null != m_FinishCallback)
                    {
                        m_FinishCallback(sender, eventArgs);
                    }
                }
                else
                {
                    List<Symbol> triggerSymbols = new List<Symbol>(); // for symbol write
                    triggerSymbols.Add(m_SuccessSymbol);
                    m_SuccessSymbol.ValueChangedEvent += SuccessEvent;
                    // A single asynchronous read; the callback is deferred to SuccessEvent, so
                    // this path returns without calling it.
                    m_Reader.readAsync(triggerSymbols);
                    return;
                }
            }
            else
            {
                if (m_FinishCallback != null)
                {
                    m_FinishCallback(sender, eventArgs);
                }
            }
        }

        void SuccessEvent(object sender, EventArgs eventArgs)
        {
            // Unhooked first so that only the first value change after the read is handled.
            m_SuccessSymbol.ValueChangedEvent -= SuccessEvent;
            // The final progress and success are reported only when the success symbol reads 0;
            // otherwise the read value is reported as the error code.
            UInt16 successValue = (UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_SuccessSymbol.CurrentValue);
            if (successValue == 0)
            {
                m_feedBackAdapter.LogContinueFiniteProgress(0, m_Text, m_progressCoreText, "", 100 + (m_step * 100));
                Thread.Sleep(2000);
            }
            if (null != m_FinishCallback)
            {
                if (successValue == 0)
                {
                    m_FinishCallback(sender, new CommandEventArg("Success", (int)DriveErrorType.NO_ERROR, m_SuccessSymbol));
                }
                else
                {
                    m_FinishCallback(sender, new CommandEventArg("Error", successValue, m_SuccessSymbol));
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // m_Writer is the writer created in start.
                m_Writer.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

    }
}
