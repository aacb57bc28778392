// Stand-in for the host framework: the active editor service; the start shows pages in plain windows, so no editor is active.
using Siemens.Automation.FrameApplication;

namespace HostStandIn
{
    public class ActiveEditorService : StandInDlc, IActiveEditorService
    {
        public const string DlcName = "Siemens.Automation.FrameApplication.ActiveEditorService";

        public IEditorFrame ActiveEditor => null;
    }
}
