/*
 * Runs a list of named drive commands one after another, each started only when the previous one
 * reports back. executeSequence resets the shared state and starts the first entry; executeCommand
 * picks the operation by name and hands it FinishedHandler as its completion callback.
 * FinishedHandler either advances to the next entry or ends the run. A single progress display,
 * opened by the first command that asks for one, spans the whole sequence and is closed at the
 * end, on the synchronizer's thread if needed. The caller's handler gets the last command's
 * result.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions;
using System.ComponentModel;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online
{
    /// <summary>
    /// Holds the state of one running sequence, so a second executeSequence call before the first
    /// finishes overwrites it.
    /// </summary>
    class Commands
    {
        private OnlineAccess m_OnlineAccess;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces.ISymbolReader m_Reader;
        private IWorkingContext m_WorkingContext;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces.ISymbols m_Symbols;

        /// <summary>
        /// Caller's callback, raised once when the sequence stops, whether it completed or failed.
        /// </summary>
        private EventHandler<CommandEventArg> m_EventHandler;
        private FeedbackAdapter m_FeedBackAdapter;
        /// <summary>
        /// Command names in execution order; executeSequence requires at least one entry, since it
        /// indexes entry 0 right away.
        /// </summary>
        private IList<String> m_Commands;
        /// <summary>
        /// Position of the command now running; FinishedHandler increments it before deciding
        /// whether to continue.
        /// </summary>
        private int m_Index;
        /// <summary>
        /// True while the shared progress display is open; it ensures only one display is started
        /// and only one is closed per sequence.
        /// </summary>
        private bool m_bStarted;
        /// <summary>
        /// Localized caption of the latest command that set one; DoEndProgress also uses it as the
        /// first argument of the error message.
        /// </summary>
        private string m_Caption;
        private string m_progressCoreText;
        private string m_detailedProgressText;
        /// <summary>
        /// Created lazily by ThreadSynchronizer and then reused.
        /// </summary>
        private ISynchronizeInvoke m_Synchronizer;

        internal Commands(OnlineAccess onlineAccess, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces.ISymbolReader reader, IWorkingContext workingContext, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces.ISymbols symbols)
        {
            m_OnlineAccess = onlineAccess;
            m_Reader = reader;
            m_WorkingContext = workingContext;
            m_Symbols = symbols;
            // Reading the property here loads the synchronizer during construction instead of on
            // first use in endProgressDialog.
            ISynchronizeInvoke temp = ThreadSynchronizer;
        }

        public ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                if (m_Synchronizer == null)
                {
                    // Loaded by name through the working context's DLC manager; the second
                    // argument is passed as true.
                    m_Synchronizer = (ISynchronizeInvoke)(m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true));
                }
                return m_Synchronizer;
            }
        }

        /// <summary>
        /// Starts a sequence and returns once the first command is started, so completion is only
        /// reported through h. A fresh feedback adapter is created for each run.
        /// </summary>
        internal void executeSequence(IList<String> commands, EventHandler<CommandEventArg> h)
        {
            m_EventHandler = h;
            m_FeedBackAdapter = new FeedbackAdapter(m_WorkingContext);
            m_bStarted = false;
            m_Commands = commands;
            // Index and started flag are reset before the first command, because FinishedHandler
            // and ProgressLogStatus rely on them.
            m_Index = 0;
            executeCommand(m_Index);
        }

        /// <summary>
        /// Dispatches by exact, case-sensitive name; a name that matches no case starts nothing and
        /// calls no handler.
        /// </summary>
        private void executeCommand(int index)
        {
            String command = m_Commands[index];
            switch (command)
            {
                case "QuittAlarms":
                    QuittAlarms(FinishedHandler);
                    break;
                case "ClearAlarms":
                    new ClearAlarmHistory(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols);
                    // Called right away, because this command completes synchronously.
                    FinishedHandler(null, new CommandEventArg("OK", (int)DriveErrorType.NO_ERROR, null));
                    break;

                case "RamToRom":
                    // Caption and texts are set only if no display is open yet; otherwise the
                    // display keeps its current caption.
                    if (!m_bStarted)
                    {
                        m_captionID = "Text_ProgCaptRamToRom";
                        m_Caption = new MultiLanguageString(m_captionID, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                        m_progressCoreText = new MultiLanguageString("Text_CoreTextRamToRom", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                        ProgressLogStatus(true);
                    }
                    // The command index goes to the operation together with the shared feedback
                    // adapter.
                    new RamToRom(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, m_FeedBackAdapter, index, FinishedHandler, m_Caption, m_progressCoreText);
                    break;

                case "RomToCard":
                    // Each case that opens the display sets m_captionID first, because
                    // DoEndProgress uses it as the message box id.
                    m_captionID = "Text_CoreTextRomToCard";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    m_progressCoreText = new MultiLanguageString("Text_CoreTextRomToCard", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    ProgressLogStatus(true);
                    new Card(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, m_FeedBackAdapter, index, FinishedHandler, m_Caption, m_progressCoreText, Card.CardTransferMode.ROM_TO_CARD);
                    break;

                case "CardToRom":
                    m_captionID = "Text_CardToRom";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    m_progressCoreText = new MultiLanguageString("Text_CoreTextCardToRom", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    ProgressLogStatus(true);
                    new Card(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, m_FeedBackAdapter, index, FinishedHandler, m_Caption, m_progressCoreText, Card.CardTransferMode.CARD_TO_ROM);
                    break;

                case "ResetToFactory":
                    m_captionID = "Text_ProgCaptReset";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    m_progressCoreText = new MultiLanguageString("Text_ProgCaptReset", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    ProgressLogStatus(true);
                    new ResetToFactory(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, m_FeedBackAdapter, index, FinishedHandler, m_Caption, m_progressCoreText);
                    break;

                case "Restart":
                    m_captionID = "Text_ProgCaptRestart";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    m_progressCoreText = new MultiLanguageString("Text_CoreTextRestart", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    ProgressLogStatus(false);
                    // Unlike the operations above, this one gets no command index.
                    new Restart(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, m_FeedBackAdapter, FinishedHandler, m_Caption, m_progressCoreText, "");
                    break;

                case "RemoveCard":
                    m_captionID = "Text_RemoveCard";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    m_progressCoreText = new MultiLanguageString("Text_CoreTextRemoveCard", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    m_detailedProgressText = new MultiLanguageString("Text_DetailedTextRemoveCard", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    ProgressLogStatus(false);

                    new RemoveCard(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, m_FeedBackAdapter, FinishedHandler, m_Caption, m_progressCoreText, m_detailedProgressText);
                    break;

                case "Optimization":
                    m_captionID = "Text_Optimization";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    m_progressCoreText = new MultiLanguageString("Text_CoreTextOptimization", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                    ProgressLogStatus(false);

                    new Optimization(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, m_FeedBackAdapter, FinishedHandler, m_Caption, m_progressCoreText);
                    break;
            }
        }

        /// <summary>
        /// Opens the display only for the first command that asks; later calls do nothing until
        /// FinishedHandler resets m_bStarted.
        /// </summary>
        private void ProgressLogStatus(bool isDotsNeeded)
        {
            if (!m_bStarted)
            {
                if (isDotsNeeded)
                {
                    // The finite range is 100 per command, so a sequence of three commands gets a
                    // maximum of 300. With dots, the core text has "..." appended and the two
                    // flags are true, false.
                    m_FeedBackAdapter.LogStartFiniteProgress(0, true, false, m_Caption, m_progressCoreText + "...", "", 100 * m_Commands.Count);
                }
                else
                {
                    m_FeedBackAdapter.LogStartFiniteProgress(0, false, true, m_Caption, m_progressCoreText, "", 100 * m_Commands.Count);
                }
                // Set after the display is opened, so later commands reuse it.
                m_bStarted = true;
            }
        }

        /// <summary>
        /// Completion callback shared by every command in the sequence.
        /// </summary>
        private void FinishedHandler(object sender, CommandEventArg eventArgs)
        {
            ++m_Index;
            // Only an error code of 255 lets the run go on. Example: with three commands, if the
            // second returns 5, m_Index becomes 2, which is below 3, but the code is not 255, so
            // the run stops and the third command never runs.
            if (m_Index < m_Commands.Count && eventArgs.Errorcode == 255)
            {
                // ok, continue
                executeCommand(m_Index);
            }
            else
            {
                // done
                if (m_bStarted)
                {
                    // Called while m_bStarted is still true; the flag is cleared right after.
                    endProgressDialog(eventArgs);
                    m_bStarted = false;
                }
                // With marshalling, the display may close after the caller has already been told
                // the result.
                if (m_EventHandler != null)
                {
                    m_EventHandler(sender, eventArgs);
                }
            }
        }

        /// <summary>
        /// Delegate to forward handling the progress dialog to the UI thread, if needed.
        /// </summary>
        public delegate void DoendProgressDialogDelegate(CommandEventArg eventArgs);

        /// <summary>
        /// Closes the progress display on the synchronizer's thread when the current thread is not
        /// that thread.
        /// </summary>
        private void endProgressDialog(CommandEventArg eventArgs)
        {
            DoendProgressDialogDelegate d1 = new DoendProgressDialogDelegate(DoEndProgress);
            // If not called on the UI thread, marshal the call to it.
            if (ThreadSynchronizer.InvokeRequired)
            {
                object[] args = { eventArgs };
                // BeginInvoke queues DoEndProgress and returns without waiting for it.
                ThreadSynchronizer.BeginInvoke(d1, args);
            }
            else
            {
                DoEndProgress(eventArgs);
            }
        }

        /// <summary>
        /// Closes the display, then shows an error box for any code below 255.
        /// </summary>
        private void DoEndProgress(CommandEventArg eventArgs)
        {
            // Close current open progress dialog.
            m_FeedBackAdapter.LogEndFiniteProgress(0);

            // A null argument or any code of 255 or above closes the display without a message.
            if (eventArgs != null && eventArgs.Errorcode < 255)
            {
                string errortext = "";
                UInt16 parameterNumber = 0;
                UInt16 arrayIndex = 0;
                if (eventArgs.Symbol != null)
                {
                    parameterNumber = eventArgs.Symbol.ParameterNumber;
                    arrayIndex = eventArgs.Symbol.ArrayIndex;
                }
                // For code -1, no description is looked up and the message is shown with empty
                // error text.
                if (eventArgs.Errorcode != -1)
                {
                    m_Symbols.getSymbolDescriptions().ParametrizationErrorDecriptions.getText((UInt16)eventArgs.Errorcode, parameterNumber, arrayIndex, out errortext);
                }
                // The caption id and caption used here are those of the last command that set
                // them.
                m_FeedBackAdapter.ShowMessagebox("CyvetraV90.Messages", m_captionID, "Text_Error_Function", new string[] { m_Caption, errortext }, Siemens.Automation.CommonServices.DisplayStrategy.MessageBox, false);
            }
        }

        /// <summary>
        /// Working fields for QuittAlarms; they hold the last request built.
        /// </summary>
        private List<Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol> symbols;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol s;
        private string m_captionID;
        /// <summary>
        /// Starts an asynchronous write and returns at once; h, here FinishedHandler, is raised by
        /// the SymbolWriter when it is done.
        /// </summary>
        private void QuittAlarms(EventHandler<CommandEventArg> h)
        {
            symbols = new List<Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol>(1);
            // Builds a symbol from description 3981 of the DOSERVO drive-object type.
            s = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol(
                null,
                true,
                m_Symbols.getSymbolDescriptions()[Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.DOType.DOSERVO][3981],
                2,
                0,
                1);
            // The value 1 is converted to the symbol's own data type before it is written.
            s.CurrentValue = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(s.DataType, 1);
            symbols.Add(s);
            (new SymbolWriter(m_OnlineAccess, m_WorkingContext) { EventHandler = h }).SetAttributesAsync(symbols);
            s.CurrentValue = null;
        }
    }
}
