// Stand-in for the host framework: a grid's tool-tip message about a cell.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ToolTipMessageEventArgs : EventArgs
    {
        public ToolTipMessageEventArgs(Cell cell) { Cell = cell; }

        public Cell Cell { get; }
    }
}
