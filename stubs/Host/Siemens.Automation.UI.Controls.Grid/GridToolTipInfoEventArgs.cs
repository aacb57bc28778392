// Stand-in for the host framework: a grid's request for the tool tip of a cell.
using System;
using Siemens.Automation.Basics.FormattedText.Model;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class GridToolTipInfoEventArgs : EventArgs
    {
        public GridToolTipInfoEventArgs(Cell cell) { Cell = cell; }

        public Cell Cell { get; }
        public string ToolTipText { get; set; }
        public TipInfo FixedFormattedTipInfo { get; set; }
    }
}
