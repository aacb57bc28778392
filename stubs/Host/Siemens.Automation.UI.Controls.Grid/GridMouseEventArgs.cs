// Stand-in for the host framework: a mouse press on a grid cell.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class GridMouseEventArgs : MouseEventArgs
    {
        public GridMouseEventArgs(MouseEventArgs e, string columnIdentifier, object rowIdentifier)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            ColumnIdentifier = columnIdentifier;
            RowIdentifier = rowIdentifier;
        }

        public string ColumnIdentifier { get; }
        public object RowIdentifier { get; }
    }
}
