// Stand-in for the host framework: a tool bar's items and the builder of its items.
using System.Collections.Generic;

namespace Siemens.Automation.UI.Controls
{
    public interface IBar
    {
        IBarItemBuilder BarItemBuilder { get; }
        IList<IBarItem> Items { get; }
        void Add(IBarItem item);
    }
}
