// Stand-in for the host framework: named navigations of the host: GetIOControllersLocalExt gives the IO controllers of a CPU's interfaces.
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class LinkNavigator : ILinkNavigator
    {
        public object GetObjects(ICoreObject start, string navigatorName, string navigation)
        {
            switch (navigation)
            {
                case "GetIOControllersLocalExt":
                    return new EvvazaCoreObjectCollection(((CoreObject)start).Descendants().Where(o => o.TypeNames.Contains("IoController")).Cast<ICoreObject>().ToList());
                default:
                    return new EvvazaCoreObjectCollection(new ICoreObject[0]);
            }
        }
    }
}
