// Stand-in for the host framework: the undo manager, as the parts see it: raised around an undo.
using System;

namespace Siemens.Automation.CommonServices.Undo
{
    public interface IUndoManager
    {
        event EventHandler Executing;
        event EventHandler Executed;
    }
}
