// Stand-in for the host framework: the host's group box, a WinForms GroupBox.
using System.Drawing;

namespace Siemens.Automation.UI.Controls
{
    public class GroupBox : System.Windows.Forms.GroupBox
    {
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.TopLeft;
    }
}
