// Stand-in for the host framework: the undo manager: each command run through the command processor is one undo unit of journaled writes.
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Undo;

namespace HostStandIn
{
    public class UndoManager : StandInDlc, IUndoManager
    {
        public const string DlcName = "Siemens.Automation.CommonServices.Undo.UndoManager";
        private readonly Stack<Tuple<string, int, int>> m_Units = new Stack<Tuple<string, int, int>>();

        public event EventHandler Executing;
        public event EventHandler Executed;

        private ProjectPersistence Persistence => ((WorkingContext)WorkingContext).Persistence;

        public bool CanUndo => m_Units.Count > 0;

        /// <summary>The description of the unit an undo would roll back.</summary>
        public string NextUndo => CanUndo ? m_Units.Peek().Item1 : null;

        /// <summary>Records the writes between the marks as one unit, if there are any; units recorded within it (nested commands) become part of it.</summary>
        public void Record(string description, int from, int to)
        {
            if (to <= from)
                return;
            while (m_Units.Count > 0 && m_Units.Peek().Item2 >= from)
                m_Units.Pop();
            m_Units.Push(Tuple.Create(description, from, to));
        }

        public void Undo()
        {
            if (!CanUndo)
                throw new InvalidOperationException("Nothing to undo.");
            Executing?.Invoke(this, EventArgs.Empty);
            Tuple<string, int, int> unit = m_Units.Pop();
            Persistence.RollBack(unit.Item2);
            Executed?.Invoke(this, EventArgs.Empty);
        }
    }
}
