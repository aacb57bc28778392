// Stand-in for the host framework: a small status icon with an optional link text, shown as a WinForms label with an image.
namespace Siemens.Automation.UI.Controls
{
    public class StatusIconControl : System.Windows.Forms.Label
    {
        public StatusIconControl()
        {
            ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            AutoSize = false;
        }
    }
}
