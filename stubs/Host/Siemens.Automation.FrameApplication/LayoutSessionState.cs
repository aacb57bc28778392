// Stand-in for the host framework: the session of a view's layout, with the view's own state (e.g. the selected section).
namespace Siemens.Automation.FrameApplication
{
    public class LayoutSessionState
    {
        public object ViewSpecificState { get; set; }
    }
}
