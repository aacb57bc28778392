// Stand-in for the host framework: the rows of a browsable grid: root browsables, their provider, sorter and filter.
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public interface IBrowsingSupport
    {
        IBrowsableCollection RootObjects { get; }
        ViewDataStructure ViewDataStructure { get; }
        IBrowsableProvider BrowsableProvider { get; }
        void SetSorter(IBrowsingSorter sorter);
        void SetFilter(IBrowsingFilter filter);
    }
}
