// Stand-in for the host framework: a request to sort a grid by a column.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ColumnSortOrderEventArgs : SortEventArgs
    {
        public ColumnSortOrderEventArgs(Column sortColumn) : base(sortColumn) { }
    }
}
