// Stand-in for the host framework: the host's picture box, a WinForms PictureBox with a tool-tip support.

namespace Siemens.Automation.UI.Controls
{
    public class PictureBox : System.Windows.Forms.PictureBox
    {
        public object ControlToolTipSupport { get; set; }
    }
}
