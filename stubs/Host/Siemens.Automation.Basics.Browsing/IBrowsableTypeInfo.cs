// Stand-in for the host framework: the type of a browsable.

namespace Siemens.Automation.Basics.Browsing
{
    public interface IBrowsableTypeInfo
    {
    }
}
