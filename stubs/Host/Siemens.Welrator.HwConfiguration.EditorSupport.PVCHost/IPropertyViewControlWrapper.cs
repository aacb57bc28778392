// Stand-in for the host framework: the property view around an editor page: refreshes it and tells of section changes.

namespace Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost
{
    public interface IPropertyViewControlWrapper
    {
        void UpdatePropertyView();
        event PVCSectionChangedEventHandler SectionChanged;
    }
}
