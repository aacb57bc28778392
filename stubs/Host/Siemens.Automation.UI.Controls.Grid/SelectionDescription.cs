// Stand-in for the host framework: one selected area of a grid.
using System.Collections;
using System.Linq;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class SelectionDescription
    {
        public SelectionDescription(object columnIdentifiers, object rowIdentifiers)
        {
            ColumnIdentifiers = columnIdentifiers is string column ? new[] { column }
                : (columnIdentifiers as IEnumerable)?.Cast<object>().Select(c => c.ToString()).ToArray();
            RowIdentifiers = rowIdentifiers is object[] rows ? rows
                : rowIdentifiers is IEnumerable list && !(rowIdentifiers is string) ? list.Cast<object>().ToArray()
                : rowIdentifiers != null && !(rowIdentifiers is AreaDescription.Marker) ? new[] { rowIdentifiers } : null;
        }

        /// <summary>The selected columns (null: all columns).</summary>
        public string[] ColumnIdentifiers { get; }
        public object[] RowIdentifiers { get; }
    }
}
