// Stand-in for the host framework: a command created by the command processor.
using System.Collections;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace HostStandIn
{
    public class Command : ICommand
    {
        public Command(string commandId, IList commandObjects, NameObjectCollection arguments, IWorkingContext workingContext)
        {
            CommandID = commandId;
            CommandObjects = commandObjects ?? new ArrayList();
            Arguments = arguments ?? new NameObjectCollection();
            WorkingContext = workingContext;
        }

        public string CommandID { get; }
        public IList CommandObjects { get; set; }
        public NameObjectCollection Arguments { get; set; }
        public ICommandTarget CommandTarget { get; set; }
        public IWorkingContext WorkingContext { get; set; }
        public CommandResult CommandResult { get; set; }
        public override string ToString() => CommandID;
    }
}
