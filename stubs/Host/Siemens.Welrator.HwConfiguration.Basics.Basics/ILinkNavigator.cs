// Stand-in for the host framework: named navigations from an object to related objects.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface ILinkNavigator
    {
        IEvvazaCoreObjectCollection GetObjects(ICoreObject start, string navigatorName, string navigation);
    }
}
