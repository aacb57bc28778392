// Stand-in for the host framework: tells of a grid row that was expanded or collapsed.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class RowHierarchyStateChangeEventArgs : EventArgs
    {
        public RowHierarchyStateChangeEventArgs(object rowIdentifier) { RowIdentifier = rowIdentifier; }

        public object RowIdentifier { get; }
    }
}
