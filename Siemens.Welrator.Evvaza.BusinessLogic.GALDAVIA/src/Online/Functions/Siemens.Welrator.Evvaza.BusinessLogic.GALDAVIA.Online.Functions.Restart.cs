/*
 * Writes a control-unit parameter online, then polls until the connection to the device is
 * re-established. The constructor writes 2 synchronously. If that succeeds, it registers for
 * connection state changes, starts a timer and writes 1 asynchronously. Connection callbacks only
 * raise a flag when the link drops. Each timer tick marshals TryReconnect to the synchronizer
 * thread, which sends DoTryReconnect back through this object's own ICommandTarget.Execute.
 * Execute reports progress and asks OnlineAccess to reconnect once the link was lost. finish stops
 * the timer and hands the outcome to the callback given to the constructor.
 */
using System;
using Siemens.Automation.Basics;
using System.Windows.Forms;
using Siemens.Automation.CommonServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using System.Threading;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.DomainServices;
using System.ComponentModel;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    internal class Restart: ICommandTarget, IDisposable
    {
        /// <summary>
        /// Command id used both by the command created in TryReconnect and by the checks in the
        /// ICommandTarget members; all must match.
        /// </summary>
        private const string s_DoTryReconnect = "DoTryReconnect";
        private ISynchronizeInvoke m_Synchronizer = null;
        /// <summary>
        /// Loads the thread synchronizer on first access if the constructor has not already done
        /// so.
        /// </summary>
        public ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                if (m_Synchronizer == null)
                {
                    m_Synchronizer = (ISynchronizeInvoke)m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);
                }
                return m_Synchronizer;
            }
        }
        public delegate void HandleTryReconnect();
        protected OnlineAccess m_OnlineAccess;
        protected ISymbolReader m_Reader;
        protected string m_Text;
        protected string m_progressCoreText;
        protected string m_detailedProgressText;
        protected IWorkingContext m_WorkingContext;
        protected ISymbols m_Symbols;
        protected FeedbackAdapter m_feedBackAdapter;
        protected Symbol m_CurrentSymbol = null;
        protected int m_ErrorCode;
        protected EventHandler<CommandEventArg> m_Callback = null;
        private SymbolWriter m_Writer;
        private System.Threading.Timer m_Timer;
        /// <summary>
        /// Set by ConnectionStateChanged when the link is lost and cleared when a reconnect reports
        /// Connected; Execute calls TryConnect only while it is set.
        /// </summary>
        private bool m_bConnectionAborted;
        /// <summary>
        /// Prevents overlapping attempts: TryReconnect pumps window messages, so a queued tick
        /// could otherwise start a second attempt inside the first.
        /// </summary>
        private bool m_bIsInCall;

        internal Restart(OnlineAccess onlineAccess, ISymbolReader reader, IWorkingContext workingContext,
            ISymbols symbols, FeedbackAdapter feedBackAdapter, EventHandler<CommandEventArg> h, string text, string progressCoreText, string detailedProgressText)
        {
            m_bConnectionAborted = false;
            m_OnlineAccess = onlineAccess;
            m_Reader = reader;
            m_WorkingContext = workingContext;
            m_Symbols = symbols;
            m_feedBackAdapter = feedBackAdapter;
            m_Text = text;
            m_progressCoreText = progressCoreText;
            m_detailedProgressText = detailedProgressText;


            if (m_Synchronizer == null)
            {
                m_Synchronizer = (ISynchronizeInvoke)m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);
            }

            m_Callback = h;
            // Builds a writable symbol from the control-unit description stored under 0x3CC; that
            // description must exist in the table.
            m_CurrentSymbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][0x3CC], 1, 0, 1);
            m_CurrentSymbol.CurrentValue = Symbol.ConvertTo(m_CurrentSymbol.DataType, (object)2);
            m_Writer = new SymbolWriter(m_OnlineAccess, m_WorkingContext);
            var result = m_Writer.SetAttributes(new System.Collections.Generic.List<Symbol>() { m_CurrentSymbol });
            // On failure of the synchronous write, the error code goes straight to the callback,
            // and neither connection monitoring nor the timer is started.
            if (result.ErrorCode != 0)
            {
                finish(null, new CommandEventArg("", result.ErrorCode, m_CurrentSymbol));
                return;
            }
            // Registering before the asynchronous write of 1 means a connection drop during that
            // write already sets the aborted flag.
            m_OnlineAccess.RegisterForConnectionState(new ConnectionStateCallback(this.ConnectionStateChanged));
            m_CurrentSymbol.CurrentValue = Symbol.ConvertTo(m_CurrentSymbol.DataType, (object)1);
            // The first tick comes after 10 seconds, then one every 3 seconds until finish or
            // Dispose removes the timer.
            m_Timer = new System.Threading.Timer(this.timerCallBack, null, 10000, 3000);
            m_Writer.SetAttributesAsync(new System.Collections.Generic.List<Symbol>() { m_CurrentSymbol });
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Aborted, AccessDenied and Reset all mark the connection as lost; every other state
        /// leaves the flag unchanged.
        /// </summary>
        private void ConnectionStateChanged(ICoreObject target, string ConnectionType, TargetConnectionState state)
        {
            switch (state)
            {
                case TargetConnectionState.Aborted:
                case TargetConnectionState.AccessDenied:
                case TargetConnectionState.Reset:
                    {
                        if (!m_bConnectionAborted)
                        {
                            m_bConnectionAborted = true;
                        }
                        break;
                    }
                case TargetConnectionState.Active:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// One reconnect attempt. A null result or NotConnected ends the restart with an error
        /// event carrying 0xFF. Connected ends it with a null event. Any other state, such as
        /// Connecting, returns and waits for the next tick. ArgumentException and
        /// ObjectDisposedException also leave the work to the next tick.
        /// </summary>
        private void TryReconnect()
        {
            // A null timer means finish or Dispose already ran, so no attempt is made.
            if (m_Timer == null)
                return;

            System.Threading.Thread.Sleep(0);
            // Pumps pending window messages before the re-entry flag is checked.
            System.Windows.Forms.Application.DoEvents();
            CommandEventArg e = null;
            if (m_bIsInCall)
            {
                return;
            }
            try
            {
                m_bIsInCall = true;
                // Execute's progress report uses this detail text, so it switches to the reconnect
                // message here.
                m_detailedProgressText = new MultiLanguageString("Text_Reconnect", typeof(V90Resources)).ToString();
                ICommandProcessor c = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                ICommand cmd = c.CreateCommand(s_DoTryReconnect);
                cmd.Arguments.Add("RequiresInputValidation", false);
                cmd.CommandTarget = this;
                // The command reaches this object's ICommandTarget.Execute, whose ReturnValue
                // carries the connection state or null.
                cmd = c.Execute(cmd);
                // Execute returns null when the feedback adapter does not allow continuing, and
                // that ends the restart as failed.
                if (cmd.CommandResult.ReturnValue == null)
                {
                    e = new CommandEventArg("FALSE", 0xFF, null);
                }
                else
                {
                    switch ((OamConnectionState)cmd.CommandResult.ReturnValue)
                    {
                        case OamConnectionState.NotConnected:
                            {
                                e = new CommandEventArg("FALSE", 0xFF, null);
                                break;
                            }
                        case OamConnectionState.Connected:
                            {
                                // e stays null on this path, so finish passes a null event
                                // argument to the callback.
                                m_bConnectionAborted = false;
                                break;
                            }
                        default:
                            {
                                m_bIsInCall = false;
                                return;
                            }
                    }
                }
            }
            catch (ArgumentException ex)
            {
                ExceptionHelper.handleException(ex);
                m_bIsInCall = false;
                return;
            }
            catch (ObjectDisposedException exo)
            {
                ExceptionHelper.handleException(exo);
                m_bIsInCall = false;
                return;
            }
            finally
            {
                // Clears the flag on every exit path, including the early returns above.
                m_bIsInCall = false;
            }
            // Monitoring is unregistered only after a final outcome; the early returns keep it
            // registered for the next tick.
            m_OnlineAccess.UnRegisterForConnectionState(new ConnectionStateCallback(this.ConnectionStateChanged));
            finish(null, e);
        }
        /// <summary>
        /// Runs on a timer thread. It skips the tick while an attempt is running or once the timer
        /// is gone; otherwise it queues TryReconnect on the synchronizer's thread when marshalling
        /// is required.
        /// </summary>
        private void timerCallBack(object state)
        {
            if (m_bIsInCall)
            {
                return;
            }
            if (m_Timer == null)
                return;
            HandleTryReconnect del = new HandleTryReconnect(TryReconnect);
            if (ThreadSynchronizer.InvokeRequired)
            {
                ThreadSynchronizer.BeginInvoke(del, null);
            }
            else
            {
                TryReconnect();
            }
        }

        /// <summary>
        /// Stops the timer with an infinite due time, disposes it and clears the field, so later
        /// ticks and TryReconnect calls return early; then the outcome goes to the callback, if one
        /// was given.
        /// </summary>
        private void finish(object sender, CommandEventArg eventArgs)
        {
            if (m_Timer != null)
            {
                m_Timer.Change(-1, 3000);
                m_Timer.Dispose();
                m_Timer = null;
            }
            if (m_Callback != null)
            {
                m_Callback(sender, eventArgs);
            }
        }

        /// <summary>
        /// Claims only the DoTryReconnect command; a null command throws.
        /// </summary>
        bool Siemens.Automation.CommonServices.ICommandTarget.IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (command.CommandID == s_DoTryReconnect)
            {
                return true;
            }
            return false;
        }

        bool Siemens.Automation.CommonServices.ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (command.CommandID == s_DoTryReconnect)
            {
                return true;
            }
            return false;
        }

        CommandResult Siemens.Automation.CommonServices.ICommandTarget.Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (command.CommandID == s_DoTryReconnect)
            {
                // A false answer from LogContinueFiniteProgress yields a null return value, which
                // TryReconnect treats as failure. While the link has not dropped, Connecting is
                // returned, so TryReconnect waits for the next tick.
                if (m_feedBackAdapter.LogContinueFiniteProgress(0, m_Text, m_progressCoreText, m_detailedProgressText, 0))
                {
                    if (m_bConnectionAborted)
                    {
                        return new CommandResult(CommandReturnCodes.Successful, m_OnlineAccess.TryConnect());
                    }
                    return new CommandResult(CommandReturnCodes.Successful, OamConnectionState.Connecting);
                }
                return new CommandResult(CommandReturnCodes.Successful, null);
            }
            else
            {
                // Commands other than DoTryReconnect get NoError with no return value.
                return new CommandResult(CommandReturnCodes.NoError, null);
            }
        }
        TargetUndoBehavior Siemens.Automation.CommonServices.ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.UndoNotSupported;
        }

        string Siemens.Automation.CommonServices.ICommandTarget.CreateMacro(ICommand command)
        {
            return null;
        }

        /// <summary>
        /// The reconnect command gets empty descriptions; any other command gets null for all
        /// three.
        /// </summary>
        void Siemens.Automation.CommonServices.ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (command.CommandID == s_DoTryReconnect)
            {
                simpleDescription = new MultiLanguageString("");
                detailedDescription = simpleDescription;
                tooltipText = simpleDescription;
            }
            else
            {
                simpleDescription = null;
                detailedDescription = simpleDescription;
                tooltipText = simpleDescription;
            }

        }
        /// <summary>
        /// The timer is disposed here and set to null, so m_Timer cannot reach a disposed timer
        /// afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // m_Writer is created in the constructor before its early return, so it is set
                // even when the first write failed.
                m_Writer.Dispose();
                if (m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
            }
        }
        /// <summary>
        /// Releases the writer and the timer through Dispose(true).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

    }

}
