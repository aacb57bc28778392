/*
 * Writes 1 to the control-unit attribute CTRL_SAVE_P_DATA through the shared write-then-poll
 * sequence, with CTRL_PP_SD_SAVE_STAT as the progress source. Its constructor first waits in init
 * until the application status clears bit 1, and only then starts the write.
 */
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Automation.Basics;
using System;
using System.Threading;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    class RamToRom : LongTimeAction
    {
        internal RamToRom(OnlineAccess onlineAccess, ISymbolReader reader,
            IWorkingContext workingContext, ISymbols symbols, FeedbackAdapter feedBackAdapter, int step,
            EventHandler<CommandEventArg> h, string text, string progressCoreText)
            : base(onlineAccess, reader, workingContext, symbols, feedBackAdapter, step, h, text, progressCoreText)
        {
            init();
            start();
        }

        protected sealed override void init()
        {
            //read the current state.
            Symbol stat1State = m_Symbols.getSymbol((ushort)DOType.DOAPPLICATION, (ushort)AppAttrib.APP_STAT1);
            m_Reader.readSync(stat1State);
            // After the first read, the loop sleeps one second and reads again at least once; it
            // has no count limit, so construction blocks as long as bit 1 stays set.
            do
            {
                Thread.Sleep(1000);
                m_Reader.readSync(stat1State);
            } while (SymbolDescription.getBit(stat1State.CurrentValue, 1));  //Process not finished
            m_ProgressSymbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_PP_SD_SAVE_STAT], 1, 0, 2);
            m_CurrentSymbol = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][(uint)DoControlAttrib.CTRL_SAVE_P_DATA], 1, 0, 1);
            m_SymbolsToRead.Add(m_ProgressSymbol);
            m_SymbolsToRead.Add(m_CurrentSymbol);
            // Because 1 is stored before start takes its snapshot, success requires
            // CTRL_SAVE_P_DATA to read back as a WORD value other than 1.
            m_CurrentSymbol.CurrentValue = Symbol.ConvertTo(m_CurrentSymbol.DataType, 1);
            m_SymbolsToWrite.Add(m_CurrentSymbol);
        }
    }
}
