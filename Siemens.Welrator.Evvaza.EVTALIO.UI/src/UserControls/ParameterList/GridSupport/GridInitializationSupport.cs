using System;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport
{
    /// <summary>
    /// This class is the access point for the initial display of the parameter grid,
    /// for example initialization of the grid columns is given by the <see cref="GridColumnSupport" /> class.
    /// </summary>
    internal class GridInitializationSupport : AbstractInitializationSupport
    {
        #region Protected methods / functions

        /// <summary>
        /// Sets the default layout of the grid including the header and the body.
        /// </summary>
        /// <param name="grid">Parameter grid.</param>
        protected override void OnSetLayout(Grid grid)
        {
            // Casts below assume the grid's body and row header implement IGridStockLayout and
            // IContextMenuBase; otherwise they fail with a null reference.
            if (grid == null)
            {
                throw new ArgumentNullException(nameof(grid));
            }

            // Accessible name lets UI automation find this grid.
            grid.AccessibleName = "ParameterList_Grid";
            grid.GridLayout.GridBorder = true;

            #region GridColumnHeader

            // Column header layout
            grid.ColumnHeader.AllowColumnReorder = false;
            // Header sorting is turned off; row order comes from the ascending sorter set on the
            // Number column.
            grid.ColumnHeader.Sorting = false;
            grid.ColumnHeader.SelectionManager.RightMouseButtonSelect = false;

            #endregion

            #region GridBody
            var gridStockLayout = grid.Body as IGridStockLayout;
            gridStockLayout.GridViewMode = ViewMode.Grid;

            // Body layout
            grid.Body.SelectionManager.SelectionMode = SelectionMode.ScalarCurrentIncrement;
            grid.Body.GridLayout.AllowColumnAutoResize = true;
            grid.Body.GridLayout.WholeHorizontalRoom = true;

            // Delays are in milliseconds: 3000 ms before the first tooltip, 3500 ms for cascading
            // ones.
            grid.ToolTipManager.InitialDelayForCascade = 3500;
            grid.ToolTipManager.InitialDelay = 3000;

            #endregion

            #region GridRowHeader
            var gridRowHeader = grid.RowHeader as IContextMenuBase;
            gridRowHeader.DisplayContextMenu = true;
            grid.RowHeader.RowHeaderVisible = true;
            grid.RowHeader.ToolTipManager.InitialDelayForCascade = 3500;
            grid.RowHeader.ToolTipManager.InitialDelay = 3000;
            grid.RowHeader.ToolTipManager.DisplayToolTipOnMouseNavigation = true;
            grid.RowHeader.SelectionManager.RightMouseButtonSelect = false;
            #endregion
        }

        #endregion
    }
}
