// Stand-in for the host framework: makes tool bar items.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public interface IBarItemBuilder
    {
        IBarItem CreateControlWrapper(Control control);
    }
}
