// Stand-in for the host framework: orders the browsables of a browsable grid.

namespace Siemens.Automation.Basics.Browsing
{
    public interface IBrowsingSorter
    {
    }
}
