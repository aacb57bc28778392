// Stand-in for the host framework: the expand and collapse events of a grid's view data.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IRowHierarchyStateChangeEvents
    {
        event EventHandler<RowHierarchyStateChangeEventArgs> Expanded;
        event EventHandler<RowHierarchyStateChangeEventArgs> Collapsed;
    }
}
