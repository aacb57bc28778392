// Stand-in for the host framework: a list of browsables.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.Basics.Browsing
{
    public class BrowsableCollection : IBrowsableCollection
    {
        private readonly List<IBrowsable> m_Items = new List<IBrowsable>();

        public BrowsableCollection() { }
        public BrowsableCollection(IEnumerable browsables) { m_Items.AddRange(browsables.Cast<IBrowsable>()); }
        public BrowsableCollection(IEnumerable browsables, BrowsableCollectionBehavior behavior) : this(browsables) { Behavior = behavior; }

        public BrowsableCollectionBehavior Behavior { get; }
        public int Count => m_Items.Count;
        public IBrowsable this[int index] => m_Items[index];

        public void Add(IBrowsable browsable) => m_Items.Add(browsable);
        public IEnumerator<IBrowsable> GetEnumerator() => m_Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
