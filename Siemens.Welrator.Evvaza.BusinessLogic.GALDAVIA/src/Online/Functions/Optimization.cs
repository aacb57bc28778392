/*
 * Runs the tuning as a self-contained object: the constructor writes the start value synchronously
 * and, only when that succeeds, hooks the mode symbol's value changes and the reader's connection
 * abort and starts a one-second cyclic read. Every outcome, whether done, cancelled, refused or
 * aborted, goes through finish, which unhooks both handlers, stops the cyclic read and calls the
 * callback. Dispose releases only the writer.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    /// <summary>
    /// Runs the drive's one-button tuning: starts it with the tuning mode p29021 = 1 on the servo
    /// and polls the mode every second until the drive sets it back to 0. The callback gets "OK"
    /// when the tuning ends, "Cancel" when the user cancels the progress and "Error" when the
    /// drive refuses or the connection breaks.
    /// </summary>
    internal class Optimization : IDisposable
    {
        private const ushort DOServo = 2;
        private const ushort TuningMode = 29021;

        private readonly ISymbolReader m_Reader;
        private readonly FeedbackAdapter m_feedBackAdapter;
        private readonly EventHandler<CommandEventArg> m_Callback;
        private readonly string m_Text;
        private readonly string m_progressCoreText;
        private readonly Symbol m_ModeSymbol;
        private readonly SymbolWriter m_Writer;
        /// <summary>
        /// Set by the first finish; later calls return at once, so the callback fires at most once
        /// even when a value change and a connection abort both arrive.
        /// </summary>
        private bool m_bFinished;

        internal Optimization(OnlineAccess onlineAccess, ISymbolReader reader, IWorkingContext workingContext,
            ISymbols symbols, FeedbackAdapter feedBackAdapter, EventHandler<CommandEventArg> h, string text, string progressCoreText)
        {
            m_Reader = reader;
            m_feedBackAdapter = feedBackAdapter;
            m_Callback = h;
            m_Text = text;
            m_progressCoreText = progressCoreText;
            // The description is looked up under the DO class DOSERVO (11), while the symbol
            // itself gets drive object id 2, array index 0 and count 1.
            m_ModeSymbol = new Symbol(null, true, symbols.getSymbolDescriptions()[DOType.DOSERVO][TuningMode], DOServo, 0, 1);
            m_ModeSymbol.CurrentValue = Symbol.ConvertTo(m_ModeSymbol.DataType, 1);
            m_Writer = new SymbolWriter(onlineAccess, workingContext);
            var result = m_Writer.SetAttributes(new System.Collections.Generic.List<Symbol> { m_ModeSymbol });
            // A failure of the write as a whole or of this one symbol ends the action with "Error"
            // and the write's error code, before any handler is attached.
            if (result.ErrorCode != 0 || m_ModeSymbol.LastAccessResult != Symbol.SymbolAccessResult.Success)
            {
                finish(new CommandEventArg("Error", result.ErrorCode, m_ModeSymbol));
                return;
            }
            m_ModeSymbol.ValueChangedEvent += ModeChanged;
            m_Reader.ConnectionAbortedHander += ConnectionAborted;
            // The handlers are attached before the polling starts, so the first polled value is
            // already seen by ModeChanged.
            m_Reader.readCyclic(m_ModeSymbol, 1000);
        }

        private void ModeChanged(object sender, EventArgs e)
        {
            // The progress is asked on every polled value, before the value is looked at; a false
            // return is the user's cancel, so a cancel wins even in the poll where the mode
            // reaches 0.
            if (!m_feedBackAdapter.LogContinueFiniteProgress(0, m_Text, m_progressCoreText, "", 0))
            {
                finish(new CommandEventArg("Cancel", (int)DriveErrorType.NO_ERROR, m_ModeSymbol));
            }
            else if (m_ModeSymbol.CurrentValue != null && Convert.ToUInt32(m_ModeSymbol.CurrentValue) == 0)
            {
                // Reached only when the polled mode is 0, meaning the drive has reset p29021 and
                // tuning is done; a null or non-zero value keeps polling.
                finish(new CommandEventArg("OK", (int)DriveErrorType.NO_ERROR, m_ModeSymbol));
            }
        }

        private void ConnectionAborted(object sender, EventArgs e)
        {
            // A broken connection is reported with code -1 and no symbol.
            finish(new CommandEventArg("Error", -1, null));
        }

        private void finish(CommandEventArg eventArgs)
        {
            if (m_bFinished)
            {
                return;
            }
            m_bFinished = true;
            m_ModeSymbol.ValueChangedEvent -= ModeChanged;
            m_Reader.ConnectionAbortedHander -= ConnectionAborted;
            // Stopping the cyclic read here ends the polling for every outcome.
            m_Reader.EndReadCyclic(m_ModeSymbol);
            m_Callback?.Invoke(this, eventArgs);
        }

        public void Dispose()
        {
            // Releases only the writer; the subscriptions and the cyclic read are released by
            // finish.
            m_Writer.Dispose();
        }
    }
}
