/*
 * Event arguments for the outcome of an online command on a Symbol. They carry either a message
 * with an explicit access result, or a CmdStatus whose access result is read from the symbol.
 */
using System;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
    class CommandEventArg : EventArgs
    {
        string m_Message;
        int m_AccessResult = 0;
        Symbol m_Symbol;
        internal bool LinkToAlarms { get; set; }

        CmdStatus m_CmdStatus;

        internal int AccessResult
        {
            get { return m_AccessResult; }
        }

        internal Symbol Symbol
        {
            get { return m_Symbol; }
        }

        internal CmdStatus CmdStatus
        {
            get { return m_CmdStatus; }
        }

        internal CommandEventArg(string message, int accessResult, Symbol symbol)
        {
            m_Message = message;
            m_AccessResult = accessResult;
            m_Symbol = symbol;
            // Both constructors start LinkToAlarms as false, so callers switch it on through the
            // setter afterwards.
            LinkToAlarms = false;
        }

        internal CommandEventArg(CmdStatus cmdStatus, Symbol symbol)
        {
            m_CmdStatus = cmdStatus;
            // A null symbol gives an access result of 0; in this form the message is left null,
            // while the other constructor leaves CmdStatus at its default.
            if (symbol != null)
            {
                m_AccessResult = symbol.LastAccessResult;
            }
            else
            {
                m_AccessResult = 0;
            }
            m_Symbol = symbol;
            LinkToAlarms = false;
        }
    }
}
