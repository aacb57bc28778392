// Stand-in for the host framework: an area of a grid: its column and row identifiers; the markers top/bottom row, all rows, all columns.
using System.Collections;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class AreaDescription
    {
        public static readonly object TopRow = new Marker("TopRow");
        public static readonly object BottomRow = new Marker("BottomRow");
        public static readonly object AllRows = new Marker("AllRows");
        public static readonly object AllColumns = new Marker("AllColumns");

        public AreaDescription(object columnIdentifiers, object rowIdentifiers)
        {
            ColumnIdentifiers = columnIdentifiers;
            RowIdentifiers = rowIdentifiers;
        }

        /// <summary>An IList of column identifiers, or AllColumns.</summary>
        public object ColumnIdentifiers { get; }
        /// <summary>An IList of row identifiers, or AllRows.</summary>
        public object RowIdentifiers { get; }

        private sealed class Marker
        {
            private readonly string m_Name;
            public Marker(string name) { m_Name = name; }
            public override string ToString() => m_Name;
        }
    }
}
