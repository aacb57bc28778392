// Stand-in for the host framework: named arguments, in the order they were added.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.Basics
{
    public class NameObjectCollection : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> m_Items;

        public NameObjectCollection() : this(0) { }
        public NameObjectCollection(int capacity) { m_Items = new List<KeyValuePair<string, object>>(capacity); }

        public int Count => m_Items.Count;
        public string[] AllKeys => m_Items.Select(i => i.Key).ToArray();

        public void Add(string name, object value) => m_Items.Add(new KeyValuePair<string, object>(name, value));

        /// <summary>The first value added under the name, or null; setting replaces it or adds one.</summary>
        public object this[string name]
        {
            get => m_Items.FirstOrDefault(i => i.Key == name).Value;
            set
            {
                int index = m_Items.FindIndex(i => i.Key == name);
                if (index < 0)
                    Add(name, value);
                else
                    m_Items[index] = new KeyValuePair<string, object>(name, value);
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => m_Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
