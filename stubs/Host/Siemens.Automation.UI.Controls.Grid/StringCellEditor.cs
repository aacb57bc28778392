// Stand-in for the host framework: edits a grid cell's value as text.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class StringCellEditor : CellEditor
    {
    }
}
