// Stand-in for the host framework: the host's list.
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Collections.Generic
{
    public class PEList<T> : List<T>
    {
        public PEList() { }
        public PEList(int capacity) : base(capacity) { }
        public PEList(IEnumerable<T> items) : base(items) { }
    }
}
