// Stand-in for the host framework: the browsing support of a browsable grid over given root browsables and their provider.
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public class StandardBrowsingSupport : IBrowsingSupport
    {
        public StandardBrowsingSupport(IBrowsableCollection rootObjects, IBrowsableProvider browsableProvider, ViewDataStructure viewDataStructure)
        {
            RootObjects = rootObjects;
            BrowsableProvider = browsableProvider;
            ViewDataStructure = viewDataStructure;
        }

        public IBrowsableCollection RootObjects { get; }
        public IBrowsableProvider BrowsableProvider { get; }
        public ViewDataStructure ViewDataStructure { get; }

        /// <summary>The provider hands out the children in this sorter's order.</summary>
        public void SetSorter(IBrowsingSorter sorter) => BrowsableProvider.Sorter = sorter;

        /// <summary>The provider hands out the children this filter lets through.</summary>
        public void SetFilter(IBrowsingFilter filter) => BrowsableProvider.Filter = filter;
    }
}
