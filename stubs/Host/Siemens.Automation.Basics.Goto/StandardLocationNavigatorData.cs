// Stand-in for the host framework: where a navigator leads: a command with its objects and arguments.
using System.Collections;

namespace Siemens.Automation.Basics.Goto
{
    public class StandardLocationNavigatorData
    {
        public string CommandId { get; set; }
        public IList CommandObjects { get; set; }
        public NameObjectCollection CommandArguments { get; set; }
    }
}
