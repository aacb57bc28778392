// Stand-in for the host framework: reads of common device-item attributes.
using System;
using System.Globalization;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static class AttributeUtilities
    {
        public static string GetName(IConfigObject configObject) => configObject.AttributeAccess.GetAnyAttribute<string>("Name", new AttributeAccessCode(), string.Empty);

        public static int GetPositionNumber(IConfigObject configObject) => configObject.AttributeAccess.GetAnyAttribute<int>("PositionNumber", new AttributeAccessCode(), 0);

        /// <summary>Compares the firmware version of the CPU the object belongs to with major.minor: negative when older, 0 when equal, positive when newer.</summary>
        public static int CheckFwVersionCPU(ICoreObject deviceItem, int major, int minor)
        {
            ICoreObject cpu = deviceItem;
            while (cpu != null && !DeviceItemType.IsCpu(cpu))
                cpu = cpu.Parent;
            string fw = (cpu as CoreObject)?.Get<string>("FwVersion") ?? string.Empty;
            string[] parts = fw.TrimStart('V', 'v').Split('.');
            int fwMajor = parts.Length > 0 && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int a) ? a : 0;
            int fwMinor = parts.Length > 1 && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int b) ? b : 0;
            return fwMajor != major ? fwMajor.CompareTo(major) : fwMinor.CompareTo(minor);
        }
    }
}
