/*
 * Declares a single method returning the tooltip information for a grid.
 */
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    interface IGridToolTipInfo
    {
        ToolTipInfo GetToolTipInfo();
    }
}
