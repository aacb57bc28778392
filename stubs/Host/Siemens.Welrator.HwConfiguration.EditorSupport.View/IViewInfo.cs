// Stand-in for the host framework: what an editor view shows: the root menu of the device description it starts at.
namespace Siemens.Welrator.HwConfiguration.EditorSupport.View
{
    public interface IViewInfo
    {
        string MddRootMenuId { get; }
    }
}
