// Stand-in for the host framework: the standard context menu of a browsable grid.
namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public class StandardContextMenuSupport : IContextMenuSupport
    {
    }
}
