/*
 * Runs a restart sequence over an online connection by writing 2 and then 1 to one symbol and
 * waiting for a reconnect. The constructor opens a cancelable progress display and issues the
 * first write. WriteEvent then starts cyclic reading, and ReadEvent issues the second write once
 * the read-back value equals 2. When the second write completes, or a write reports access result
 * 16654, reading stops, the progress bar is stepped through and a six-second timer starts calling
 * TryReconnect through the thread synchronizer. finish tears down the timer, the subscriptions and
 * the cyclic reading, and raises the callback at most once.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ProgressService;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Creating an instance starts the sequence at once; there is no separate start method, and the
    /// result arrives only through the callback passed in.
    /// </summary>
    internal class Restart
    {
        private ISynchronizeInvoke m_Synchronizer;
        /// <summary>
        /// Loaded on first use through DlcManager; the constructor also loads it at its end, so the
        /// timer path normally finds it already set.
        /// </summary>
        public ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                if (this.m_Synchronizer == null)
                {
                    m_Synchronizer = (ISynchronizeInvoke)this.m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);
                }
                return m_Synchronizer;
            }
        }
        public delegate void HandleTryReconnect();

        protected OnlineAccess m_OnlineAccess;
        protected ISymbolReader m_Reader;
        /// <summary>
        /// 1 while the first write (value 2) is outstanding and 2 after ReadEvent has issued the
        /// second write (value 1); WriteEvent branches on it.
        /// </summary>
        protected int m_step;
        /// <summary>
        /// Total progress steps, also used as the iteration count of each 100 ms progress loop, so
        /// 50 steps block the calling thread for about 5 seconds per loop.
        /// </summary>
        protected int m_steps;
        protected String m_Text;
        protected string m_progressCoreText;
        protected string m_detailedProgressText;
        protected Automation.Basics.IWorkingContext m_WorkingContext;
        protected ISymbols m_Symbols;
        protected List<Symbol> m_SymbolsToRead;
        protected Symbol m_CurrentSymbol;
        protected int m_ErrorCode = 0;
        /// <summary>
        /// Raised at most once by finish, which clears it afterwards.
        /// </summary>
        protected EventHandler<CommandEventArg> m_Callback;
        private SymbolWriter m_Writer;

        private System.Threading.Timer m_Timer;
        /// <summary>
        /// A single instance is handed to every timer as its state, so a callback that is already
        /// queued or running can still see Cancelled after its timer is disposed.
        /// </summary>
        private TimerState m_timerState = new TimerState();

        private class TimerState
        {
            public bool Cancelled;
        }

        private Automation.CommonServices.ProgressService.IProgressService m_progressService;
        private Automation.CommonServices.ProgressService.BeginProgressParameters m_beginProgressParams;
        private Siemens.Automation.CommonServices.ProgressService.IProgress m_progress;

        internal Restart(OnlineAccess onlineAccess, ISymbolReader reader, Siemens.Automation.Basics.IWorkingContext workingContext, ISymbols symbols, int step, EventHandler<CommandEventArg> h, String text, string progressCoreText)
        {
            m_OnlineAccess = onlineAccess;
            m_Reader = reader;
            m_WorkingContext = workingContext;
            m_Symbols = symbols;
            m_steps = step;
            m_Text = text;
            m_progressCoreText = progressCoreText;
            m_detailedProgressText = string.Empty;
            m_Callback = h;

            // The progress display is opened here and disposed only in finish, and only when a
            // callback is still registered there.
            m_progressService = ProgressServiceAccess.GetFromWorkingContext(workingContext);
            m_beginProgressParams = new Siemens.Automation.CommonServices.ProgressService.BeginProgressParameters
            {
                Cancelable = true,
                Caption = m_Text,
                Steps = step,
                ProgressType = Siemens.Automation.CommonServices.ProgressService.ProgressType.HighAmountOfData,
                Text = m_progressCoreText,
                DetailedText = m_detailedProgressText
            };
            m_progress = m_progressService.BeginProgress(m_beginProgressParams);

            m_CurrentSymbol = new Symbol(null, true, m_Symbols.GetSymbolDescriptions()[DOType.DOSERVO][972], 1, 0, 1);
            // The first write sends 2, converted to the symbol's own data type.
            m_CurrentSymbol.CurrentValue = Symbol.ConvertTo(m_CurrentSymbol.DataType, 2);
            m_Writer = new SymbolWriter(m_OnlineAccess, m_WorkingContext, null);
            m_Writer.EventHandler += new EventHandler<CommandEventArg>(WriteEvent);

            m_SymbolsToRead = new List<Symbol>(1);
            m_SymbolsToRead.Add(m_CurrentSymbol);
            m_step = 1;
            // Only immediate failures show up in this result; completion of the write is reported
            // later through WriteEvent.
            var result = m_Writer.SetAttributeAsync(m_CurrentSymbol);
            if (result.ErrorCode != 0)
            {
                finish(null, new CommandEventArg("", result.ErrorCode, m_CurrentSymbol));
            }
            // Resetting the local value to 1 means the check in ReadEvent is met only when a read
            // brings 2 back.
            m_CurrentSymbol.CurrentValue = Symbol.ConvertTo(m_CurrentSymbol.DataType, 1);
            m_CurrentSymbol.ValueChangedEvent += new EventHandler(ReadEvent);

            if (m_Synchronizer == null)
            {
                m_Synchronizer = (ISynchronizeInvoke)this.m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);
            }
        }

        /// <summary>
        /// Called on each cyclic value update. When the read-back equals 2, it ends cyclic reading
        /// and issues the second write as step 2, and WriteEvent handles that write's completion.
        /// </summary>
        private void ReadEvent(object sender, EventArgs eventArgs)
        {
            if(m_CurrentSymbol.CurrentValue != null && (UInt16)2 == (UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_CurrentSymbol.CurrentValue))
            {
                m_Reader.EndReadCyclic(m_SymbolsToRead);
                m_CurrentSymbol.CurrentValue = 1;
                m_step = 2;
                m_Writer.SetAttributeAsync(m_CurrentSymbol);
            }
            // Any access result other than 0 and 255 ends the sequence, passing null event
            // arguments to the callback.
            if (m_CurrentSymbol.LastAccessResult != 255 && m_CurrentSymbol.LastAccessResult != 0)
            {
                m_ErrorCode = m_CurrentSymbol.LastAccessResult;
                finish(sender, null);
                return;
            }
        }

        private void WriteEvent(object sender, CommandEventArg eventArgs)
        {
            //if write failed, call finished
            if (eventArgs.AccessResult < 255)
            {
                m_ErrorCode = eventArgs.AccessResult;
                finish(sender, eventArgs);
                return;
            }

            // This value skips the remaining steps on either write. The code stops reading,
            // detaches from the writer, runs the progress loop and starts the reconnect timer.
            if (eventArgs.AccessResult == 16654)
            {
                m_Reader.EndReadCyclic(m_SymbolsToRead);
                m_Writer.EventHandler -= new EventHandler<CommandEventArg>(WriteEvent);
                // Each pass checks for cancellation, which ends with "ABORT" and code -1, then
                // sleeps 100 ms and moves the bar to step i. Update exceptions are swallowed, so a
                // failing display does not stop the loop.
                for (int i = 0; i < m_steps; ++i)
                {
                    Siemens.Automation.CommonServices.ProgressService.UpdateParameters par = new Siemens.Automation.CommonServices.ProgressService.UpdateParameters()
                    {
                        Step = i,
                        Text = m_progressCoreText,
                        DetailedText = m_detailedProgressText
                    };

                    if (m_progress.IsCancelRequested)
                    {
                        finish(null, new CommandEventArg("ABORT", -1, null));
                        return;
                    }
                    System.Threading.Thread.Sleep(100);
                    try
                    {
                        m_progress.Update(par);
                    }
                    catch (Exception)
                    {
                    }
                }
                startRetryGoOnline();
                return;
            }

            // The first write has completed, so cyclic reading starts and ReadEvent can watch for
            // the value 2.
            if (m_step == 1)
            {
                m_Reader.ReadCyclic(m_SymbolsToRead, 1000);
            }
            // The second write has completed. This branch runs the same wind-down as the 16654
            // branch and also detaches ReadEvent.
            if (m_step == 2)
            {
                m_Reader.EndReadCyclic(m_SymbolsToRead);
                foreach (Symbol s in m_SymbolsToRead)
                {
                    s.ValueChangedEvent -= new EventHandler(ReadEvent);
                }
                m_Writer.EventHandler -= new EventHandler<CommandEventArg>(WriteEvent);
                for (int i = 0; i < m_steps; ++i)
                {
                    Siemens.Automation.CommonServices.ProgressService.UpdateParameters par = new Siemens.Automation.CommonServices.ProgressService.UpdateParameters()
                    {
                        Step = i,
                        Text = m_progressCoreText,
                        DetailedText = m_detailedProgressText
                    };

                    if (m_progress.IsCancelRequested)
                    {
                        finish(null, new CommandEventArg("ABORT", -1, null));
                        return;
                    }
                    System.Threading.Thread.Sleep(100);
                    try
                    {
                        m_progress.Update(par);
                    }
                    catch (Exception)
                    {
                    }
                }

                startRetryGoOnline();
            }
        }

        /// <summary>
        /// Stops any previous timer, repeats the teardown of subscriptions and cyclic reading, then
        /// starts a timer that fires first after 6000 ms and then every 6000 ms.
        /// </summary>
        private void startRetryGoOnline()
        {
            if (m_Timer != null)
            {
                // Cancelled is set before Dispose so that a tick already in flight returns without
                // acting.
                this.m_timerState.Cancelled = true;
                m_Timer.Change(-1, 6000);
                m_Timer.Dispose();
                m_Timer = null;
            }

            foreach (Symbol s in m_SymbolsToRead)
            {
                s.ValueChangedEvent -= new EventHandler(ReadEvent);
            }
            if (m_Writer.EventHandler != null)
            {
                m_Writer.EventHandler -= new EventHandler<CommandEventArg>(WriteEvent);
            }
            m_Reader.EndReadCyclic(m_SymbolsToRead);

            // The shared state object is reused, so Cancelled must be reset or the new timer's
            // ticks would return immediately.
            this.m_timerState.Cancelled = false;
            m_Timer = new System.Threading.Timer(new TimerCallback(timerCallBack), m_timerState, 6000, 6000);
        }


        /// <summary>
        /// Runs on each timer tick and repeats the progress loop with the reconnect text.
        /// Cancelling reports "ABORT" through finish and stops the timer. Otherwise success is
        /// reported only when the connection is online, and if it is not, the method returns and
        /// the next tick tries again.
        /// </summary>
        private void TryReconnect()
        {
            if (m_timerState.Cancelled || m_Timer == null)
            {
                return;
            }

            // Stored in the field, so this and later progress updates show the localized reconnect
            // message.
            m_detailedProgressText = new MultiLanguageString("Text_Reconnect", typeof(GaNResources)).ToString();
            try
            {
                bool abort = false;
                for (int i = 0; i < m_steps; ++i)
                {
                    Siemens.Automation.CommonServices.ProgressService.UpdateParameters par = new Siemens.Automation.CommonServices.ProgressService.UpdateParameters()
                    {
                        Step = i,
                        Text = m_progressCoreText,
                        DetailedText = m_detailedProgressText
                    };

                    if (m_progress.IsCancelRequested)
                    {
                        abort = true;
                        finish(null, new CommandEventArg("ABORT", -1, null));
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                    try
                    {
                        m_progress.Update(par);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (!abort)
                {
                    Automation.OnlineAccess.OnlineInterface.IConnection connection = null;
                    if (connection == null || connection.State != Automation.OnlineAccess.OnlineInterface.OamConnectionState.online)
                    {
                        return;
                    }
                    finish(null, new CommandEventArg(CmdStatus.SUCCESS, null));
                }
                else
                {
                    if (m_Timer != null)
                    {
                        this.m_timerState.Cancelled = true;
                        m_Timer.Change(-1, 3000);
                        m_Timer.Dispose();
                        m_Timer = null;
                    }

                    if (m_Callback != null)
                    {
                        m_Callback(null, null);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. After the cancellation check, it marshals TryReconnect
        /// onto the synchronizer's thread through Invoke, which blocks until that call returns, or
        /// calls it directly when no marshalling is needed.
        /// </summary>
        private void timerCallBack(Object state)
        {
            if (((TimerState)state).Cancelled || m_Timer == null)
            {
                return;
            }

            HandleTryReconnect d = new HandleTryReconnect(TryReconnect);
            if (ThreadSynchronizer.InvokeRequired)
            {
                ThreadSynchronizer.Invoke(d, null);
            }
            else
            {
                TryReconnect();
            }
        }

        /// <summary>
        /// Can be called more than once. Teardown repeats harmlessly, but the callback and progress
        /// disposal happen only on the first call, because m_Callback is cleared there.
        /// </summary>
        private void finish(object sender, CommandEventArg eventArgs)
        {
            if (m_Timer != null)
            {
                this.m_timerState.Cancelled = true;
                m_Timer.Change(-1, 3000);
                m_Timer.Dispose();
                m_Timer = null;
            }

            foreach (Symbol s in m_SymbolsToRead)
            {
                s.ValueChangedEvent -= new EventHandler(ReadEvent);
            }
            if (m_Writer.EventHandler != null)
            {
                m_Writer.EventHandler -= new EventHandler<CommandEventArg>(WriteEvent);
            }
            m_Reader.EndReadCyclic(m_SymbolsToRead);

            if (m_Callback != null)
            {
                m_Callback(sender, eventArgs);
                m_Callback = null;
                if (m_progress != null)
                {
                    m_progress.Dispose();
                }
            }
        }
    }
}
