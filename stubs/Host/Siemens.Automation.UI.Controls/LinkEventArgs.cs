// Stand-in for the host framework: the link a link label's click was on.
using System;

namespace Siemens.Automation.UI.Controls
{
    public delegate void LinkEventHandler(object sender, LinkEventArgs e);

    public class LinkEventArgs : EventArgs
    {
        public LinkEventArgs(System.Windows.Forms.LinkLabel.Link link) { Link = link; }

        public System.Windows.Forms.LinkLabel.Link Link { get; }
    }
}
