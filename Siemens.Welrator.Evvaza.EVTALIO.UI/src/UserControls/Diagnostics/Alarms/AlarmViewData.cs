namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms
{
    using System;
    using System.Collections.Generic;

    using Siemens.Automation.UI.Controls.Grid;

    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport;
    using System.Collections;

    /// <summary>
    /// Grid for active alarms
    /// </summary>
    internal class AlarmViewData : BaseGridData
    {
        /// <summary>
        /// Keyed by the caption strings, so two equal captions make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        protected IDictionary<string, SortableGridColumn> m_Columns;
        /// <summary>
        /// Row handle of the item whose Time matches LastSelectedGridItemTimeStamp; reset to null
        /// on each row rebuild.
        /// </summary>
        protected object m_SelectedRowIdent = null;

        /// <summary>
        /// Maximum number of active alarms.
        /// </summary>
        private const int s_maxActiveAlarms = 8;

        /// <summary>
        /// Column captions, which also serve as the grid column names and the m_Columns keys.
        /// </summary>
        private string m_buffer;
        private string m_CodeCaption;
        private string m_message;
        private string m_timeStamp;

        /// <summary>
        /// Must hold only AlarmGridItem objects, because AddRows casts each element and any other
        /// type throws InvalidCastException.
        /// </summary>
        public ArrayList Container { get; set; }
        /// <summary>
        /// Compared against AlarmGridItem.Time; when several items match, the last matching row is
        /// the one kept.
        /// </summary>
        public string LastSelectedGridItemTimeStamp { get; set; }

        /// <summary>
        /// Constructor for data container for grid
        /// </summary>
        /// <param name="grid">grid data get this data container</param>
        /// <param name="container"></param>
        /// <param name="buffer"></param>
        /// <param name="CodeCaption"></param>
        /// <param name="message"></param>
        /// <param name="timeStamp"></param>
        public AlarmViewData(Siemens.Automation.UI.Controls.Grid.Grid grid, ArrayList container, string buffer,
            string CodeCaption, string message, string timeStamp)
            : base(grid)
        {
            // copy initial data into internal vars
            Container = container;
            // Each caption must be unique and non-null, since it becomes a dictionary key in
            // AddColumns.
            m_buffer = buffer;            
            m_CodeCaption = CodeCaption;
            m_timeStamp = timeStamp;
            m_message = message;
        }
                
        /// <summary>
        /// Refreshs the grid data with the given container
        /// </summary>
        /// <param name="container">New Container, should be bigger than previous</param>
        public void Refresh(ArrayList container)
        {
            // update container anf refresh the grid
            Container = container;
            // Rebuilds columns' rows from the new Container through the base class refresh.
            Refresh();
        }

        /// <summary>
        /// Creates all columns needed by the grid - call only once
        /// </summary>
        protected override void AddColumns()
        {
            // define columns
            m_Columns = new Dictionary<string, SortableGridColumn>();
            // add the first column with RowCaptions
            AddColumn("_rowheadercolumn_", "RowCaption", null, 1);            
            // The reflected field name must match a property of AlarmGridItem, or the cell cannot
            // be filled.
            m_Columns.Add(m_buffer, new SortableGridColumn(m_buffer, "AlarmBufferNumber", SortableGridColumn.SortableColumnType.String));
            m_Columns.Add(m_CodeCaption, new SortableGridColumn(m_CodeCaption, "Code", SortableGridColumn.SortableColumnType.String));
            m_Columns.Add(m_message, new SortableGridColumn(m_message, "Message", SortableGridColumn.SortableColumnType.String));
            // TimeStamp sort type keeps this column sorting by time rather than by text.
            m_Columns.Add(m_timeStamp, new SortableGridColumn(m_timeStamp, "Time", SortableGridColumn.SortableColumnType.TimeStamp));
                        
            // Column for AlarmBurrerNumber
            Column bufferColumn = Grid.AddColumn(m_buffer, null);
            bufferColumn.Painter = new StringCellPainter();
            bufferColumn.SortOrder = ColumnSortOrder.Ascending;
            bufferColumn.Sorting = true;
            bufferColumn.ReadOnly = true;
            bufferColumn.Width = 100;
  
            // Column for AlarmCode
            Column alarmCodeColumn = Grid.AddColumn(m_CodeCaption, null);
            // Code and message are drawn as links; GetCode provides the code for the row.
            alarmCodeColumn.Painter = new CustomHyperLinkCellPainter();
            alarmCodeColumn.SortOrder = ColumnSortOrder.Ascending;
            alarmCodeColumn.Sorting = true;
            alarmCodeColumn.ReadOnly = true;
            alarmCodeColumn.Width = 100;

            // Column for Message
            Column messageColumn = Grid.AddColumn(m_message, null);
            messageColumn.Painter = new CustomHyperLinkCellPainter();
            messageColumn.SortOrder = ColumnSortOrder.Ascending;
            messageColumn.Sorting = true;
            messageColumn.ReadOnly = true;
            messageColumn.Width = 445;
            
            // Column for Time
            Column timeColumn = Grid.AddColumn(m_timeStamp, null);
            timeColumn.Painter = new StringCellPainter();
            timeColumn.SortOrder = ColumnSortOrder.Ascending;
            timeColumn.Sorting = true;
            timeColumn.ReadOnly = true;
            timeColumn.Width = 150;
            
            // ReflectFieldName comes from m_Columns, so a caption not added above throws
            // KeyNotFoundException.
            AddColumn(m_buffer, m_Columns[m_buffer].ReflectFieldName, null, 0);            
            AddColumn(m_CodeCaption, m_Columns[m_CodeCaption].ReflectFieldName, null, 0);
            AddColumn(m_message, m_Columns[m_message].ReflectFieldName, null, 0);
            AddColumn(m_timeStamp, m_Columns[m_timeStamp].ReflectFieldName, null, 0);
        }

        /// <summary>
        /// Creates all rows with the active alarms
        /// </summary>
        protected override void AddRows()
        {
            // add rows to grid, row positions are maintained inside the grid using the indexes
            object nextRow = AreaDescription.TopRow;
            // Cleared so an old selection does not survive a refresh that no longer contains that
            // item.
            m_SelectedRowIdent = null;
            foreach (AlarmGridItem oItem in Container)
            {
                // The returned row becomes the anchor for the next insert, so rows follow
                // Container order.
                nextRow = InsertRow(oItem, nextRow, true);
                if (oItem.Time == LastSelectedGridItemTimeStamp)
                {
                    m_SelectedRowIdent = nextRow;
                }
            }
        }

        /// <summary>
        /// Set grid properties
        /// </summary>
        protected override void CustomizeGrid()
        {
            base.CustomizeGrid();

            // Applies full-row selection to every body grid, not just the main body.
            foreach (Siemens.Automation.UI.Controls.Grid.Grid item in Grid.Bodies)
            {
                item.GridViewMode = ViewMode.Actual;
                item.SelectionMode = SelectionMode.FullRow;
            }
            Grid.Body.DisplayContextMenu = false;

            Grid.RowHeader.RowHeaderVisible = true;
            Grid.ColumnHeader.DisplayContextMenu = false;
            
            // only full row selection allowed
            Grid.Body.SelectionManager.SelectionMode = SelectionMode.FullRow;
        }

        /// <summary>
        /// Gets the code of the grid item.
        /// </summary>
        /// <param name="gridItem"></param>
        /// <returns></returns>
        protected override string GetCode(object gridItem)
        {
            // Throws InvalidCastException for row objects that are not AlarmGridItem.
            return ((AlarmGridItem)gridItem).Code;
        }
    
        /// <summary>
        /// Normally not need becuase Dispose is called by grid when this object is not longer used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // m_Columns is set only in AddColumns, so Dispose throws if it runs before columns
            // exist or runs twice.
            this.Container = null;
            m_Columns.Clear();
            m_Columns = null;
        }
    }
}
