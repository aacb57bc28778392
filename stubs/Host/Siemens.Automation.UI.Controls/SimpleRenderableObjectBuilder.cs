// Stand-in for the host framework: builds tool bars and their items (an item wrapping a control is a tool strip control host).
using System.Collections.Generic;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class SimpleRenderableObjectBuilder : IBarItemBuilder, System.IDisposable
    {
        public void Dispose() { }

        public IBar CreateToolBar(object owner) => new Bar(this);

        public IBarItem CreateControlWrapper(Control control) => new BarItem(new ToolStripControlHost(control));

        private sealed class Bar : IBar
        {
            public Bar(IBarItemBuilder builder) { BarItemBuilder = builder; }
            public IBarItemBuilder BarItemBuilder { get; }
            public IList<IBarItem> Items { get; } = new List<IBarItem>();
            public void Add(IBarItem item) => Items.Add(item);
        }

        private sealed class BarItem : IBarItem
        {
            public BarItem(ToolStripItem item) { ToolStripItem = item; }
            public ToolStripItem ToolStripItem { get; }
        }
    }
}
