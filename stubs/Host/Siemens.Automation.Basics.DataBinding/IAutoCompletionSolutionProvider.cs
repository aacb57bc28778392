// Stand-in for the host framework: provides the solutions of an auto-completion list for a filter.
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IAutoCompletionSolutionProvider
    {
        int Count { get; }
        bool CanContainIntermediateSolution { get; }
        IAutoCompleteSolution this[int index] { get; }
        void SetFilter(AutoCompletionFilterInfo filterInfo);
        void FreeResources();
        event EventHandler SolutionsAvailable;
    }
}
