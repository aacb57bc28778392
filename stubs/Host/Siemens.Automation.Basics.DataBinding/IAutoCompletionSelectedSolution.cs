// Stand-in for the host framework: takes the solution the user picked from an auto-completion list.

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IAutoCompletionSelectedSolution
    {
        void SetSolution(object value);
    }
}
