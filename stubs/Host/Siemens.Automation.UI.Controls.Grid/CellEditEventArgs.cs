// Stand-in for the host framework: how an edit of a cell starts: by a key, a mouse click, or neither (a command).
using System;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(KeyEventArgs keyEventArgs, MouseEventArgs mouseEventArgs)
        {
            KeyEventArgs = keyEventArgs;
            MouseEventArgs = mouseEventArgs;
        }

        public KeyEventArgs KeyEventArgs { get; }
        public MouseEventArgs MouseEventArgs { get; }
    }
}
