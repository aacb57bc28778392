/*
 * Sets the fixed layout and behavior of the traversing block grid when the framework asks for it:
 * border, size, position, header and body options, selection mode and tooltip delays.
 */
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Dpi;
using System;
using System.Drawing;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    /// <summary>
    /// Defines the layout of the grid control in Program Structure editor 
    /// </summary>
    internal class GridInitializationSupport : AbstractInitializationSupport
    {
        protected override void OnSetLayout(Grid grid)
        {
            if (grid == null)
            {
                // A null grid stops the layout with ArgumentNullException before any setting is
                // applied.
                throw new ArgumentNullException(nameof(grid));
            }

            //---------Generall Grid settings---------
            grid.AccessibleName = "ProgramTraversingBlock";
            grid.GridLayout.GridBorder = true;
            // Size and location are given at the base scale and passed through DpiAwarenessHelper,
            // so the 1000 by 326 grid placed at 5, 43 scales with the display setting.
            grid.Height = DpiAwarenessHelper.GetScaledValue(326);
            grid.Width = DpiAwarenessHelper.GetScaledValue(1000);
            //---------Column Header Settings---------
            grid.ColumnHeader.AllowColumnReorder = false;
            // Together with the reorder flag above, this keeps the column header from sorting or
            // rearranging columns.
            grid.ColumnHeader.Sorting = false;
            grid.ColumnHeader.SelectionManager.RightMouseButtonSelect = false;

            //---------Grid Body Settings---------
            grid.Body.GridViewMode = ViewMode.GridView;
            // Lets the user select several cells at once.
            grid.Body.SelectionManager.SelectionMode = SelectionMode.MultiCellSelect;
            grid.Body.GridLayout.AllowColumnAutoResize = true;
            grid.Body.GridLayout.WholeHorizontalRoom = true;
            grid.Location = DpiAwarenessHelper.GetScaledPoint(new Point(5, 43));
            // The cascade delay of 3500 is set longer than the initial delay of 3000, both here
            // and for the row header.
            grid.ToolTipManager.InitialDelayForCascade = 3500;
            grid.ToolTipManager.InitialDelay = 3000;

            //---------Row Header Settings---------
            grid.RowHeader.DisplayContextMenu = true; 
            grid.RowHeader.RowHeaderVisible = true;
            grid.RowHeader.ToolTipManager.InitialDelayForCascade = 3500;
            grid.RowHeader.ToolTipManager.InitialDelay = 3000;
            grid.RowHeader.ToolTipManager.DisplayToolTipOnMouseNavigation = true;
            grid.RowHeader.SelectionManager.RightMouseButtonSelect = false;
        }

    }
}
