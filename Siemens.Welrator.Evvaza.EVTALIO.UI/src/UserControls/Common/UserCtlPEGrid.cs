/*
 * Holds a Grid subclass that owns a second, separate Grid instance and gives that inner instance a
 * fixed look and behaviour. The constructor only creates the inner grid and calls
 * InitializeComponent. All styling happens later, when a caller invokes CustomizeUserCtlPEGrid.
 * That method builds one category cell painter and six border attributes, attaches them to the
 * inner grid, and then sets the inner grid's selection, editing, drag, tab, auto-fillout and
 * layout options. The nested CellType enum lists cell kinds with fixed numeric values.
 */
using System.Drawing;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Automation.UI.Dpi;

    internal class UserCtlPEGrid : Grid
    {
        #region fields
        /// <summary>
        /// The inner grid that every setting in CustomizeUserCtlPEGrid is written to; it is a
        /// separate object from this control, so those settings do not change this control's own
        /// inherited Grid properties.
        /// </summary>
        Grid m_Grid;
        #endregion

        #region constructor
        public UserCtlPEGrid()
        {
            // The inner grid is created before InitializeComponent runs, so m_Grid is already
            // non-null by the time any later call to CustomizeUserCtlPEGrid reads it.
            m_Grid = new Grid();
            this.InitializeComponent();
        }
        #endregion

        #region public methods: CustomizeUserCtlPEGrid
        /// <summary>
        /// The constructor does not call this method, so the styling applies only after a caller
        /// invokes it. It is virtual, so a subclass can replace or extend the defaults. Each call
        /// builds a new painter and new border objects and assigns them again, so repeating the
        /// call gives the same settings.
        /// </summary>
        public virtual void CustomizeUserCtlPEGrid()
        {
            //CategoryPainter
            Siemens.Automation.UI.Controls.Grid.CellPainter cellPainter1 = new Siemens.Automation.UI.Controls.Grid.CellPainter();
            // Six border objects are used: one each for the horizontal and vertical separators and
            // for the left, lower, right and upper borders. All six are given LineStyles.None and
            // width 0.
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute1 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute2 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute3 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute4 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute5 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute6 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();

            // Color.FromArgb takes alpha first, so this is black at alpha 150 of 255. The drag
            // frame on the next lines uses alpha 60, and the selection colours use blue at alpha
            // 50 and 100, so those overlays stay see-through over the cells.
            cellPainter1.AutoFilloutAreaColor = Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            cellPainter1.BackColor = SystemColors.Control;
            cellPainter1.DragDropFrameColor = Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            cellPainter1.DragDropFrameWidth = 3;
            cellPainter1.Editable = Siemens.Automation.UI.Controls.Grid.Editable.Editable;
            cellPainter1.ExpandCollapseImageColor = SystemColors.ControlText;
            cellPainter1.FinishedSelectionColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            // The font size goes through DpiAwarenessHelper.GetScaledValue and is given in
            // GraphicsUnit.Pixel, so the pixel size the helper returns is used directly and is not
            // converted from points.
            cellPainter1.Font = new System.Drawing.Font("Microsoft Sans Serif", DpiAwarenessHelper.GetScaledValue(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cellPainter1.ForeColor = SystemColors.ControlText;
            // Both separators get a white colour, but their line style is None and width is 0. The
            // four outer borders leave their colour as Color.Empty.
            borderAttribute1.Color = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            borderAttribute1.LineStyle = LineStyles.None;
            borderAttribute1.Width = ((ushort)(0));
            cellPainter1.HorizontalSeparator = borderAttribute1;
            cellPainter1.Icon = Siemens.Automation.UI.Controls.Grid.Enabled.EnabledWithoutHighlight;
            cellPainter1.IconAlignment = Alignment.Near;
            cellPainter1.IconVerticalAlignment = VerticalAlignment.Center;
            cellPainter1.IndentationCount = ((ushort)(0));
            cellPainter1.IndentationIcon = null;
            cellPainter1.IndentationIconAlignment = VerticalAlignment.Near;
            cellPainter1.IndentLineColor = SystemColors.ControlText;
            cellPainter1.IndentRectColor = SystemColors.Control;
            borderAttribute2.Color = Color.Empty;
            borderAttribute2.LineStyle = LineStyles.None;
            borderAttribute2.Width = ((ushort)(0));
            cellPainter1.LeftBorder = borderAttribute2;
            cellPainter1.LeftLightBar = false;
            cellPainter1.LeftSideImage = null;
            cellPainter1.LightColor = Color.White;
            borderAttribute3.Color = Color.Empty;
            borderAttribute3.LineStyle = LineStyles.None;
            borderAttribute3.Width = ((ushort)(0));
            cellPainter1.LowerBorder = borderAttribute3;
            cellPainter1.MultiLine = Siemens.Automation.UI.Controls.Grid.Enabled.Disabled;
            cellPainter1.PromptText = null;
            cellPainter1.ReorderFlag = false;
            cellPainter1.ReplacementText = null;
            borderAttribute4.Color = Color.Empty;
            borderAttribute4.LineStyle = LineStyles.None;
            borderAttribute4.Width = ((ushort)(0));
            cellPainter1.RightBorder = borderAttribute4;
            cellPainter1.RightSideImage = null;
            // Only the centre area is shown; the left area, right area, prompt text, replacement
            // text and unit text are all switched off, so the image and text properties set to
            // null above are not needed for drawing.
            cellPainter1.ShowCenterArea = true;
            cellPainter1.ShowExpandCollapseSymbol = false;
            cellPainter1.ShowLeftArea = false;
            cellPainter1.ShowPromptText = false;
            cellPainter1.ShowReplacementText = false;
            cellPainter1.ShowRightArea = false;
            cellPainter1.ShowUnitText = false;
            cellPainter1.TextAlignment = Alignment.Near;
            cellPainter1.TextRendererDC = null;
            cellPainter1.TextVerticalAlignment = VerticalAlignment.Near;
            cellPainter1.TopLightBar = false;
            cellPainter1.UITypeEditorEnabled = false;
            cellPainter1.UITypeEditorStyle = System.Drawing.Design.UITypeEditorEditStyle.None;
            cellPainter1.UnitText = null;
            borderAttribute5.Color = Color.Empty;
            borderAttribute5.LineStyle = LineStyles.None;
            borderAttribute5.Width = ((ushort)(0));
            cellPainter1.UpperBorder = borderAttribute5;
            borderAttribute6.Color = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            borderAttribute6.LineStyle = LineStyles.None;
            borderAttribute6.Width = ((ushort)(0));
            cellPainter1.VerticalSeparator = borderAttribute6;
            // The painter is used only as the inner grid's CategoryPainter; no painter is set for
            // the column cells here.
            this.m_Grid.CategoryPainter = cellPainter1;
            this.m_Grid.Active = true;
            // Auto-fillout is allowed while AutoFillOut is set to null. The inner grid is also
            // capped at 100 inserted rows through MaxNumberOfAutoFillOutInsertedRows below.
            this.m_Grid.AllowAutoFillout = true;
            this.m_Grid.AllowColumnResizingForBodyGrid = true;
            this.m_Grid.AllowDrag = true;
            this.m_Grid.AllowRowHide = false;
            this.m_Grid.AllowSelection = true;
            this.m_Grid.AutoFillOut = null;
            this.m_Grid.BorderColor = Color.Empty;
            this.m_Grid.BorderWidth = 0;
            this.m_Grid.CategoryEditor = null;
            this.m_Grid.ColumnWidth = 50;
            this.m_Grid.DefaultInputRow = false;
            this.m_Grid.DefaultInputRowText = "Show Text";
            this.m_Grid.DelayRefresh = false;
            this.m_Grid.DisplayCategoryExpansionSymbol = true;
            this.m_Grid.DisplayContextMenu = false;
            this.m_Grid.DisplayIndentations = false;
            this.m_Grid.DragStyle = DragStyles.DragCell;
            this.m_Grid.EditButtonMode = EditButtonModes.Unlimited;
            this.m_Grid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.m_Grid.EnableSilentMode = false;
            this.m_Grid.FrozenColumnBorderColor = Color.Empty;
            this.m_Grid.FrozenRowBorderColor = Color.Empty;
            this.m_Grid.GridCutCopyPaste = null;
            this.m_Grid.GridData = null;
            this.m_Grid.GridFindReplace = null;
            this.m_Grid.GridViewMode = ViewMode.Normal;
            // HandleTabKey and LeaveGridOnLastCellTabKey are both set true, so the grid takes Tab
            // itself and leaves the grid when Tab is pressed on the last cell.
            this.m_Grid.HandleTabKey = true;
            this.m_Grid.HeaderBlockGrid = true;
            this.m_Grid.LeaveGridOnLastCellTabKey = true;
            this.m_Grid.LockedColumnsBorderColor = Color.Empty;
            this.m_Grid.MarginColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_Grid.MarginColorFollowsNeighbor = false;
            this.m_Grid.MarginGrid = true;
            this.m_Grid.MarginImage = null;
            this.m_Grid.MaxNumberOfAutoFillOutInsertedRows = 100;
            this.m_Grid.MinimumResizeRowWidth = 24;
            this.m_Grid.PersistencyManager = null;
            this.m_Grid.ReferenceCell = null;
            this.m_Grid.ResourceHandler = null;
            this.m_Grid.RightMouseButtonSelect = true;
            this.m_Grid.RowHeight = 20;
            this.m_Grid.ScrollerThickness = 0;
            this.m_Grid.ScrollMode = ScrollMode.Enhanced;
            this.m_Grid.SelectionAfterEditMode = SelectionAfterEditMode.NoSelectionAfterEditing;
            this.m_Grid.SelectionInProgressColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            // Selection covers cell ranges, with row selection kept separate and the right mouse
            // button also selecting. NoSelectionAfterEditMode means no cells stay selected after
            // an edit.
            this.m_Grid.SelectionMode = SelectionMode.CellRange;
            this.m_Grid.SeparateRowSelection = true;
            this.m_Grid.ShowDefaultErrorText = false;
            this.m_Grid.ShowTextinDefaultInputRow = true;
            this.m_Grid.StockLayout = StockLayout.Normal;
            this.m_Grid.StockLayoutManagerObj = null;
        }
        #endregion

        #region enums
        /// <summary>
        /// Every member has an explicit value from 0 to 14, so adding or reordering members does
        /// not change the numbers of the existing ones.
        /// </summary>
        public enum CellType
        {
            Split = 0, Button = 1, Hyper = 2, CheckBox = 3, IP = 4, RadioButton = 5,
            Date = 6, MAC = 7, Format = 8, Rich = 9, Spin = 10, StringCellEditor = 11,
            Combobox = 12, Image = 13, ImageButton = 14
        }
        #endregion
    }
}
