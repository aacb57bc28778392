// Stand-in for the host framework: a click on a link in a tool tip.
using System;

namespace Siemens.Automation.UI.Controls
{
    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkText) { LinkText = linkText; }

        public string LinkText { get; }
        /// <summary>Whether the tool tip hides after the click.</summary>
        public bool Hide { get; set; }
    }
}
