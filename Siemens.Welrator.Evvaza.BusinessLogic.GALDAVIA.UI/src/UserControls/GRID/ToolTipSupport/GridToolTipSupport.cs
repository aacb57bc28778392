/*
 * Supplies tooltips for body cells of the grid. For a cell it treats the row identifier as a
 * property container and reads the property named by the column identifier. If that property
 * offers tooltip info, the formatted tip and its text are copied into the event arguments and
 * returned; otherwise the method returns null.
 */
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;

using Siemens.Automation.FrameApplication.BrowsableGridSupport;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.ToolTipSupport
{
    internal class GridToolTipSupport : StandardToolTipSupport
    {
        public GridParts SupportedParts
        {
            get { return GridParts.Body; }
        }

        protected override GridParts OnRequiredForGridParts
        {
            // Adds the body to the parts the base class already handles, so tooltips for body
            // cells are requested from this class.
            get { return base.OnRequiredForGridParts | SupportedParts; }
        }


        protected override ToolTipInfo OnCreateBodyToolTipInfo(IGrid body, GridToolTipInfoEventArgs gridToolTipInfoEventArgs)
        {
            var toolTipForGridAdapter = GetToolTipForGridAdapter(gridToolTipInfoEventArgs);

            if (toolTipForGridAdapter == null)
            {
                return null;
            }

            var toolTipInfo = toolTipForGridAdapter.GetToolTipInfo();
            // The formatted tip and the plain text are written into the event arguments as well as
            // being returned.
            gridToolTipInfoEventArgs.FixedFormattedTipInfo = toolTipInfo.CascadedTipInfo;
            gridToolTipInfoEventArgs.ToolTipText = toolTipInfo.ToolTipStandardText;

            return toolTipInfo;
        }


        private IGridToolTipInfo GetToolTipForGridAdapter(ToolTipMessageEventArgs toolTipMessageEventArgs)
        {
            // A direct cast: a row identifier that is not a property container throws here, while
            // a null one yields no tooltip.
            var itemObject = (Automation.Basics.DataBinding.IPropertyContainer)toolTipMessageEventArgs.Cell.RowIdentifier;
            if (itemObject == null)
            {
                return null;
            }

            var attributeName = toolTipMessageEventArgs.Cell.ColumnIdentifier;

            // A property value that is null or does not implement IGridToolTipInfo gives null.
            return itemObject[attributeName] as IGridToolTipInfo;
        }
    }
}
