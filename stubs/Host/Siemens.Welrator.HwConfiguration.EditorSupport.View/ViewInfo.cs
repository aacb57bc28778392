// Stand-in for the host framework: the view info the host hands an editor view (the root menu it shows).
namespace Siemens.Welrator.HwConfiguration.EditorSupport.View
{
    public class ViewInfo : IViewInfo
    {
        public ViewInfo(string mddRootMenuId) { MddRootMenuId = mddRootMenuId; }

        public string MddRootMenuId { get; }
    }
}
