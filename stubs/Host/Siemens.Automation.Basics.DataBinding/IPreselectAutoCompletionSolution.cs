// Stand-in for the host framework: the solution an auto-completion list preselects.
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPreselectAutoCompletionSolution
    {
        int Index { get; }
        event EventHandler IndexChanged;
    }
}
