// Stand-in for the host framework: named arguments, in the order they were added.
using System.Collections.Specialized;

namespace Siemens.Automation.Basics
{
    public class NameObjectCollection : NameObjectCollectionBase
    {
        public NameObjectCollection() : base(System.StringComparer.Ordinal) { }
        public NameObjectCollection(int capacity) : base(capacity, System.StringComparer.Ordinal) { }

        public void Add(string name, object value) => BaseAdd(name, value);
        public void Remove(string name) => BaseRemove(name);
        public void Clear() => BaseClear();
        public bool Contains(string name) => BaseGet(name) != null || System.Array.IndexOf(BaseGetAllKeys(), name) >= 0;
        public string[] AllKeys => BaseGetAllKeys();

        public object this[string name] { get => BaseGet(name); set => BaseSet(name, value); }
        public object this[int index] { get => BaseGet(index); set => BaseSet(index, value); }

        /// <summary>Enumerates the entries as name and value pairs (KeyValuePair of string and object).</summary>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return new System.Collections.Generic.KeyValuePair<string, object>(BaseGetKey(i), BaseGet(i));
        }
    }
}
