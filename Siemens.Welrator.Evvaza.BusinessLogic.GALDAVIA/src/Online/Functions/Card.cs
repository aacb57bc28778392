using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    /// <summary>
    /// Transfers the parameters between the drive's permanent memory and its memory card: writes
    /// the transfer mode to the card transfer parameter of the control unit and follows the
    /// memory status until the drive is done, as <see cref="RamToRom"/> does for saving.
    /// </summary>
    class Card : LongTimeAction
    {
        /// <summary>Direction of the transfer; the value is what the card transfer parameter is set to.</summary>
        internal enum CardTransferMode
        {
            ROM_TO_CARD = 1,
            CARD_TO_ROM = 2
        }

        private readonly CardTransferMode m_Mode;

        internal Card(OnlineAccess onlineAccess, ISymbolReader reader,
            IWorkingContext workingContext, ISymbols symbols, FeedbackAdapter feedBackAdapter, int step,
            EventHandler<CommandEventArg> h, string text, string progressCoreText, CardTransferMode mode)
            : base(onlineAccess, reader, workingContext, symbols, feedBackAdapter, step, h, text, progressCoreText)
        {
            m_Mode = mode;
            init();
            start();
        }

        protected sealed override void init()
        {
            m_ProgressSymbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_PP_SD_SAVE_STAT], 1, 0, 2);
            m_CurrentSymbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_CARD_TRANSFER], 1, 0, 1);
            m_SymbolsToRead.Add(m_ProgressSymbol);
            m_SymbolsToRead.Add(m_CurrentSymbol);
            m_CurrentSymbol.CurrentValue = Symbol.ConvertTo(m_CurrentSymbol.DataType, (int)m_Mode);
            m_SymbolsToWrite.Add(m_CurrentSymbol);
        }
    }
}
