// Stand-in for the host framework: named navigations of the host: GetIOControllersLocalExt gives the IO controllers of a CPU's interfaces, GetMasterOfHeadModule the objects a head module's "Master" links name.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class LinkNavigator : ILinkNavigator
    {
        public IEvvazaCoreObjectCollection GetObjects(ICoreObject start, string navigatorName, string navigation)
        {
            switch (navigation)
            {
                case "GetIOControllersLocalExt":
                    return new EvvazaCoreObjectCollection(((CoreObject)start).Descendants().Where(o => o.TypeNames.Contains("IoController")).Cast<ICoreObject>().ToList());
                case "GetMasterOfHeadModule":
                    return new EvvazaCoreObjectCollection(start?.GetLinkedObjects("Master").ToList() ?? new List<ICoreObject>());
                default:
                    return new EvvazaCoreObjectCollection(new ICoreObject[0]);
            }
        }
    }
}
