/*
 * Runs a named list of drive commands one after another, starting each one only after the previous
 * one reports success through its finished event. ExecuteSequence stores the caller's callback,
 * creates a fresh feedback adapter, resets the index and starts the first command. ExecuteCommand
 * turns the name into an action with localized caption and core text and starts it.
 * FinishedHandler advances the index and either starts the next command or logs or shows the
 * outcome and then hands the last event to the callback. The index, caption, caption ID and
 * callback are shared instance state, so a second sequence started before the first ends would
 * overwrite them.
 */
using System.Collections.Generic;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Automation.Basics;
using System;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Helper;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
    /// <summary>
    /// This class handles execution of the commands and errors that occur during that execution.
    /// </summary>
    internal class Commands
    {
        /// <summary>
        /// Access result codes for which an ERROR outcome shows no message box; it starts empty, so
        /// every error is shown until callers add codes.
        /// </summary>
        public List<int> AccessResultFilter { get; set; }

        private OnlineAccess m_OnlineAccess;
        private ISymbolReader m_Reader;
        private ISymbolWriter m_Writer;
        private IWorkingContext m_WorkingContext;
        private ISymbols m_Symbols;
        private EventHandler<CommandEventArg> m_EventHandler;
        private FeedbackAdapter m_FeedBackAdapter;
        private IList<string> m_Commands;
        /// <summary>
        /// Position of the running command in m_Commands; FinishedHandler increments it before it
        /// decides whether another command follows.
        /// </summary>
        private int m_Index;
        /// <summary>
        /// Caption, core text and caption ID are overwritten by every ExecuteCommand call, so the
        /// messages in FinishedHandler always name the most recently started command.
        /// </summary>
        private string m_Caption;
        private string m_CoreText;
        private string m_captionID;
        private ICoreObject m_CoreObject;

        /// <summary>
        /// Constructor: A command object needs a symbol reader and writer and a working context.
        /// </summary>
        /// <param name="reader">SymbolReader object.</param>
        /// <param name="writer">SymbolWriter object.</param>
        /// <param name="workingContext">The working context in which this command occurs.</param>
        internal Commands(OnlineAccess onlineAccess, ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase configBase)
        {
            m_OnlineAccess = onlineAccess;
            // Only the core object is kept from configBase; its name is put in front of the logged
            // and displayed end messages.
            m_CoreObject = configBase.CoreObject;
            m_Reader = reader;
            m_Writer = writer;
            m_WorkingContext = workingContext;
            m_Symbols = symbols;
            AccessResultFilter = new List<int>();
        }

        /// <summary>
        /// This method executes all commands in the sequence on calling the ExecuteCommand
        /// method the first time. After one has finished successfully the execution of the 
        /// next command starts. If an error occurs or the sequence finished the given 
        /// callback is notified.
        /// </summary>
        /// <param name="commands">Command sequence</param>
        /// <param name="callbackHandler">The callback the command sequence notifies when it finishes.</param>
        internal void ExecuteSequence(IList<string> commands, EventHandler<CommandEventArg> callbackHandler)
        {
            m_EventHandler = callbackHandler;
            // A new adapter per sequence is used for the end log entry and the message boxes
            // raised in FinishedHandler.
            m_FeedBackAdapter = new FeedbackAdapter(m_WorkingContext);
            m_Commands = commands;
            m_Index = 0;
            // The list must hold at least one name, because the first entry is read without a
            // check.
            ExecuteCommand(m_Commands[m_Index]);
        }

        /// <summary>
        /// This method creates a command and executes it.
        /// </summary>
        /// <param name="command">Commandname</param>
        private void ExecuteCommand(string command)
        {
            // Stays null for Restart and for unknown names, so the block after the switch starts
            // nothing for them.
            Functions.LongTimeAction action = null;
            switch (command)
            {
                // The four hidden maintenance actions use the same resource ID for both caption
                // and core text.
                case "QuittAlarms":
                    m_captionID = "Text_QuitErrors";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    action = new FaultAcknowledge(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText) { Hidden = true };
                    break;

                case "ResetDrive":
                    m_captionID = "Text_ResetDrive";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    action = new DriveReset(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText) { Hidden = true };
                    break;

                case "ClearWarnings":
                    m_captionID = "Text_ClearWarningBuffer";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    action = new ClearWarningHistory(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText) { Hidden = true };
                    break;

                case "ClearAlarms":
                    m_captionID = "Text_ClearFaultBuffer";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    action = new ClearAlarmHistory(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText) { Hidden = true };
                    break;

                // From here on a separate core text resource is used, except for ResetToFactory,
                // which reuses its caption ID.
                case "RamToRom":
                    m_captionID = "Text_ProgCaptRamToRom";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString("Text_CoreTextRamToRom", typeof(GaNResources)).ToString();
                    action = new RamToRom(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText);
                    break;

                case "ResetToFactory":
                    m_captionID = "Text_ProgCaptReset";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString("Text_ProgCaptReset", typeof(GaNResources)).ToString();
                    action = new ResetToFactory(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText);
                    break;

                case "Restart":
                    m_captionID = "Text_ProgCaptRestart";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString("Text_CoreTextRestart", typeof(GaNResources)).ToString();
                    // Restart is not built as a LongTimeAction: FinishedHandler is passed to its
                    // constructor instead of being subscribed, and the instance is not stored, so
                    // the sequence continues only through that handler.
                    new Restart(m_OnlineAccess, m_Reader, m_WorkingContext, m_Symbols, 100, new EventHandler<CommandEventArg>(FinishedHandler), m_Caption, m_CoreText);
                    break;

                case "CalcControlSettings":
                    m_captionID = "Text_CalcControlSettings";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString("Text_CoreCalcControlSettings", typeof(GaNResources)).ToString();
                    action = new CalcControlSettings(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText);
                    break;

                case "SafetyCopyParams":
                    m_captionID = "Text_SafetyCopyParams";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString("Text_CoreSafetyCopyParams", typeof(GaNResources)).ToString();
                    action = new SafetyCopyParams(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText);
                    break;

                case "SafetyReinitParams":
                    m_captionID = "Text_SafetyReinitParams";
                    m_Caption = new MultiLanguageString(m_captionID, typeof(GaNResources)).ToString();
                    m_CoreText = new MultiLanguageString("Text_CoreSafetyReinitParams", typeof(GaNResources)).ToString();
                    action = new SafetyReinitParams(m_Reader, m_Writer, m_WorkingContext, m_Symbols, m_Caption, m_CoreText);
                    break;

                default:
                    break;
            }
            if (action != null)
            {
                // Subscribing before Execute ensures that an action finishing during Execute still
                // reaches FinishedHandler.
                action.ActionFinished += new EventHandler<CommandEventArg>(FinishedHandler);
                action.Execute();
            }
        }

        /// <summary>
        /// This methods is the callback action to an executed command.
        /// </summary>
        private void FinishedHandler(object sender, CommandEventArg eventArgs)
        {
            // With three commands, the first success raises the index to 1, and since 1 < 3 the
            // second command starts; after the third, the index is 3 and control falls through to
            // the reporting below.
            m_Index++;
            if (m_Index < m_Commands.Count && eventArgs.CmdStatus == CmdStatus.SUCCESS)
            {
                ExecuteCommand(m_Commands[m_Index]);
                // Returning here means intermediate successes are neither logged nor passed to the
                // caller's callback.
                return;
            }
            else
            {

                // Reached when a command did not succeed or the last command has finished, so only
                // that final event is logged or shown.
                switch (eventArgs.CmdStatus)
                {
                    case CmdStatus.FAILED:
                        // The symbol's current value, or an empty string when it is null, becomes
                        // the second placeholder in the error message; eventArgs.Symbol itself is
                        // read without a null check.
                        string value = string.Empty;
                        if (eventArgs.Symbol.CurrentValue != null)
                        {
                            value = eventArgs.Symbol.CurrentValue.ToString();
                        }
                        // The end log entry for a failure carries the error text that the
                        // parameter error descriptions give for the access result.
                        m_FeedBackAdapter.LogFunctionEndMessage(m_Caption, m_CoreObject.GetName(), m_Symbols.GetSymbolDescriptions().ParamErrorDecriptions.getErrorText(eventArgs.AccessResult));
                        // Answering yes sets LinkToAlarms on the same event arguments that are
                        // passed to the callback below, so the caller can act on that choice.
                        if (m_FeedBackAdapter.ShowMessagebox("GaNDrive.Messages", m_captionID, "Text_Error_Function", new string[] { m_Caption, value }, Siemens.Automation.CommonServices.DisplayStrategy.ONLINEDIAGNOSIS_COUNTING, false) == "Common.YES")
                        {
                            eventArgs.LinkToAlarms = true;
                        }
                        break;
                    case CmdStatus.SUCCESS:
                        m_FeedBackAdapter.LogFunctionEndMessage(m_Caption, m_CoreObject.GetName(), string.Empty);
                        break;
                    case CmdStatus.ERROR:
                        // A filtered access result suppresses only the box; the callback below
                        // still receives the ERROR event.
                        if (!AccessResultFilter.Contains(eventArgs.AccessResult))
                        {
                            MessageBox.Show(
                                new MessageBoxArguments
                                {
                                    CoreText = m_CoreObject.GetName() + " " + m_Caption + (new MultiLanguageString("Text_NotExecuted", typeof(GaNResources))).ToString(),
                                    MessageBoxCaption = m_CoreObject.GetName() + " " + m_Caption,
                                    MessageText = m_Symbols.GetSymbolDescriptions().ParamErrorDecriptions.getErrorText(eventArgs.AccessResult),
                                    MessageBoxButtons = MessageBoxButtons.OKOnly,
                                    MessageBoxDefaultButton = PEMessageBoxDefaultButton.Button1,
                                    MessageBoxIcon = MessageBoxIcon.Tip
                                });
                        }
                        break;
                    // Any other status is reported as cancelled by the user, with no end log
                    // entry.
                    default:
                        m_FeedBackAdapter.ShowMessagebox("GaNDrive.Messages", m_captionID, "Text_CanceledByUser_Function", new string[] { m_Caption }, Siemens.Automation.CommonServices.DisplayStrategy.ONLINEDIAGNOSIS_DETAILS, false);
                        break;
                }

            }

            // The callback gets the original sender and arguments, including any LinkToAlarms flag
            // set above, once per sequence, whether it ended in success or not.
            if (m_EventHandler != null)
            {
                m_EventHandler(sender, eventArgs);
            }
        }
    }
}
