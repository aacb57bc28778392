// Stand-in for the host framework: tells which editor is active.

namespace Siemens.Automation.FrameApplication
{
    public interface IActiveEditorService
    {
        IEditorFrame ActiveEditor { get; }
    }
}
