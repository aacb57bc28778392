// Stand-in for the host framework: the browsables of a collection that pass a browsing filter (all while no filter is set).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.Basics.Browsing
{
    public class FilteringBrowsableCollection : IBrowsableCollection
    {
        private readonly IBrowsableCollection m_Source;

        public FilteringBrowsableCollection(IBrowsableCollection source, BrowsableCollectionBehavior behavior)
        {
            m_Source = source;
            Behavior = behavior;
        }

        public BrowsableCollectionBehavior Behavior { get; }
        public IBrowsingFilter Filter { get; set; }

        private IEnumerable<IBrowsable> Passing =>
            Filter is GenericFilter filter ? m_Source.Where(filter.Matches) : m_Source;

        public int Count => Passing.Count();
        public IBrowsable this[int index] => Passing.ElementAt(index);
        public IEnumerator<IBrowsable> GetEnumerator() => Passing.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
