// Stand-in for the host framework: a list of core objects that a navigation found.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IBaseEvvazaCoreObjectCollection : ICoreObjectCollection
    {
    }
}
