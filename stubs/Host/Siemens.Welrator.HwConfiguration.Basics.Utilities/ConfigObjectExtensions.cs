// Stand-in for the host framework: navigation and attribute shortcuts on config objects and core objects.
using System.Linq;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static class ConfigObjectExtensions
    {
        public static string GetName(this IConfigObject configObject) => AttributeUtilities.GetName(configObject);

        public static int GetPositionNumber(this IConfigObject configObject) => AttributeUtilities.GetPositionNumber(configObject);

        /// <summary>The IO device of an interface submodule.</summary>
        public static IConfigBase GetIODevice(this IConfigObject interfaceSubmodule)
        {
            ICoreObject ioDevice = NavigationUtilities.GetIODevice(interfaceSubmodule.CoreObject, null);
            return ioDevice == null ? null : Project.ConfigObjectOf(ioDevice);
        }

        /// <summary>The device (topmost device item) above an item.</summary>
        public static IConfigBase GetDevice(this IConfigObject deviceItem) => Project.ConfigObjectOf(NavigationUtilities.DeviceOf(deviceItem.CoreObject));

        /// <summary>The CPU above an item, or null.</summary>
        public static IConfigBase GetCpu(this IConfigObject deviceItem)
        {
            ICoreObject cpu = deviceItem.CoreObject;
            while (cpu != null && !DeviceItemType.IsCpu(cpu))
                cpu = cpu.Parent;
            return cpu == null ? null : Project.ConfigObjectOf(cpu);
        }

        public static IConfigBase GetConfigObject(this ICoreObject coreObject) => coreObject == null ? null : Project.ConfigObjectOf(coreObject);

        public static ICoreObject GetLinkedObject(this ICoreObject coreObject, RelationId relation) =>
            coreObject.GetLinkedObjects(relation, GetLinkedObjectsFlags.None).FirstOrDefault();

        /// <summary>The virtual modules below a virtual device; the head module only when asked for.</summary>
        public static ICoreObject[] GetVirtualModules(this ICoreObject virtualDevice, bool includeHeadModule) =>
            ((CoreObject)virtualDevice).Descendants().Where(o => o != virtualDevice && DeviceItemType.Get(o).Virtual && DeviceItemType.Get(o).Module
                && (includeHeadModule || !DeviceItemType.Get(o).Headmodule)).Cast<ICoreObject>().ToArray();
    }
}
