// Stand-in for the host framework: a list of core objects.
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    public class CoreObjectCollection : ICoreObjectCollection
    {
        private readonly IList<ICoreObject> m_Items;

        public CoreObjectCollection(IList<ICoreObject> items) { m_Items = items; }

        public int Count => m_Items.Count;
        public ICoreObject this[int index] => m_Items[index];
        public IEnumerator<ICoreObject> GetEnumerator() => m_Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }
}
