// Stand-in for the host framework: an editor view of a device: shown for a view info, told of online transitions.
namespace Siemens.Welrator.HwConfiguration.EditorSupport.View
{
    public interface IEditorView
    {
        void Show(IViewInfo viewInfo);
        void PostOnlineTransition(string onlineMode);
    }
}
