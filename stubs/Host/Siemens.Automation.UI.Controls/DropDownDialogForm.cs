// Stand-in for the host framework: a borderless form dropped down under a control.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class DropDownDialogForm : Form
    {
        public DropDownDialogForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }
    }
}
