// Stand-in for the host framework: a view of the host's frame, shown in a view frame.
namespace Siemens.Automation.FrameApplication
{
    public interface IView
    {
        IViewFrame ViewFrame { get; }
    }
}
