// Stand-in for the host framework: an item of a tool bar.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public interface IBarItem
    {
        ToolStripItem ToolStripItem { get; }
    }
}
