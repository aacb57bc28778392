// Stand-in for the host framework: decides which browsables a browsable grid shows.

namespace Siemens.Automation.Basics.Browsing
{
    public interface IBrowsingFilter
    {
    }
}
