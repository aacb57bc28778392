/*
 * Starts the control-unit process behind CTRL_FACTORY_PARA through the shared write-then-poll
 * sequence: it writes 30 to CTRL_START_FACTORY and then 1 to CTRL_FACTORY_PARA. The second write
 * is sent only after the first reports no error. Progress comes from CTRL_PP_SD_FACTORY_STAT.
 * Success needs that progress to reach 0 and CTRL_FACTORY_PARA to read back as a value other than
 * 1.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    class ResetToFactory : LongTimeAction
    {
        /// <summary>
        /// Written first but never polled, so its value does not affect the outcome.
        /// </summary>
        private Symbol m_SymbolFilter;

        internal ResetToFactory(OnlineAccess onlineAccess, ISymbolReader reader,
                 IWorkingContext workingContext, ISymbols symbols, FeedbackAdapter feedBackAdapter,
            int step, EventHandler<CommandEventArg> h, String text, String progressCoreText)
                : base(onlineAccess, reader, workingContext, symbols, feedBackAdapter, step, h, text, progressCoreText)
        {
            init();
            start();
        }

        protected sealed override void init()
        {
            m_ProgressSymbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_PP_SD_FACTORY_STAT], 1, 0, 2);
            m_CurrentSymbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_FACTORY_PARA], 1, 0, 1);
            m_SymbolFilter = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_START_FACTORY], 1, 0, 1);
            // Replaces the list created by the base constructor; start hooks and polls this one,
            // which grows past its initial capacity to hold both symbols.
            m_SymbolsToRead = new List<Symbol>(1);
            m_SymbolsToRead.Add(m_ProgressSymbol);
            m_SymbolsToRead.Add(m_CurrentSymbol);
            m_CurrentSymbol.CurrentValue = Symbol.ConvertTo(m_CurrentSymbol.DataType, 1);
            m_SymbolFilter.CurrentValue = Symbol.ConvertTo(m_SymbolFilter.DataType, 30);
            // The order of the additions sets the write order.
            m_SymbolsToWrite.Add(m_SymbolFilter);
            m_SymbolsToWrite.Add(m_CurrentSymbol);
        }
    }
}
