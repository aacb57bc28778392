// Stand-in for the host framework: gives the children and parent of browsables, with a sorter and filter.

namespace Siemens.Automation.Basics.Browsing
{
    public interface IBrowsableProvider
    {
        string GetRealPropertyName(IBrowsable browsable, string propertyName);
        IBrowsableCollection GetChildren(IBrowsable parent);
        bool HasChildren(IBrowsable parent);
        IBrowsable GetParent(IBrowsable child);
        IBrowsingSorter Sorter { get; set; }
        IBrowsingFilter Filter { get; set; }
    }
}
