// Stand-in for the host framework: tells which view is active.
namespace Siemens.Automation.FrameApplication
{
    public interface IActiveView
    {
        IView ActiveView { get; }
    }
}
