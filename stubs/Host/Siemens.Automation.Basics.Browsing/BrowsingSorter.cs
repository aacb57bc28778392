// Stand-in for the host framework: orders browsables by sort orders (property name and direction).
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Browsing
{
    public class BrowsingSorter : IBrowsingSorter
    {
        public BrowsingSorter(params SortOrder[] sortOrders) { SortOrders = sortOrders; }

        public IList<SortOrder> SortOrders { get; }
    }
}
