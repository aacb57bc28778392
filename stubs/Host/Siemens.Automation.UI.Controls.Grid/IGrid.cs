// Stand-in for the host framework: a grid (body, header) as the parts access it.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IGrid
    {
        Control BaseControl { get; }
        Grid Body { get; }
        Grid ColumnHeader { get; }
        IViewData GridData { get; set; }
        ColumnCollection Columns { get; }
        Cells Cells { get; }
        Cell ReferenceCell { get; set; }
        SelectionManager SelectionManager { get; }
        ScrollManager ScrollManager { get; }
        ToolTipManager ToolTipManager { get; }
        bool EditCell(string columnIdentifier, object rowIdentifier, EditModes mode);
        void ExpandRow(object rowIdentifier);
        void Rebuild();
    }
}
