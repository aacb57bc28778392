// Stand-in for the host framework: the host's user control, a WinForms UserControl with the host theme.
using Siemens.Automation.UI.Theming;

namespace Siemens.Automation.UI.Controls
{
    public class UserControl : System.Windows.Forms.UserControl
    {
        public Theme Theme { get; set; } = ThemeManager.Instance.GetTheme();
    }
}
