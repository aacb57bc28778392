// Stand-in for the host framework: the grid control: paints its grid data (a ViewData) as a table of columns and rows, the selected rows highlighted.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class Grid : Control, IGrid, IGridOperation, IGridElementAccess, IGridColumnHeader, IGridStockLayout, IContextMenuBase, FilterSupport.IGridFilteringSupport
    {
        private readonly Grid m_Owner;
        private readonly ColumnCollection m_Columns;
        private Grid m_ColumnHeader;
        private Grid m_RowHeader;
        private IViewData m_GridData;
        private int m_FirstRow;
        private int m_UpdateCount;

        public Grid()
        {
            m_Columns = new ColumnCollection();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ScrollManager = new ScrollManager(this);
            Cells = new Cells(this);
            // A selection, made by a click or by the parts, moves the current cell to its first cell.
            SelectionManager.Select += (s, e) => ReferenceCell = FirstCell(e.SelectedAreas) ?? ReferenceCell;
        }

        /// <summary>A header part (column or row header) of a grid: shares the owner's columns and data.</summary>
        protected Grid(Grid owner) : this()
        {
            m_Owner = owner;
            m_Columns = owner.m_Columns;
        }

        public void ClearSelection() => SelectionManager.ClearSelection();

        /// <summary>The grid answers for the interfaces it implements (its supports), else as a component.</summary>
        public new object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : base.GetService(serviceType);

        /// <summary>The adapters of the filter row, where the grid has one.</summary>
        public System.Collections.Generic.IEnumerable<Siemens.Automation.Basics.DataBinding.IPropertyAdapter> FilterRowPropertyAdapters { get; set; }

        /// <summary>The designer-made setup a derived grid calls from its constructor; the stand-in grid has none.</summary>
        protected void InitializeComponent() { }

        public event ColumnSortOrderEventHandler SortRequested;
        public event EventHandler<GridMouseEventArgs> GridMouseDown;
        public event EventHandler<SelectEventArgs> DeleteRequested;
        public event EditorEventHandler EditorControlCreated;
        public event ContextMenuEventHandler ContextMenuItemsEdit;

        // The parts of the grid: the body is the grid itself; headers share its columns and data.
        public Grid Body => m_Owner?.Body ?? this;
        public Grid[] Bodies => new[] { Body };
        public Grid ColumnHeader => m_Owner?.ColumnHeader ?? (m_ColumnHeader = m_ColumnHeader ?? new Grid(this));
        public Grid RowHeader => m_Owner?.RowHeader ?? (m_RowHeader = m_RowHeader ?? new Grid(this));
        public Control BaseControl => Body;

        public IViewData GridData
        {
            get => m_Owner != null ? m_Owner.GridData : m_GridData;
            set
            {
                if (m_Owner != null) { m_Owner.GridData = value; return; }
                m_GridData = value;
                DoOperation();
            }
        }

        public ColumnCollection Columns => m_Columns;
        public Cells Cells { get; }
        /// <summary>The current cell.</summary>
        public Cell ReferenceCell { get; set; }
        public GridLayout GridLayout { get; } = new GridLayout();
        public ToolTipManager ToolTipManager { get; } = new ToolTipManager();
        public SelectionManager SelectionManager { get; } = new SelectionManager();
        public ScrollManager ScrollManager { get; }

        /// <summary>The rows of the grid data, in order.</summary>
        public IRowAccess Rows
        {
            get
            {
                IViewData data = GridData;
                var rows = new RowAccess();
                int count = data?.GetRowCount() ?? 0;
                for (int i = 0; i < count; i++)
                    rows.Add(new Row(data.RowFromIndex(i)));
                if (Body.GridLayout.DefaultInputRow)
                    rows.Add(new Row(AreaDescription.BottomRow));
                return rows;
            }
        }

        /// <summary>
        /// The user starts editing a cell: the grid makes a text box for it and tells the listeners of EditorControlCreated.
        /// A null row is the default input row: the grid data first inserts a row after the last one.
        /// </summary>
        public TextBox BeginEdit(string columnIdentifier, object rowIdentifier)
        {
            if (rowIdentifier == null)
            {
                List<object> before = Rows.Identifiers;
                if (!Body.GridLayout.DefaultInputRow || !(GridData is ViewData data)
                    || data.InsertRow(before.Count > 0 ? before[before.Count - 1] : AreaDescription.BottomRow, true, null, null) == null)
                    return null;
                rowIdentifier = Rows.Identifiers.FirstOrDefault(r => !before.Contains(r));
            }
            var editor = new TextBox { Text = Convert.ToString(GetCell(columnIdentifier, rowIdentifier)?.CellData?.DisplayValue) };
            Body.EditorControlCreated?.Invoke(Body, new EditorEventArgs(columnIdentifier, rowIdentifier, editor));
            return editor;
        }

        /// <summary>The context menu the grid part would show: its standard row items as its listeners leave them.</summary>
        public List<ContextMenuItem> ContextMenu()
        {
            var items = new[] { ContextMenuCommandId.RowCut, ContextMenuCommandId.RowCopy, ContextMenuCommandId.RowPaste, ContextMenuCommandId.RowDelete, ContextMenuCommandId.RowInsert }
                .Select(id => new ContextMenuItem(id)).ToList();
            ContextMenuItemsEdit?.Invoke(this, new ContextMenuEventArgs(items));
            return items;
        }

        /// <summary>The user deletes the selected rows.</summary>
        public void Delete() => Body.DeleteRequested?.Invoke(Body, new SelectEventArgs(SelectionManager.Selection?.Areas ?? new SelectionAreas()));

        // Layout and behaviour switches set by the designers and the parts.
        public bool Active { get; set; }
        public bool AllowAutoFillout { get; set; }
        public bool AllowColumnResizingForBodyGrid { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowDrag { get; set; }
        public bool AllowRowHide { get; set; }
        public bool AllowRowReorder { get; set; }
        public bool AllowSelection { get; set; } = true;
        public object AutoFillOut { get; set; }
        public Color BorderColor { get; set; } = Color.Gray;
        public int BorderWidth { get; set; } = 1;
        public CellEditor CategoryEditor { get; set; }
        public CellPainter CategoryPainter { get; set; }
        public int ColumnWidth { get; set; } = 100;
        public bool DefaultInputRow { get; set; }
        public string DefaultInputRowText { get; set; }
        public bool DelayRefresh { get; set; }
        public bool DisplayCategoryExpansionSymbol { get; set; }
        public bool DisplayContextMenu { get; set; }
        public bool DisplayIndentations { get; set; }
        public DragStyles DragStyle { get; set; }
        public EditButtonModes EditButtonMode { get; set; }
        public Rectangle EditRectangle { get; set; }
        public bool EnableSilentMode { get; set; }
        public Color FrozenColumnBorderColor { get; set; }
        public Color FrozenRowBorderColor { get; set; }
        private GridCutCopyPaste m_CutCopyPaste;
        /// <summary>The part's cut, copy and paste; made anew when asked for after it was set to null.</summary>
        public GridCutCopyPaste GridCutCopyPaste { get => m_CutCopyPaste ?? (m_CutCopyPaste = new GridCutCopyPaste(this)); set => m_CutCopyPaste = value; }
        public object GridFindReplace { get; set; }
        public ViewMode GridViewMode { get; set; }
        public bool HandleTabKey { get; set; }
        public bool HeaderBlockGrid { get; set; }
        public bool LeaveGridOnLastCellTabKey { get; set; }
        public Color LockedColumnsBorderColor { get; set; }
        public Color MarginColor { get; set; }
        public bool MarginColorFollowsNeighbor { get; set; }
        public bool MarginGrid { get; set; }
        public Image MarginImage { get; set; }
        public int MaxNumberOfAutoFillOutInsertedRows { get; set; }
        public int MinimumResizeRowWidth { get; set; }
        public object PersistencyManager { get; set; }
        public object ResourceHandler { get; set; }
        public bool RightMouseButtonSelect { get; set; }
        public bool RowHeaderVisible { get; set; }
        public int RowHeight { get; set; } = 20;
        public ScrollMode ScrollMode { get; set; }
        public int ScrollerThickness { get; set; }
        public SelectionAfterEditMode SelectionAfterEditMode { get; set; }
        public Color SelectionInProgressColor { get; set; }
        public SelectionMode SelectionMode { get => SelectionManager.SelectionMode; set => SelectionManager.SelectionMode = value; }
        public bool SeparateRowSelection { get; set; }
        public bool ShowDefaultErrorText { get; set; }
        public bool ShowTextinDefaultInputRow { get; set; }
        public bool Sorting { get; set; }
        public StockLayout StockLayout { get; set; }
        public object StockLayoutManagerObj { get; set; }

        /// <summary>Prepares an empty grid.</summary>
        public void Create(object initData)
        {
            m_Columns.Clear();
            m_FirstRow = 0;
        }

        public Column AddColumn(string identifier, object tag = null)
        {
            var column = new Column(identifier) { Width = ColumnWidth };
            m_Columns.Add(column);
            return column;
        }

        public void BeginUpdate() => m_UpdateCount++;

        public void EndUpdate()
        {
            if (m_UpdateCount > 0)
                m_UpdateCount--;
            DoOperation();
        }

        /// <summary>Applies the pending changes: repaints the grid.</summary>
        public void DoOperation()
        {
            if (m_Owner != null)
                m_Owner.DoOperation();
            else if (m_UpdateCount == 0)
                Invalidate();
        }

        public void Rebuild() => DoOperation();

        public void ExpandRow(object rowIdentifier) => DoOperation();

        public bool EditCell(string columnIdentifier, object rowIdentifier, EditModes mode)
        {
            Cell cell = GetCell(columnIdentifier, rowIdentifier);
            return cell?.Editor != null && (cell.CellData.CellRestriction & CellRestrictions.CellIsReadOnly) == 0;
        }

        /// <summary>The cell at a column and row, with its description from the grid data.</summary>
        public Cell GetCell(string columnIdentifier, object rowIdentifier)
        {
            Column column = m_Columns.FirstOrDefault(c => c.Identifier == columnIdentifier);
            IViewData data = GridData;
            if (column == null || data == null)
                return null;
            CellDescription description = data.RetrieveAreaData(new AreaDescription(new[] { columnIdentifier }, new[] { rowIdentifier }))[columnIdentifier, rowIdentifier];
            // The grid adds its own restrictions to the cell's: a cell of a grid that allows selection can be selected.
            if (description != null && AllowSelection)
                description.CellRestriction |= CellRestrictions.CanSelect;
            return new Cell(column, rowIdentifier, description);
        }

        /// <summary>The first cell of the newest selected area (all columns: the first visible one).</summary>
        private Cell FirstCell(SelectionAreas areas)
        {
            var area = areas.SelectionAreaList.Count > 0 ? (SelectionDescription)areas.SelectionAreaList[areas.SelectionAreaList.Count - 1] : null;
            object row = area?.RowIdentifiers?.FirstOrDefault();
            string column = area?.ColumnIdentifiers?.FirstOrDefault() ?? m_Columns.FirstOrDefault(c => c.Visible)?.Identifier;
            return row == null || column == null ? null : GetCell(column, row);
        }

        /// <summary>Sorts by a column: flips its order and asks the listeners of SortRequested to sort.</summary>
        public void RequestSort(Column column)
        {
            column.SortOrder = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            SortRequested?.Invoke(this, new ColumnSortOrderEventArgs(column));
            DoOperation();
        }

        public void ScrollRowInView(object rowIdentifier)
        {
            int index = Rows.IndexOf(rowIdentifier);
            int visible = Math.Max(1, Height / RowHeight - 1);
            if (index >= 0 && (index < m_FirstRow || index >= m_FirstRow + visible))
                m_FirstRow = index;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Paint(e.Graphics, ClientRectangle);
        }

        /// <summary>Paints the column captions, then one line per row of the grid data, each cell by its painter.</summary>
        public void Paint(Graphics graphics, Rectangle bounds)
        {
            var header = new CellPainter { BackColor = Color.FromArgb(240, 240, 240), ForeColor = Color.Black };
            var standard = new CellPainter();
            List<Column> columns = m_Columns.Where(c => c.Visible).ToList();
            int rowHeaderWidth = RowHeader.RowHeaderVisible ? 30 : 0;
            int x = bounds.X + rowHeaderWidth;
            int y = bounds.Y;
            foreach (Column column in columns)
            {
                header.Paint(graphics, new Rectangle(x, y, column.Width, RowHeight), column.Caption ?? column.Identifier, Font);
                x += column.Width;
            }
            IList<object> rows = Rows.Identifiers;
            for (int r = m_FirstRow; r < rows.Count && y + RowHeight < bounds.Bottom; r++)
            {
                y += RowHeight;
                if (rowHeaderWidth > 0)
                    header.Paint(graphics, new Rectangle(bounds.X, y, rowHeaderWidth, RowHeight), LineNumber(rows[r]) ?? r + 1, Font);
                x = bounds.X + rowHeaderWidth;
                foreach (Column column in columns)
                {
                    Cell cell = GetCell(column.Identifier, rows[r]);
                    CellPainter painter = cell?.CellData?.CellPainter ?? column.Painter ?? standard;
                    painter.Paint(graphics, new Rectangle(x, y, column.Width, RowHeight), cell?.CellData?.DisplayValue, Font);
                    x += column.Width;
                }
                // a selected row is painted highlighted
                if (SelectionManager.Selection?.Areas.SelectionAreaList.Cast<SelectionDescription>().Any(d => d.RowIdentifiers?.Contains(rows[r]) == true) == true)
                    using (var highlight = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight)))
                        graphics.FillRectangle(highlight, bounds.X + rowHeaderWidth, y, x - bounds.X - rowHeaderWidth, RowHeight);
            }
            using (var pen = new Pen(BorderColor, Math.Max(1, BorderWidth)))
                graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        /// <summary>The row header's column: the grid data describes its line-number cells under it (e.g. by a line-number cell description factory).</summary>
        public const string RowHeaderColumn = "_rowheadercolumn_";

        /// <summary>The line number the grid data gives a row; null where it gives none.</summary>
        private object LineNumber(object row) => (GridData as ViewData)?.LineNumber(row);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Cell cell = CellAt(e.Location, out bool onHeader);
            if (onHeader && cell?.AssociatedColumn != null && ColumnHeader.Sorting)
                ColumnHeader.RequestSort(cell.AssociatedColumn);
            else if (cell != null)
            {
                if (AllowSelection)
                    SelectionManager.CreateSelection(new[] { cell.ColumnIdentifier }, new[] { cell.RowIdentifier }, true);
                ReferenceCell = cell;
                GridMouseDown?.Invoke(this, new GridMouseEventArgs(e, cell.ColumnIdentifier, cell.RowIdentifier));
                // The click goes on to the cell's editor, which starts its edit.
                if (cell.Editor is CellEditor editor)
                {
                    editor.ObjectAttribute = cell.CellData.Content;
                    editor.AssociatedCell = cell;
                    editor.AssociatedGrid = this;
                    editor.ProcessMouseClick(e);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cell cell = CellAt(e.Location, out bool onHeader);
            ToolTipManager manager = onHeader ? ColumnHeader.ToolTipManager : ToolTipManager;
            if (cell != null)
                manager.Show(this, manager.RequestToolTip(onHeader ? ColumnHeader : this, cell));
        }

        /// <summary>Where a cell is painted (the header line is the first).</summary>
        public Rectangle CellBounds(string columnIdentifier, object rowIdentifier)
        {
            List<Column> columns = m_Columns.Where(c => c.Visible).ToList();
            int x = (RowHeader.RowHeaderVisible ? 30 : 0) + columns.TakeWhile(c => c.Identifier != columnIdentifier).Sum(c => c.Width);
            return new Rectangle(x, (Rows.IndexOf(rowIdentifier) - m_FirstRow + 1) * RowHeight, columns.FirstOrDefault(c => c.Identifier == columnIdentifier)?.Width ?? 0, RowHeight);
        }

        /// <summary>The cell under a point; on the header line the cell has the column and no row.</summary>
        public Cell CellAt(Point point, out bool onHeader)
        {
            onHeader = point.Y < RowHeight;
            int x = RowHeader.RowHeaderVisible ? 30 : 0;
            Column column = null;
            foreach (Column c in m_Columns.Where(c => c.Visible))
            {
                if (point.X >= x && point.X < x + c.Width) { column = c; break; }
                x += c.Width;
            }
            if (column == null)
                return null;
            if (onHeader)
                return new Cell(column, null, null);
            int index = m_FirstRow + point.Y / RowHeight - 1;
            IList<object> rows = Rows.Identifiers;
            return index >= 0 && index < rows.Count ? GetCell(column.Identifier, rows[index]) : null;
        }
    }
}
