/*
 * Supplies the row objects and column setup for a sortable alarm grid. AlarmGridItem and
 * AlarmHistoryGridItem are plain string holders, and each serves as its own row identity.
 * AlarmHistoryViewData shows AlarmHistoryGridItem objects from Container. AddColumns builds a
 * caption-to-column map and five visible columns. AddRows inserts every item and notes the row
 * whose TimeComing equals LastSelectedGridItemTimeStamp, and UpdateSelection selects that row or
 * falls back to the first item. The selection is keyed by TimeComing rather than by object, so it
 * can be matched again in a fresh Container passed to Refresh(container).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Alarms
{
    /// <summary>
    /// Contains the data of an item of the Message View grid.
    /// </summary>
    internal class AlarmGridItem : BaseGridDataItem
    {
        public string Message
        {
            get
            {
                return m_Message;
            }

            set
            {
                m_Message = value;
            }
        }

        public string Time
        {
            get
            {
                return m_Time;
            }

            set
            {
                m_Time = value;
            }
        }

        public string Code
        {
            get
            {
                return m_Code;
            }

            set
            {
                m_Code = value;
            }
        }

        #region Private Member
        private string m_Time;
        private string m_Message;
        private string m_Code;
        #endregion

        internal AlarmGridItem(
            int row,
            string code,
            string time,
            string message
            )
            : base(row)
        {
            // The item is its own row identity, so selection calls can pass the data object
            // itself, as UpdateSelection does with Container[0].
            RowIdent = this;
            m_Time = time;
            m_Message = message;
            m_Code = code;
        }
    }

    /// <summary>
    /// The property names Buffer, Code, Message, TimeComing and TimeGoing are the same strings that
    /// AlarmHistoryViewData.AddColumns registers for its columns, so renaming one means changing
    /// the other.
    /// </summary>
    internal class AlarmHistoryGridItem : BaseGridDataItem
    {
        public string Buffer
        {
            get
            {
                return m_Buffer;
            }

            set
            {
                m_Buffer = value;
            }
        }

        public string Message
        {
            get
            {
                return m_Message;
            }

            set
            {
                m_Message = value;
            }
        }

        public string TimeComing
        {
            get
            {
                return m_TimeComing;
            }

            set
            {
                m_TimeComing = value;
            }
        }

        public string TimeGoing
        {
            get
            {
                return m_TimeGoing;
            }

            set
            {
                m_TimeGoing = value;
            }
        }

        public string Code
        {
            get
            {
                return m_Code;
            }

            set
            {
                m_Code = value;
            }
        }

        #region Private Member
        private string m_Buffer;
        private string m_TimeComing;
        private string m_TimeGoing;
        private string m_Message;
        private string m_Code;
        #endregion

        /// <summary>
        /// The parameter order puts code before the two time strings, unlike the field list, so
        /// callers must pass buffer, code, coming, going, message.
        /// </summary>
        internal AlarmHistoryGridItem(
            int row,
            string buffer,
            string code,
            string timeComing,
            string timeGoing,
            string message
            )
            : base(row)
        {
            RowIdent = this;
            m_Buffer = buffer;
            m_TimeComing = timeComing;
            m_TimeGoing = timeGoing;
            m_Message = message;
            m_Code = code;
        }
    }

    /// <summary>
    /// Container must hold only AlarmHistoryGridItem objects. AddRows enumerates it with that
    /// element type and UpdateSelection casts its first element, so any other type, AlarmGridItem
    /// included, throws InvalidCastException.
    /// </summary>
    internal class AlarmHistoryViewData : BaseGridData
    {
        /// <summary>
        /// Container of the grid's content. The grid's content is refreshed with this information
        /// by calling the Refresh() method.
        /// </summary>
        public ArrayList Container { get; set; }
        /// <summary>
        /// Holds the TimeComing of the selected alarm and is the key used to find the same alarm
        /// again among freshly inserted rows; UpdateSelection sets it when it falls back to the
        /// first item.
        /// </summary>
        public string LastSelectedGridItemTimeStamp { get; set; }

        /// <summary>
        /// Dictionnary containing the infos on columns
        /// </summary>
        protected IDictionary<string, SortableGridColumn> m_Columns;
        /// <summary>
        /// Holds the value InsertRow returned for the matching item, or Container[0] when nothing
        /// matched; AddRows resets it to null.
        /// </summary>
        protected object m_SelectedRowIdent;

        /// <summary>
        /// The captions double as keys in m_Columns and as grid column names, so they must be
        /// distinct and non-null, or Dictionary.Add throws in AddColumns.
        /// </summary>
        private string m_CodeCaption;
        private string m_BufferCaption;
        private string m_TimeComingCaption;
        private string m_TimeGoingCaption;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="grid">Grid that is associated with this class.</param>
        public AlarmHistoryViewData(string bufferCaption, string CodeCaption, string timeComingCaption, string timeGoingCaption, Siemens.Automation.UI.Controls.Grid.Grid grid, ArrayList container)
                : base(grid)
        {
            Container = container;
            m_BufferCaption = bufferCaption;
            m_TimeComingCaption = timeComingCaption;
            m_TimeGoingCaption = timeGoingCaption;
            m_CodeCaption = CodeCaption;
        }

        public void Refresh(ArrayList container)
        {
            // The assignment must come before Refresh(), which the Container documentation names
            // as the step that loads the grid from it.
            Container = container;
            Refresh();
        }

        public string[] ColumnCaptions
        {
            get
            {
                // m_Columns exists only after AddColumns has run, so reading this earlier throws
                // NullReferenceException. The row header column is not in the map, so the result
                // holds the five data captions in the dictionary's enumeration order.
                string[] columnCaptions = new string[m_Columns.Count];

                int i = 0;
                foreach (KeyValuePair<string, SortableGridColumn> pair in m_Columns)
                {
                    columnCaptions[i] = pair.Value.ColumnName;
                    ++i;
                }
                return columnCaptions;
            }
        }

        /// <summary>
        /// Creates and adds the columns of the grid (the coloms are added columns cells make up the grid).
        /// </summary>
        protected override void AddColumns()
        {
            // A fresh map is made on every call, so a repeated AddColumns starts empty instead of
            // hitting duplicate keys.
            m_Columns = new Dictionary<string, SortableGridColumn>();
            AddColumn("_rowheadercolumn_", "RowCaption", null, 1);
            // The message caption comes from the resources, not from the constructor, so its key
            // is the current localised text and it must still differ from the other four captions.
            string messageCaption = new MultiLanguageString("Text_MsgEvent", typeof(V90Resources)).ToString();
            // The second argument is the AlarmHistoryGridItem property behind the column. The two
            // time columns are typed TimeStamp, unlike the three String columns, although their
            // values are strings.
            m_Columns.Add(m_BufferCaption, new SortableGridColumn(m_BufferCaption, "Buffer", SortableGridColumn.SortableColumnType.String));
            m_Columns.Add(m_CodeCaption, new SortableGridColumn(m_CodeCaption, "Code", SortableGridColumn.SortableColumnType.String));
            m_Columns.Add(messageCaption, new SortableGridColumn(messageCaption, "Message", SortableGridColumn.SortableColumnType.String));
            m_Columns.Add(m_TimeComingCaption, new SortableGridColumn(m_TimeComingCaption, "TimeComing", SortableGridColumn.SortableColumnType.TimeStamp));
            m_Columns.Add(m_TimeGoingCaption, new SortableGridColumn(m_TimeGoingCaption, "TimeGoing", SortableGridColumn.SortableColumnType.TimeStamp));

            Column column;
            //BufferColumn
            column = (Column)Grid.AddColumn(m_BufferCaption);
            // Buffer keeps the column's existing painter and only sets its alignment, while the
            // other four get a StringCellPainter; widths total 250+100+445+150+150 = 1095.
            column.SortOrder = ColumnSortOrder.Ascending;
            column.Sorting = true;
            column.Painter.TextAlignment = Alignment.Local;
            column.ReadOnly = true;
            column.Width = 250;

            //Code Column
            column = (Column)Grid.AddColumn(m_CodeCaption);
            column.Painter = new StringCellPainter();
            column.SortOrder = ColumnSortOrder.Ascending;
            column.Sorting = true;
            column.ReadOnly = true;
            column.Width = 100;

            //MessageColumn
            column = (Column)Grid.AddColumn(messageCaption);
            column.Painter = new StringCellPainter();
            column.SortOrder = ColumnSortOrder.Ascending;
            column.Sorting = true;
            column.ReadOnly = true;
            column.Width = 445;

            //TimeComingColum
            column = (Column)Grid.AddColumn(m_TimeComingCaption);
            column.Painter = new StringCellPainter();
            column.SortOrder = ColumnSortOrder.Ascending;
            column.Sorting = true;
            column.ReadOnly = true;
            column.Width = 150;

            //TimeGoingColum
            column = (Column)Grid.AddColumn(m_TimeGoingCaption);
            column.Painter = new StringCellPainter();
            column.SortOrder = ColumnSortOrder.Ascending;
            column.Sorting = true;
            column.ReadOnly = true;
            column.Width = 150;

            // Each registration looks the field name up by caption, so the keys must match exactly
            // the names passed to Grid.AddColumn above.
            AddColumn(m_BufferCaption, m_Columns[m_BufferCaption].ReflectFieldName);
            AddColumn(m_CodeCaption, m_Columns[m_CodeCaption].ReflectFieldName);
            AddColumn(messageCaption, m_Columns[messageCaption].ReflectFieldName);
            AddColumn(m_TimeComingCaption, m_Columns[m_TimeComingCaption].ReflectFieldName);
            AddColumn(m_TimeGoingCaption, m_Columns[m_TimeGoingCaption].ReflectFieldName);
        }

        public override void UpdateSelection()
        {
            // On an empty Container nothing is selected, and both m_SelectedRowIdent and the
            // stored timestamp stay unchanged.
            if (Container.Count > 0)
            {
                // Null means AddRows found no item with the stored timestamp. The first item is
                // chosen and its TimeComing becomes the new key: if the stored alarm is gone from
                // the new data, the selection moves to Container[0].
                if (m_SelectedRowIdent == null)
                {
                    m_SelectedRowIdent = Container[0];
                    LastSelectedGridItemTimeStamp = ((AlarmHistoryGridItem)m_SelectedRowIdent).TimeComing;
                }
                // Selects across all columns, in line with the CellRow selection mode set in
                // CustomizeGrid.
                Grid.Body.SelectionManager.CreateSelection(AreaDescription.AllColumns, new object[1] { m_SelectedRowIdent }, true);
            }
        }

        /// <summary>
        /// Adds the actual items of the grid by using the provided data of Container ArrayList
        /// </summary>
        protected override void AddRows()
        {
            // Starts at the top row, and each InsertRow result becomes the anchor for the next
            // insertion.
            object areaDescription = AreaDescription.TopRow;
            // Cleared first, so a timestamp that is no longer present leaves it null, which makes
            // UpdateSelection fall back to Container[0].
            m_SelectedRowIdent = null;
            foreach (AlarmHistoryGridItem dataItem in Container)
            {
                areaDescription = InsertRow(dataItem, areaDescription, true);
                // Ordinal string comparison. If several items share the timestamp the last one
                // wins, and a null stored timestamp matches items whose TimeComing is null.
                if (dataItem.TimeComing == LastSelectedGridItemTimeStamp) m_SelectedRowIdent = areaDescription;
            }
        }
        /// <summary>
        /// Creates the custom grid's settings
        /// </summary>
        protected override void CustomizeGrid()
        {
            // Base settings come first and are then overridden: every body in Grid.Bodies gets the
            // shared view mode and CellRow selection.
            base.CustomizeGrid();

            foreach (Siemens.Automation.UI.Controls.Grid.IGrid grid in Grid.Bodies)
            {
                var castedGrid = (Siemens.Automation.UI.Controls.Grid.Grid)grid;
                castedGrid.GridViewMode = ViewMode.Shared;
                castedGrid.SelectionMode = SelectionMode.CellRow;
            }
            Grid.Body.DisplayContextMenu = false;

            Grid.RowHeader.RowHeaderVisible = true; //needed to get images to display
            Grid.ColumnHeader.DisplayContextMenu = false;
            Grid.Body.SelectionManager.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.CellRow;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // m_Columns is assigned only in AddColumns, so this relies on the columns having been
            // added before disposal.
            base.Dispose(disposing);
            Container = null;
            m_Columns.Clear();
            m_Columns = null;
        }
    }
}
