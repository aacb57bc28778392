// Stand-in for the host framework: a support of a browsable grid (IContextMenuSupport).

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public interface IContextMenuSupport
    {
    }
}
