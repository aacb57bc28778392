// Stand-in for the host framework: a column of a grid: identifier (the caption shown), width, painter and sorting.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class Column
    {
        public Column(string identifier) { Identifier = identifier; }

        public string Identifier { get; }
        public string Caption { get; set; }
        /// <summary>Where the column starts right of the grid's left edge.</summary>
        public int XOffset { get; set; }
        public CellStyles CellStyle { get; set; }
        public CellPainter Painter { get; set; } = new CellPainter();
        public CellEditor Editor { get; set; }
        public bool AllowAutoFillout { get; set; }
        public bool ReadOnly { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public bool Sorting { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>The text the default input row shows in this column.</summary>
        public Siemens.Automation.Basics.MultiLanguageString TextinDefaultInputRowCell { get; set; }
        public bool ShowTextinDefaultInputRow { get; set; }
        public int Width { get; set; } = 100;
        /// <summary>The next width change raises no width-changed notice; the stand-in raises none.</summary>
        public void SuppressWidthChangeEventForNextChange() { }
        public override string ToString() => Identifier;
    }
}
