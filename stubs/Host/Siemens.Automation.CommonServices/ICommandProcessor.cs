// Stand-in for the host framework: creates commands and runs each through the command target responsible for it.
using System.Collections;
using Siemens.Automation.Basics;

namespace Siemens.Automation.CommonServices
{
    public interface ICommandProcessor
    {
        ICommand CreateCommand(string commandId);
        ICommand CreateCommand(string commandId, IList commandObjects);
        ICommand CreateCommand(string commandId, IList commandObjects, NameObjectCollection arguments);
        ICommand Execute(ICommand command);
    }
}
