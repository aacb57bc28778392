// Stand-in for the host framework: a request to sort a grid by a column.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ColumnSortOrderEventArgs : EventArgs
    {
        public ColumnSortOrderEventArgs(Column sortColumn) { SortColumn = sortColumn; }

        public Column SortColumn { get; }
    }
}
