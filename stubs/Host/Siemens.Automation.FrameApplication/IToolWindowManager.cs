// Stand-in for the host framework: the frame's tool windows (e.g. the global feedback window), found by id.
namespace Siemens.Automation.FrameApplication
{
    public interface IToolWindowManager
    {
        IToolWindowService GetGlobalToolWindowService();
    }
}
