// Stand-in for the host framework: a grid's request for the tool tip of a cell.
using Siemens.Automation.Basics.FormattedText.Model;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class GridToolTipInfoEventArgs : ToolTipMessageEventArgs
    {
        public GridToolTipInfoEventArgs(Cell cell) : base(cell) { }

        public string ToolTipText { get; set; }
        public TipInfo FixedFormattedTipInfo { get; set; }
    }
}
