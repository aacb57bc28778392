// Stand-in for the host framework: why a view's session is taken or restored.
namespace Siemens.Automation.FrameApplication
{
    public enum SessionReason { Sleeping = 0, ContextIsLeaving = 1 }
}
