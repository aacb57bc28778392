// Stand-in for the host framework: a cell of a grid: its row and column, painter, editor and data.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class Cell
    {
        public Cell(Column column, object rowIdentifier, CellDescription cellData)
        {
            AssociatedColumn = column;
            RowIdentifier = rowIdentifier;
            CellData = cellData;
        }

        public Column AssociatedColumn { get; }
        public Row AssociatedRow => new Row(RowIdentifier);
        public CellStyles CellStyle { get; set; }
        public object RowIdentifier { get; }
        public string ColumnIdentifier => AssociatedColumn?.Identifier;
        public CellDescription CellData { get; }
        public CellPainter Painter { get => CellData?.CellPainter ?? AssociatedColumn?.Painter; set { if (CellData != null) CellData.CellPainter = value; } }
        public CellEditor Editor { get => CellData?.CellEditor; set { if (CellData != null) CellData.CellEditor = value; } }
    }
}
