using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.OnlineHelp;
using Siemens.Automation.UI;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics.Alarms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Diagnostics.Alarms
{
    using Grid = Siemens.Automation.UI.Controls.Grid.Grid;
    using GridItem = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics.Alarms.GridItem;
    /// <summary>
    /// Grid view data for alarms: every row gets a number, starting at 1, in its row header, and
    /// cells with help show a help tooltip.
    /// </summary>
    internal class GridData : ViewData
    {
        private Grid m_grid;
        private string m_CaptionNumber;
        private string m_CaptionDesc;
        /// <summary>
        /// The provider is created when the instance is constructed, so the null check there always
        /// creates it.
        /// </summary>
        public ITipInfoProvider m_TipInfoProvider;

        /// <summary>
        /// GridData constructor
        /// </summary>
        public GridData(Grid grid, List<GridItem> container, string captionNumber, string captionDesc)
        {
            Container = container;
            m_grid = grid;
            m_CaptionNumber = captionNumber;
            m_CaptionDesc = captionDesc;
            // create a tip info object, if it does not yet exist
            if (m_TipInfoProvider == null)
                m_TipInfoProvider = TipInfoProviderFactory.Create();
        }

        public List<GridItem> Container { get; set; }

        /// <summary>
        /// Name of the grid
        /// </summary>
        public string Name
        {
            get { return m_grid.Name; }
        }

        /// <summary>
        /// Refresh the Lines that are written into the grid on opening the user control
        /// </summary>
        /// <param name="container">List of the datastructure to process</param>
        public void Refresh(List<GridItem> container)
        {
            Container = container;
            Refresh();
        }

        /// <summary>
        /// Refresh the Lines that are written into the grid
        /// </summary>
        public virtual void Refresh()
        {
            // The grid is rebuilt inside a BeginUpdate/EndUpdate and SuspendLayout/ResumeLayout
            // bracket; the calls must stay paired.
            m_grid.BeginUpdate();
            m_grid.SuspendLayout();

            // deletes all rows 
            DeleteRows(AreaDescription.AllRows);

            // clear hierarchies
            HierarchyAssociation.Clear();

            // insert rows
            AddRows();

            CustomizeGrid();
            m_grid.Body.Rebuild(); // necessary since dom rows are not shown otherwise
            m_grid.ResumeLayout();
            m_grid.EndUpdate();
        }

        /// <summary>
        /// This methode is used to show the helpstring for text and number cells
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">toolinfo event</param> 
        private void GridBody_ToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {
            // retreive the grid dataview
            GridItem rowData = (GridItem)e.Cell.RowIdentifier;

            // This check comes after e.Cell has already been read, so it cannot protect that read.
            if ((e == null) || m_TipInfoProvider == null)
                return;


            // A tooltip is shown only when the row has both a description and a help id; any '#'
            // in the help id is replaced by '/' when the link is built.
            if (rowData.Desc != null && rowData.Help != null)
            {
                // Original ID
                e.ToolTipText = rowData.Desc;

                //new ID
                string helpLink = m_TipInfoProvider.IdHelpReference + rowData.Help.Replace("#", "/");

                if ((helpLink != null) && (!string.IsNullOrEmpty(helpLink)))
                {
                    ToolTipInfo info = new ToolTipInfo(rowData.Desc, helpLink);

                    info.ToolTipWidth = 600;

                    // The resolved tip info replaces the cascaded info that was set before; if
                    // resolving fails, tipInfo is whatever TryResolve returns through out.
                    e.ToolTipText = info.ToolTipStandardText;
                    e.FixedFormattedTipInfo = info.CascadedTipInfo;
                    Siemens.Automation.Basics.FormattedText.Model.TipInfo tipInfo;
                    m_TipInfoProvider.TryResolve(helpLink, null, out tipInfo); 


                    info.CascadedTipInfo = tipInfo;
                    e.FixedFormattedTipInfo = tipInfo;
                    ((Grid)sender).ToolTipManager.InitialDelay = 500;

                    // set the tool tip and its text	
                    info.SetToolTip((Control)sender);
                }
            }
        }



        /// <summary>
        /// Inserts rows to the grid(body)
        /// </summary>
        protected void AddRows()
        {
            // Rows are chained: each new row is inserted after the previous one, and the first
            // goes after the top row.
            object previous = AreaDescription.TopRow;
            int rowCount = 1;
            foreach (GridItem rowData in Container)
            {
                // Numbering starts at 1 and follows the container order, so the third item gets
                // "3".
                rowData.RowHeader = string.Format("{0}", rowCount++);
                if (rowData == null)
                    previous = AreaDescription.BottomRow;

                if (previous == null)
                    previous = AreaDescription.BottomRow;

                // add a row for the current DeviceAssemblyRowData 
                InsertRow(previous, true, rowData, null);
                // The cell association holds the row object first and its header object second;
                // InsertRow must already have created the entry.
                ArrayList cellAssociation = (ArrayList)RowCellAssoc[rowData];
                cellAssociation.Add(rowData);
                cellAssociation.Add(new RowHeaderObject(rowData.RowHeader));
                previous = rowData; 
            }
           
        }

        /// <summary>
        /// Inserts columns to the grid (body)
        /// </summary>
        protected void AddColumns()
        {
            // Add a column headers, on default the first column is a special 
            // column type called rowheadercolumn
            AddColumn("_rowheadercolumn_", "RowCaption", null, 1);

            // Add a new column to the grid, on default all new columns are defined as state columns
            if (m_CaptionNumber != null)
            {
                // The number and description columns are added to the grid with fixed widths of 90
                // and 510, sorting off and read only; a null caption skips the column.
                Column newColumn = m_grid.AddColumn(m_CaptionNumber, null);
                newColumn.Painter = new StringCellPainter();
                newColumn.SortOrder = ColumnSortOrder.Ascending;      // Setters inside grid.dll - see gridcolumn.cs for further information - new style
                newColumn.Sorting = false;
                newColumn.ReadOnly = true;
                newColumn.Width = 90;
            }

            if (m_CaptionDesc != null)
            {
                Column newColumnDesc = m_grid.AddColumn(m_CaptionDesc, null);
                newColumnDesc.Painter = new StringCellPainter();
                newColumnDesc.SortOrder = ColumnSortOrder.Ascending;      // Setters inside grid.dll - see gridcolumn.cs for further information - new style
                newColumnDesc.Sorting = false;
                newColumnDesc.ReadOnly = true;
                newColumnDesc.Width = 510;
            }

            // Number            
            if (m_CaptionNumber != null)
            {
                // Each column is registered with the view data under the property name it reads
                // from GridItem.
                AddColumn(m_CaptionNumber, "Number", null, 0);
            }

            // Desc
            if (m_CaptionDesc != null)
            {
                AddColumn(m_CaptionDesc, "Desc", null, 0);
            }    
        }

        /// <summary>
        /// Creates a new Grid
        /// </summary>
        public virtual void CreateGrid()
        {
            // The grid is created first, then columns come before rows, and the data is bound only
            // after both exist.
            m_grid.Create(null);

            // insert columns and rows
            AddColumns();
            AddRows();

            // connect the data to the grid
            m_grid.Body.GridData = this;

            // customize the grid layout
            CustomizeGrid();

            // register the tooltipmanager inside a tipInfoProvider object
            if (m_TipInfoProvider != null)
            {
                // Only the column header tooltips are registered here; body tooltips come from the
                // ToolTipInfoRequest handler attached below.
                m_TipInfoProvider.Register(m_grid.ColumnHeader.ToolTipManager);
            }

            // update the don at the end
            m_grid.DoOperation();

            // The handler is attached once per CreateGrid call and detached in Dispose.
            m_grid.Body.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(GridBody_ToolTipInfoRequest);
        }

        /// <summary>
        /// Toggles between the online and the disabled gray color of the RUN tab
        /// </summary>
        /// <param name="onlineState">Parametrization is connected to a station</param>
        public void SetGridOnlineColor(bool onlineState)
        {
            // Online state picks the online read-only colour, otherwise the disabled read-only
            // colour; it is applied to the grid and to every column painter in every body.
            System.Drawing.Color newColor =
                onlineState ? ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly : ThemeManager.Instance.GetTheme().Color.GridReadonly;

            m_grid.BackColor = newColor;
            foreach (IGrid body in m_grid.Bodies)
            {
                foreach (Column column in body.Columns)
                {
                    column.Painter.BackColor = newColor;
                }
            }
        }

        /// <summary>
        /// Releases allocated unmanaged resources and calls the Dispose method of all controls
        /// </summary>
        /// <param name="disposing">true when called by the runtime</param>
        protected override void Dispose(bool disposing)
        {
            // The handler is detached before the base Dispose so the grid does not call back into
            // a disposed instance.
            if (m_grid != null)
            {
                m_grid.Body.ToolTipManager.ToolTipInfoRequest -= new EventHandler<GridToolTipInfoEventArgs>(GridBody_ToolTipInfoRequest);
            }

            base.Dispose(disposing);

            Container = null;
        }

        #region Helper

        /// <summary>
        /// Reordering, context menus and multi-row selection are turned off; every body uses
        /// document view with cell selection.
        /// </summary>
        protected void CustomizeGrid()
        {
            // row/column reorder (Spaltenreihung)
            m_grid.RowHeader.AllowRowReorder = false;
            m_grid.ColumnHeader.AllowColumnReorder = false;

            // selection mode
            foreach (Grid bodyGrid in m_grid.Bodies)
            {
                Grid grid = (Grid)bodyGrid;
                grid.GridViewMode = ViewMode.Document;
                grid.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.CellSelect;
            }

            m_grid.Body.DisplayContextMenu = false;
            m_grid.RowHeader.RowHeaderVisible = true;

            // hide context menu
            m_grid.ColumnHeader.DisplayContextMenu = false;

            // selectionmode
            m_grid.Body.SelectionManager.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.CellSelect;

        }
        #endregion
    }
}
