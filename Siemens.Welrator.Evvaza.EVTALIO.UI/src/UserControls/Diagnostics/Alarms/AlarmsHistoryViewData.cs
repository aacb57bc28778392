namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms
{
    using System;
    using System.Collections.Generic;
    
    using Siemens.Automation.UI.Controls.Grid;
    
    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport;
    
using System.Collections;
/// <summary>
/// Grid data for the alarm history view: five read-only, sortable columns plus a row header column,
/// filled from Container with one row per AlarmHistoryGridItem.
/// </summary>
internal class AlarmsHistoryViewData : BaseGridData
{
        /// <summary>
        /// Keyed by the caption strings passed to the constructor, so two equal captions make
        /// Dictionary.Add throw ArgumentException when columns are built.
        /// </summary>
        protected IDictionary<string, SortableGridColumn> m_Columns;
        /// <summary>
        /// Row handle of the item whose TimeReceived matches LastSelectedGridItemTimeStamp; reset
        /// to null on every row rebuild.
        /// </summary>
        protected object m_SelectedRowIdent = null;

        private string m_buffer;
        private string m_CodeCaption;
        private string m_message;
        private string m_timeStampReceived;
        private string m_timeStampResolved;

        /// <summary>
        /// Must hold only AlarmHistoryGridItem objects, because AddRows casts each element in its
        /// foreach and any other type throws InvalidCastException.
        /// </summary>
        public ArrayList Container { get; set; }
        /// <summary>
        /// Compared against TimeReceived while rows are built; when several items share that time
        /// stamp, the last matching row wins.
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
        /// <param name="timeStampReceived"></param>
        /// <param name="timeStampResolved"></param>
        public AlarmsHistoryViewData(Siemens.Automation.UI.Controls.Grid.Grid grid, ArrayList container, string buffer,
            string CodeCaption, string message, string timeStampReceived, string timeStampResolved)
            : base(grid)
        {
            // copy initial data into internal vars
            Container = container;
            // Captions double as grid column names and as keys in m_Columns, so each must be
            // unique and non-null.
            m_buffer = buffer; 
            m_CodeCaption = CodeCaption;
            m_message = message;            
            m_timeStampReceived = timeStampReceived;
            m_timeStampResolved = timeStampResolved; 
        }

        /// <summary>
        /// Refreshs the grid data with the given container
        /// </summary>
        /// <param name="container">New Container, should be bigger than previous</param>
        public void Refresh(ArrayList container)
        {
            // update container anf refresh the grid
            Container = container;                        
            // Rebuilds the grid from the new Container; the old list is no longer referenced here.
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
            // The second argument is the item property read by reflection for the cell value, so
            // it must match a property name on AlarmHistoryGridItem.
            m_Columns.Add(m_buffer, new SortableGridColumn(m_buffer, "AlarmBufferNumber", SortableGridColumn.SortableColumnType.String));
            m_Columns.Add(m_CodeCaption, new SortableGridColumn(m_CodeCaption, "Code", SortableGridColumn.SortableColumnType.String));
            m_Columns.Add(m_message, new SortableGridColumn(m_message, "Message", SortableGridColumn.SortableColumnType.String));
            // TimeStamp sort type keeps the time columns sorting by time rather than by text.
            m_Columns.Add(m_timeStampReceived, new SortableGridColumn(m_timeStampReceived, "TimeReceived", SortableGridColumn.SortableColumnType.TimeStamp));
            m_Columns.Add(m_timeStampResolved, new SortableGridColumn(m_timeStampResolved, "TimeResolved", SortableGridColumn.SortableColumnType.TimeStamp));
                        
            // Column for AlarmBurrerNumber
            Column bufferColumn = Grid.AddColumn(m_buffer, null); 
            // Grid columns are added in the same order as the AddColumn mappings below, which
            // keeps the captions and the reflected fields aligned.
            bufferColumn.Painter = new StringCellPainter(); 
            bufferColumn.SortOrder = ColumnSortOrder.Ascending; 
            bufferColumn.Sorting = true; 
            bufferColumn.ReadOnly = true;
            bufferColumn.Width = 180; 
            // Column for AlarmCode
            Column alarmCodeColumn = Grid.AddColumn(m_CodeCaption, null);
            // Code and message cells are drawn as links; GetCode supplies the code used for a
            // clicked row.
            alarmCodeColumn.Painter = new CustomHyperLinkCellPainter();
            // Only this column sets the NoScroller style; the active alarm grid's code column does
            // not.
            alarmCodeColumn.CellStyle = CellStyles.NoScroller;
            alarmCodeColumn.SortOrder = ColumnSortOrder.Ascending;
            alarmCodeColumn.Sorting = true;
            alarmCodeColumn.ReadOnly = true;
            alarmCodeColumn.Width = 90;
            // Column for Message
            Column messageColumn = Grid.AddColumn(m_message, null);
            messageColumn.Painter = new CustomHyperLinkCellPainter();
            messageColumn.SortOrder = ColumnSortOrder.Ascending;
            messageColumn.Sorting = true;
            messageColumn.ReadOnly = true;
            messageColumn.Width = 340;
            // Column for Time when Event Occured
            Column timeReceivedColumn = Grid.AddColumn(m_timeStampReceived, null);
            timeReceivedColumn.Painter = new StringCellPainter();
            timeReceivedColumn.SortOrder = ColumnSortOrder.Ascending;
            timeReceivedColumn.Sorting = true;
            timeReceivedColumn.ReadOnly = true;
            timeReceivedColumn.Width = 145;
            // Column for Time resolved
            Column timeResolvedColumn = Grid.AddColumn(m_timeStampResolved, null);
            timeResolvedColumn.Painter = new StringCellPainter();
            timeResolvedColumn.SortOrder = ColumnSortOrder.Ascending;
            timeResolvedColumn.Sorting = true;
            timeResolvedColumn.ReadOnly = true;
            timeResolvedColumn.Width = 155;

            // The mapping reuses ReflectFieldName from m_Columns, so a caption missing from the
            // dictionary throws KeyNotFoundException here.
            AddColumn(m_buffer, m_Columns[m_buffer].ReflectFieldName, null, 0);
            AddColumn(m_CodeCaption, m_Columns[m_CodeCaption].ReflectFieldName, null, 0);
            AddColumn(m_message, m_Columns[m_message].ReflectFieldName, null, 0);
            AddColumn(m_timeStampReceived, m_Columns[m_timeStampReceived].ReflectFieldName, null, 0);
            AddColumn(m_timeStampResolved, m_Columns[m_timeStampResolved].ReflectFieldName, null, 0);
        }

        /// <summary>
        /// Creates all rows with the alarm history entries
        /// </summary>
        protected override void AddRows()
        {
            // add rows to grid, row positions are maintained inside the grid using the indexes
            object nextRow = AreaDescription.TopRow;
            // Cleared first so a selection from an earlier refresh is not kept when no item
            // matches any more.
            m_SelectedRowIdent = null;
            foreach (AlarmHistoryGridItem oItem in Container) { 
                // Each insert returns the new row, which becomes the anchor for the next one, so
                // rows keep Container order.
                nextRow = InsertRow(oItem, nextRow, true);
                // String equality on the received time; a null LastSelectedGridItemTimeStamp
                // matches only items with a null TimeReceived.
                if (oItem.TimeReceived == LastSelectedGridItemTimeStamp)
                {
                    m_SelectedRowIdent = nextRow;
                }
            }            
        }

        /// <summary>
        /// Gets the code of the grid item.
        /// </summary>
        /// <param name="gridItem"></param>
        /// <returns></returns>
        protected override string GetCode(object gridItem)
        {
            // Throws InvalidCastException if the row object is not an AlarmHistoryGridItem.
            return ((AlarmHistoryGridItem)gridItem).Code;
        }

        /// <summary>
        /// Set grid properties
        /// </summary>
        protected override void CustomizeGrid()
        {
            base.CustomizeGrid();

            // Every body grid gets full-row selection, not just the main body.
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
        /// Normally not need becuase Dispose is called by grid when this object is not longer used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // m_Columns is set only in AddColumns, so Dispose throws NullReferenceException if it
            // runs before columns were built or runs twice.
            this.Container = null;
            m_Columns.Clear();
            m_Columns = null;
        }
    }

}
