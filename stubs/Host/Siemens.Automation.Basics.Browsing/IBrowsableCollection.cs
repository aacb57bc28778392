// Stand-in for the host framework: a list of browsables.
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Browsing
{
    public interface IBrowsableCollection : IEnumerable<IBrowsable>
    {
        int Count { get; }
        IBrowsable this[int index] { get; }
    }
}
