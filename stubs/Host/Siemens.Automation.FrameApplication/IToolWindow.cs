// Stand-in for the host framework: a tool window of the frame.
namespace Siemens.Automation.FrameApplication
{
    public interface IToolWindow
    {
        void Activate(bool setFocus);
    }
}
