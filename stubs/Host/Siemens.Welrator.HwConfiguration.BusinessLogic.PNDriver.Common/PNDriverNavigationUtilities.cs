// Stand-in for the host framework: navigation for the PN driver: the compile target and the GSD files of its devices.
using System.Collections.Generic;
using System.Linq;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.Common
{
    public static class PNDriverNavigationUtilities
    {
        /// <summary>The GSD file of each IO device found by the last target search, by device name.</summary>
        public static Dictionary<string, string> GsdFileNames { get; } = new Dictionary<string, string>();

        /// <summary>The PROFINET interface below the compile base that controls an IO system: the PN driver's controller target. Also collects the GSD files of its IO devices.</summary>
        public static ICoreObject FindPNDriverControllerTarget(IEvvazaBasicsFacade facade, ICoreObject compileBase)
        {
            GsdFileNames.Clear();
            CoreObject target = (compileBase as CoreObject)?.Descendants().FirstOrDefault(o =>
                DeviceItemType.Get(o).InterfaceSubmodule && NavigationUtilities.GetIOController(o) != null);
            if (target == null)
                return null;
            foreach (ICoreObject ioDevice in NavigationUtilities.GetIoDevicesOfIoController(NavigationUtilities.GetIOController(target)))
            {
                var device = (CoreObject)NavigationUtilities.DeviceOf(ioDevice);
                string gsd = device.Descendants().Select(o => o.Get<string>("GsdFileName")).FirstOrDefault(g => g != null);
                if (gsd != null)
                    GsdFileNames[device.Name] = gsd;
            }
            return target;
        }
    }
}
