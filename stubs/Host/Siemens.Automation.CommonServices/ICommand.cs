// Stand-in for the host framework: a command: its id, objects, named arguments, the target that runs it and its result.
using System.Collections;
using Siemens.Automation.Basics;

namespace Siemens.Automation.CommonServices
{
    public interface ICommand
    {
        string CommandID { get; }
        IList CommandObjects { get; set; }
        NameObjectCollection Arguments { get; set; }
        ICommandTarget CommandTarget { get; set; }
        IWorkingContext WorkingContext { get; set; }
        CommandResult CommandResult { get; set; }
    }
}
