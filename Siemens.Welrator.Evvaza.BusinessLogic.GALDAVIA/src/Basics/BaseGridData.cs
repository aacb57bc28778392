/*
 * Base for grid view data: derived classes supply the columns and rows, and this class drives the
 * grid through creation and refill. CreateGrid sets the order: create the grid, add columns, bind
 * this object as body data, add rows, customize, register tooltips, then DoOperation. Refresh
 * clears and rebuilds the rows inside a suspended update. InsertRow attaches a row item and its
 * header object to the row's cell list.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.ObjectFrame;
using System.Runtime.InteropServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics
{
    #region class BaseGridData
    [ComVisible(false)]
    public abstract class BaseGridData : ViewData
    {
        #region fields

        Grid m_Grid = null;
        /// <summary>
        /// Counter starting at 1; this class only stores it for derived classes.
        /// </summary>
        protected int Index
        {
            get
            {
                return m_Index;
            }
            set
            {
                m_Index = value;
            }
        }
        int m_Index = 1;
        Siemens.Automation.OnlineHelp.ITipInfoProvider m_TipInfoProvider;

        #endregion

        public Grid Grid
        {
            get { return m_Grid; }
            set { m_Grid = value; }
        }

        protected abstract void AddColumns();

        #region abstract methods

        protected abstract void AddRows();

        #endregion

        #region constructor

        protected BaseGridData(Grid grid)
        {
            m_Grid = grid;
            m_TipInfoProvider = Siemens.Automation.OnlineHelp.TipInfoProviderFactory.Create();
        }

        #endregion

        /// <summary>
        /// AddColumns runs before Grid.Body.GridData is set to this object, and AddRows runs after
        /// it. Tooltips are registered on the column header after CustomizeGrid.
        /// </summary>
        public virtual void CreateGrid()
        {
            Grid.Create(null);
            AddColumns();
            Grid.Body.GridData = this;
            AddRows();
            CustomizeGrid();

            this.m_TipInfoProvider.Register(this.Grid.ColumnHeader.ToolTipManager);

            Grid.DoOperation();
        }

        #region update selection

        public virtual void UpdateSelection()
        {
        }

        #endregion

        #region insertRow

        /// <summary>
        /// Returns AreaDescription.BottomRow without inserting when data or the starting row is
        /// null. Otherwise the row's entry in RowCellAssoc, which must be an ArrayList, receives
        /// the item and then a RowHeaderObject, and the new row's identifier is returned.
        /// </summary>
        protected object InsertRow(BaseGridDataItem data, object startingRowIdentifier, bool directionFlag)
        {
            if (data == null) return AreaDescription.BottomRow;
            if (startingRowIdentifier == null) return AreaDescription.BottomRow;

            base.InsertRow(startingRowIdentifier, directionFlag, data.RowIdent, null);
            ArrayList arrayList = (ArrayList)RowCellAssoc[data.RowIdent];
            arrayList.Add(data);
            arrayList.Add(new RowHeaderObject(data.RowHeader));

            return data.RowIdent;
        }

        #endregion

        #region (re)fill grid

        /// <summary>
        /// Does nothing while the grid has no body. Rows and the hierarchy are cleared before
        /// AddRows so old entries don't mix with the new ones, and UpdateSelection runs before
        /// EndUpdate.
        /// </summary>
        public virtual void Refresh()
        {
            if (Grid.Body != null)
            {
                Grid.BeginUpdate();
                Grid.SuspendLayout();

                base.DeleteRows(AreaDescription.AllRows);
                HierarchyAssociation.Clear();

                AddRows();

                Grid.Body.Rebuild();
                Grid.ResumeLayout();

                UpdateSelection();

                Grid.EndUpdate();
            }
        }

        #endregion

        /// <summary>
        /// Turns off user reordering of rows and columns; CreateGrid calls this after the rows are
        /// added.
        /// </summary>
        protected virtual void CustomizeGrid()
        {
            Grid.RowHeader.AllowRowReorder = false;
            Grid.ColumnHeader.AllowColumnReorder = false;
        }
    } 
    #endregion
}
