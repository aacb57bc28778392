// Stand-in for the host framework: isochronous-mode helpers of the PN driver.
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;
using HostStandIn;

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.IsochronousMode
{
    public static class IsochronHelper
    {
        /// <summary>Isochronous mode is on when the interface's PnIsoModeEnabled is set.</summary>
        public static bool IsIsochronousModeEnabled(IConfigObject controllerInterfaceSubmodule) =>
            controllerInterfaceSubmodule != null && controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<bool>("PnIsoModeEnabled", new AttributeAccessCode(), false);

        /// <summary>Whether the controller's interface works with time-sensitive networking.</summary>
        public static bool IsControllerTsnCapable(ICoreObject controllerInterfaceSubmodule) =>
            (controllerInterfaceSubmodule as CoreObject)?.Get<bool>("PnTsnCapable") ?? false;

        public static IConfigBase GetCpu(IConfigObject deviceItem) => deviceItem?.GetCpu();
    }
}
