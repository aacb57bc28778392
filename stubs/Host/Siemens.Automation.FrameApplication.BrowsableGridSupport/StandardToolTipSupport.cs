// Stand-in for the host framework: the tool-tip support of a browsable grid: the grid parts it serves and the tip of a body cell.
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public class StandardToolTipSupport : IToolTipSupport
    {
        protected virtual GridParts OnRequiredForGridParts => GridParts.None;

        protected virtual ToolTipInfo OnCreateBodyToolTipInfo(IGrid body, GridToolTipInfoEventArgs gridToolTipInfoEventArgs) => null;
    }
}
