/*
 * Polls the control-unit attribute CTRL_REMOVE_MODULE_STAT once every 1000 and answers its states
 * until a final one is reached, without using the shared write sequence. The constructor creates
 * the single status symbol, hooks ReadEvent to its value changes and starts polling at once, so
 * the action is running as soon as it is constructed. Each change first reports progress; a false
 * return from the adapter ends the action as ABORT. Status 1 is answered by writing 2, status 0
 * ends with "FALSE" and status 3 with "OK", while 2, 100 and every other value leave polling
 * running. finish unhooks the handlers and stops polling, then passes the message and code to the
 * callback.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    class RemoveCard : IDisposable
    {
        protected OnlineAccess m_OnlineAccess;
        protected ISymbolReader m_Reader;
        protected int m_step;
        protected string m_Text;
        protected string m_progressCoreText;
        /// <summary>
        /// Passed as the detail text of each progress report.
        /// </summary>
        protected string m_detailedProgressText;
        protected IWorkingContext m_WorkingContext;
        protected ISymbols m_Symbols;
        protected FeedbackAdapter m_feedBackAdapter;
        protected List<Symbol> m_SymbolsToRead;
        protected Symbol m_Symbol;
        protected int m_ErrorCode;
        protected EventHandler<CommandEventArg> m_Callback;
        private SymbolWriter m_Writer;

        internal RemoveCard(OnlineAccess onlineAccess, ISymbolReader reader,
            IWorkingContext workingContext, ISymbols symbols, FeedbackAdapter feedBackAdapter,
            EventHandler<CommandEventArg> h, String text, String progressCoreText, String detailedProgressText)
        {
            m_OnlineAccess = onlineAccess;
            m_Reader = reader;
            m_WorkingContext = workingContext;
            m_Symbols = symbols;
            m_feedBackAdapter = feedBackAdapter;
            m_step = 0;
            m_Text = text;
            m_progressCoreText = progressCoreText;
            m_detailedProgressText = detailedProgressText;
            m_Callback = h;

            m_SymbolsToRead = new List<Symbol>(1);
            // The only symbol both polled and written.
            m_Symbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_REMOVE_MODULE_STAT], 1, 0, 1);
            m_SymbolsToRead.Add(m_Symbol);
            m_Symbol.ValueChangedEvent += ReadEvent;
            m_Reader.readCyclic(m_SymbolsToRead, 1000); // read symbols status cyclically
            // A lost connection ends the action with "Error" and code -1.
            m_Reader.ConnectionAbortedHander += ConnectionAborted;
        }

        void ReadEvent(object sender, EventArgs eventArgs)
        {
            // Progress is always reported as 0 here; the adapter's boolean result is used only to
            // detect an abort.
            if (!m_feedBackAdapter.LogContinueFiniteProgress(0, m_Text, m_progressCoreText, m_detailedProgressText, 0))
            {
                // The abort is reported with NO_ERROR, so the callback tells it apart from other
                // outcomes only by the "ABORT" message.
                finish(null, new CommandEventArg("ABORT", (int)DriveErrorType.NO_ERROR, m_Symbol));
                return;
            }

            // The status is evaluated only when the progress report did not end with an abort.
            if (m_Symbol.CurrentValue != null)
            {
                if ((UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_Symbol.CurrentValue) == 0) // module not recognized
                {
                    finish(null, new CommandEventArg("FALSE", (int)DriveErrorType.NO_ERROR, m_Symbol));
                }
                if ((UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_Symbol.CurrentValue) == 1)
                {
                    // Value 2 is placed in CurrentValue before the symbol goes to the writer, as
                    // the other actions do with the values they write; polling goes on and waits
                    // for the device's next status.
                    m_Symbol.CurrentValue = Symbol.ConvertTo(m_Symbol.DataType, 2);
                    //Remove the module
                    m_Writer = new SymbolWriter(m_OnlineAccess, m_WorkingContext);
                    Siemens.Welrator.HwConfiguration.Diagnostic.Online.OnlineAccessResult result = m_Writer.SetAttributeAsync(m_Symbol);
                    if (result.ErrorCode != 0)
                    {
                        // A write refused at once ends with an empty message and the returned
                        // code.
                        finish(null, new CommandEventArg("", result.ErrorCode, m_Symbol));
                    }
                }
                else if ((UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_Symbol.CurrentValue) != 2)  //module has been recognized
                {
                    if ((UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_Symbol.CurrentValue) == 100)  //canceled by user
                    {
                        return;
                    }
                    else if ((UInt16)Symbol.ConvertTo(DriveSpecificType.WORD, m_Symbol.CurrentValue) == 3)
                    {
                        // Status 3 is the only one that ends the action with "OK".
                        finish(null, new CommandEventArg("OK", (int)DriveErrorType.NO_ERROR, m_Symbol));
                    }
                }
            }
        }

        void ConnectionAborted(object sender, EventArgs e)
        {
            finish(null, new CommandEventArg("Error", -1, null));
        }


        /// <summary>
        /// The callback always receives a null sender from this class.
        /// </summary>
        void finish(object sender, CommandEventArg eventArgs)
        {
            foreach (Symbol symbol in m_SymbolsToRead)
            {
                symbol.ValueChangedEvent -= this.ReadEvent;
            }

            m_Reader.EndReadCyclic(m_SymbolsToRead);
            m_Reader.ConnectionAbortedHander -= this.ConnectionAborted;
            if (m_Callback != null)
            {
                m_Callback(sender, eventArgs);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The writer exists only if status 1 has been seen, so it may still be null here.
            if (disposing && m_Writer != null)
            {
                m_Writer.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
