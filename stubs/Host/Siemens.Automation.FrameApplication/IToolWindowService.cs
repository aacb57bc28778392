// Stand-in for the host framework: finds the tool windows of an id.
using Siemens.Automation.FrameApplication.TaskCards;

namespace Siemens.Automation.FrameApplication
{
    public interface IToolWindowService
    {
        IToolWindow[] FindToolWindows(string id, Responsibility responsibility);
    }
}
