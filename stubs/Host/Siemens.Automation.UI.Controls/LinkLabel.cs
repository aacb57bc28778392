// Stand-in for the host framework: the host's link label, a WinForms LinkLabel that reports a clicked link with LinkEventArgs.
namespace Siemens.Automation.UI.Controls
{
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
        public new event LinkEventHandler LinkClicked;
        public LabelStyle Style { get; set; }

        protected override void OnLinkClicked(System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            LinkClicked?.Invoke(this, new LinkEventArgs(e.Link));
        }
    }
}
