// Stand-in for the host framework: the host's panel, a WinForms Panel.

namespace Siemens.Automation.UI.Controls
{
    public class Panel : System.Windows.Forms.Panel
    {
    }
}
