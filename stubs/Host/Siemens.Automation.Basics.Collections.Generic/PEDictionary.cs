// Stand-in for the host framework: the host's dictionary (a read-only view of it is handed on as is).
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Collections.Generic
{
    public class PEDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public PEDictionary() { }
        public PEDictionary(int capacity) : base(capacity) { }
    }
}
