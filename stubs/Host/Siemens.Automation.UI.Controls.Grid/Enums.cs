// Stand-in for the host framework: the enums of the host's grid (one member per spelling the parts use).

namespace Siemens.Automation.UI.Controls.Grid
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum LineStyles { None, Solid }
    public enum VerticalAlignment { Near, Top = Near, Center }
    public enum Enabled { Auto, Inherit, False, Disabled = False, EnabledWithoutHighlight }
    public enum Alignment { Near, Left = Near, Local = Near, Center }
    public enum ScrollMode { Both, FastScroll, Enhanced }
    public enum ViewMode { Normal, Actual = Normal, Grid = Normal, GridView = Normal, Document = Normal, Shared = Normal, Edit, Operate = Edit, AllRows }
    public enum StockLayout { None, Normal = None, Custom, viewStretch }
    public enum SelectionMode { Cell, CellSelect = Cell, CellRange, AreaAutoSpan = CellRange, MultiCellSelect = CellRange, CellRow, Row, Rows = Row, FullRow = Row, MultiOne, MultiExtended, ScalarCurrentIncrement }
    public enum SelectionAfterEditMode { None, NoSelectionAfterEditing = None, All, Stay, StayAtEditedCell = Stay }
    public enum EditButtonModes { Blocked, FocusableGrid, OnFocus, Unlimited }
    public enum DragStyles { Blocked, Standard, AllGridDrag, DragCell, MovingOutAndWaitingForSenderToDelete }
    public enum Editable { Editable, True = Editable, ReadWrite = Editable, Grid = Editable, ReadOnly }
    public enum CellStyles { Normal, NoScroller, Selected }
    public enum EditModes { Direct, Normal }
    [System.Flags]
    public enum CellRestrictions { None = 0, CanSelect = 1, CellIsReadOnly = 2, CellIsEditableSynchron = 4, CellIsOverlapped = 8 }
    public enum ContextMenuCommandId { RowCut, RowCopy, RowPaste, RowDelete, RowInsert }
    [System.Flags]
    public enum GridParts { None = 0, Body = 1, RowHeader = 2, ColumnHeader = 4 }
    public delegate void ColumnSortOrderEventHandler(object sender, ColumnSortOrderEventArgs e);
}
