// Stand-in for the host framework: a support of a browsable grid (IToolTipSupport).

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public interface IToolTipSupport
    {
    }
}
