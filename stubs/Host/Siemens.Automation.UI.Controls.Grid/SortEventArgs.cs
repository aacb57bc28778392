// Stand-in for the host framework: a request to sort a grid by one of its columns.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class SortEventArgs : EventArgs
    {
        public SortEventArgs(Column sortColumn) { SortColumn = sortColumn; }

        public Column SortColumn { get; }
    }
}
