// Stand-in for the host framework: the data a grid shows: rows by identifier, their hierarchy and the description of each cell.
using System.Collections;

namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IViewData
    {
        int GetRowCount();
        object RowFromIndex(int index);
        int IndexFromRow(object rowIdentifier);
        IAreaData RetrieveAreaData(AreaDescription area);
        T GetService<T>() where T : class;
        bool HasChildRow(object rowIdentifier);
        IList GetAllChildren(object rowIdentifier);
        object GetParent(object rowIdentifier);
        int GetHierarchyLevel(object rowIdentifier);
        bool IsRowExpanded(object rowIdentifier);
        bool IsRowCollapsed(object rowIdentifier);
        int ExpandRow(object rowIdentifier);
        int CollapseRow(object rowIdentifier);
    }
}
