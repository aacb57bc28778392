/*
 * Feeds an alarm list into a sortable, read-only grid with code, message and time columns. The
 * caption strings passed to the constructor serve as column identifiers, dictionary keys and
 * headers. AddColumns, AddRows and CustomizeGrid are overrides driven by the base class, and
 * Refresh(container) swaps the list and rebuilds the rows. Selection is kept across rebuilds by
 * matching each item's Time against LastSelectedGridItemTimeStamp. A header click toggles that
 * column's sort order, sorts Container and selects the first cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Alarms
{
    internal class AlarmViewData : BaseGridData
    {
        /// <summary>
        /// Maps each caption to its SortableGridColumn. That object carries the reflected field
        /// name used for binding and serves as the comparer when sorting.
        /// </summary>
        protected IDictionary<string, SortableGridColumn> m_Columns = null;


        /// <summary>
        /// Holds the row identifier to select in UpdateSelection. AddRows clears it and then sets
        /// it to the row whose item matches LastSelectedGridItemTimeStamp.
        /// </summary>
        protected object m_SelectedRowIdent = null;
        private String m_CodeCaption;
        private String m_message;
        private String m_timeStamp;

        public ArrayList Container { get; set; }

        public string LastSelectedGridItemTimeStamp { get; set; }

        public AlarmViewData(String CodeCaption, Siemens.Automation.UI.Controls.Grid.Grid grid, ArrayList container, String timeStamp, String message)
            : base(grid)
        {
            Container = container;
            m_CodeCaption = CodeCaption;
            m_timeStamp = timeStamp;
            m_message = message;
        }

        public void Refresh(ArrayList container)
        {
            Container = container;
            Refresh();
        }

        protected override void AddColumns()
        {
            m_Columns = new Dictionary<string, SortableGridColumn>();
            AddColumn("_rowheadercolumn_", "RowCaption", null, 1);
            // Dictionary.Add throws on a duplicate key, so the three captions must differ.
            m_Columns.Add(m_CodeCaption, new SortableGridColumn(m_CodeCaption, "Code", SortableGridColumn.SortableColumnType.String));

            m_Columns.Add(m_message, new SortableGridColumn(m_message, "Message", SortableGridColumn.SortableColumnType.String));

            m_Columns.Add(m_timeStamp, new SortableGridColumn(m_timeStamp, "Time", SortableGridColumn.SortableColumnType.TimeStamp));

            // Widths 100, 445 and 150 fix the layout, and every column is read-only and sortable.
            Column codeColHeader = Grid.AddColumn(m_CodeCaption, null);
            codeColHeader.Painter = new StringCellPainter();
            codeColHeader.SortOrder = ColumnSortOrder.Ascending;
            codeColHeader.Sorting = true;
            codeColHeader.ReadOnly = true;
            codeColHeader.Width = 100;

            Column messageColHeader = Grid.AddColumn(m_message, null);
            messageColHeader.Painter = new StringCellPainter();
            messageColHeader.SortOrder = ColumnSortOrder.Ascending;
            messageColHeader.Sorting = true;
            messageColHeader.ReadOnly = true;
            messageColHeader.Width = 445;

            Column timeStampColHeader = Grid.AddColumn(m_timeStamp, null);
            timeStampColHeader.Painter = new StringCellPainter();
            timeStampColHeader.SortOrder = ColumnSortOrder.Ascending;
            timeStampColHeader.Sorting = true;
            timeStampColHeader.ReadOnly = true;
            timeStampColHeader.Width = 150;

            // Binds each caption's grid column to the item field named by ReflectFieldName: Code,
            // Message or Time.
            AddColumn(m_CodeCaption, m_Columns[m_CodeCaption].ReflectFieldName, null, 0);
            AddColumn(m_message, m_Columns[m_message].ReflectFieldName, null, 0);
            AddColumn(m_timeStamp, m_Columns[m_timeStamp].ReflectFieldName, null, 0);
        }
        public override void UpdateSelection()
        {
            // With an empty list nothing is selected.
            if (Container.Count <= 0)
                return;

            // When no row matched the remembered time, the first item is selected and its Time
            // becomes the remembered one.
            if (m_SelectedRowIdent == null)
            {
                m_SelectedRowIdent = Container[0];
                LastSelectedGridItemTimeStamp = ((AlarmGridItem)m_SelectedRowIdent).Time;
            }
            Grid.Body.SelectionManager.CreateSelection(AreaDescription.AllColumns, new object[] { m_SelectedRowIdent }, true);
        }

        protected override void AddRows()
        {
            object previousRowIdent = AreaDescription.TopRow;
            m_SelectedRowIdent = null;

            // Every Container element must be an AlarmGridItem, or the foreach cast throws. Each
            // row is inserted after the previous one, which keeps the list order. If several items
            // share the remembered Time, the last one wins.
            foreach (AlarmGridItem item in Container)
            {
                previousRowIdent = InsertRow(item, previousRowIdent, true);
                if (item.Time == LastSelectedGridItemTimeStamp)
                    m_SelectedRowIdent = previousRowIdent;
            }
        }

        protected override void CustomizeGrid()
        {
            base.CustomizeGrid();

            // customize the grid and grid view (sorting, selecting, menu, ...)
            foreach (IGrid grid in Grid.Bodies)
            {
                Siemens.Automation.UI.Controls.Grid.Grid bodyGrid = (Siemens.Automation.UI.Controls.Grid.Grid)grid;
                bodyGrid.GridViewMode = ViewMode.Operate;
                bodyGrid.SelectionMode = SelectionMode.Row;
            }

            Grid.Body.DisplayContextMenu = false;
            Grid.RowHeader.RowHeaderVisible = true;
            Grid.ColumnHeader.DisplayContextMenu = false;
            Grid.Body.SelectionManager.SelectionMode = SelectionMode.Row;

            // This handler is subscribed here and removed in Dispose. Removing it with a new
            // delegate works because delegates compare by target and method.
            Grid.ColumnHeader.SortRequested += new ColumnSortOrderEventHandler(OnSortedChange);
        }

        protected override void Dispose(bool disposing)
        {
            if (Grid != null && Grid.ColumnHeader != null)
                Grid.ColumnHeader.SortRequested -= new ColumnSortOrderEventHandler(OnSortedChange);

            base.Dispose(disposing);
            Container = null;
            m_Columns.Clear();
            m_Columns = null;
        }

        private void OnSortedChange(object obj, SortEventArgs e)
        {
            SortableGridColumn column = m_Columns[e.SortColumn.Identifier];
            if (column == null || SortableGridColumn.SortableColumnType.Icon == column.ColumnType)
                return;

            // Toggle
            e.SortColumn.SortOrder = (e.SortColumn.SortOrder == ColumnSortOrder.Ascending)
                                              ? ColumnSortOrder.Descending
                                              : ColumnSortOrder.Ascending;
            // The order toggled above is copied to the SortableGridColumn before sorting; any
            // order other than ascending becomes ascending.
            column.SortOrder = e.SortColumn.SortOrder;

            // Sort and refresh
            Container.Sort(column);
            // Container.Sort above passes column as the comparer, and Refresh then rebuilds the
            // rows in the new list order.
            Refresh();

            if (Container.Count <= 0)
                return;

            // After the rebuild, cell [0, 0] is the first cell of the new top row, and it becomes
            // the selection.
            Cell cell = ((IGridElementAccess)Grid.Body).Cells[0, 0];
            if (cell != null)
                Grid.Body.SelectionManager.CreateSelection(new string[] { cell.AssociatedColumn.Identifier }, 
                    new object[] { cell.AssociatedRow.Identifier });
        }
    }
}
