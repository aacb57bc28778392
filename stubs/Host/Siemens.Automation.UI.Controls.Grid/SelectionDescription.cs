// Stand-in for the host framework: one selected area of a grid.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class SelectionDescription
    {
        public SelectionDescription(object columnIdentifiers, object rowIdentifiers)
        {
            ColumnIdentifiers = columnIdentifiers;
            RowIdentifiers = rowIdentifiers;
        }

        public object ColumnIdentifiers { get; }
        public object RowIdentifiers { get; }
    }
}
