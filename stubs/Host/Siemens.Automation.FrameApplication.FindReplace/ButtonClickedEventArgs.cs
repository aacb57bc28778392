// Stand-in for the host framework: tells which button of the find-and-replace task card was clicked.
using System;

namespace Siemens.Automation.FrameApplication.FindReplace
{
    public class ButtonClickedEventArgs : EventArgs
    {
        public ButtonClickedEventArgs(Actions action) { Action = action; }

        public Actions Action { get; }
    }
}
