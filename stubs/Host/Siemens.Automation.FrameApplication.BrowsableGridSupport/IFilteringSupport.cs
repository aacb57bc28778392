// Stand-in for the host framework: a support of a browsable grid (IFilteringSupport).

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public interface IFilteringSupport
    {
    }
}
