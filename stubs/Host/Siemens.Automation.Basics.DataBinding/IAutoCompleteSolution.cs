// Stand-in for the host framework: one solution of an auto-completion list: the object and the data shown for it.

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IAutoCompleteSolution
    {
        object Solution { get; }
        IPropertyContainer DisplayData { get; }
        bool IsIntermediate { get; }
    }
}
