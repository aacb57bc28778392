// Stand-in for the host framework: an area of a grid: its column and row identifiers; the markers top/bottom row, all rows, all columns.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class AreaDescription : SelectionDescription
    {
        public static readonly object TopRow = new Marker("TopRow");
        public static readonly object BottomRow = new Marker("BottomRow");
        public static readonly object AllRows = new Marker("AllRows");
        public static readonly object AllColumns = new Marker("AllColumns");

        /// <summary>A marker (all rows, all columns) leaves its identifiers null: the whole extent.</summary>
        public AreaDescription(object columnIdentifiers, object rowIdentifiers) : base(columnIdentifiers, rowIdentifiers) { }

        internal sealed class Marker
        {
            private readonly string m_Name;
            public Marker(string name) { m_Name = name; }
            public override string ToString() => m_Name;
        }
    }
}
