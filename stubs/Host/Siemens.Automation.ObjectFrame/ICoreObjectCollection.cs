// Stand-in for the host framework: a read-only list of core objects.
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame
{
    public interface ICoreObjectCollection : IEnumerable<ICoreObject>, System.IDisposable
    {
        int Count { get; }
        ICoreObject this[int index] { get; }
    }
}
