// Stand-in for the host framework: navigation and attribute shortcuts on config objects and core objects.
using System.Linq;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static class ConfigObjectExtensions
    {
        /// <summary>The CPU above an item, or null.</summary>
        public static IConfigBase GetCpu(this IConfigObject deviceItem)
        {
            ICoreObject cpu = deviceItem.CoreObject;
            while (cpu != null && !DeviceItemType.IsCpu(cpu))
                cpu = cpu.Parent;
            return cpu == null ? null : Project.ConfigObjectOf(cpu);
        }

        public static IConfigBase GetConfigObject(this ICoreObject coreObject) => coreObject == null ? null : Project.ConfigObjectOf(coreObject);
    }
}

