// Stand-in for the host framework: tells the editor that is active in the host's window.
namespace Siemens.Automation.FrameApplication
{
    public interface IActiveEditorService
    {
        IEditorFrame ActiveEditor { get; }
    }
}
