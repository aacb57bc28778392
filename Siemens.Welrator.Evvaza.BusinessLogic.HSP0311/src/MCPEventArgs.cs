/*
 * Event arguments that carry one MCPState value. The constructor stores it, and handlers can read
 * it only through the read-only State property, so they cannot change it.
 */
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311
{
    namespace BusinessLogic.HSP0311.Online
    {
        public class MCPEventArgs : EventArgs
        {
            private MCPState m_state;

            public MCPState State
            {
                get { return m_state; }
            }

            public MCPEventArgs(MCPState state)
            {
                m_state = state;
            }

        }

    }
}
