// Stand-in for the host framework: records undoable changes; raised around an undo or redo.
using System;

namespace Siemens.Automation.CommonServices.Undo
{
    public interface IUndoManager
    {
        event EventHandler Executing;
        event EventHandler Executed;
        bool CanUndo { get; }
        void Undo();
    }
}
