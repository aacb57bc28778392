// Stand-in for the host framework: the kind of a device item (module, submodule, rack, interface, port, CPU, …), read from the type names the object is of.
using System.Linq;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public class DeviceItemType
    {
        private readonly ICoreObject m_Core;

        private DeviceItemType(ICoreObject core) { m_Core = core; }

        public static DeviceItemType Get(ICoreObject deviceItem) => new DeviceItemType(deviceItem);
        public static DeviceItemType Get(IConfigObject deviceItem) => new DeviceItemType(deviceItem?.CoreObject);

        private bool Is(string kind) => m_Core is CoreObject core && core.TypeNames.Contains(kind);

        public bool Module => Is("Module");
        public bool Submodule => Is("Submodule");
        public bool Rack => Is("Rack");
        public bool Headmodule => Is("Headmodule");
        public bool InterfaceSubmodule => Is("InterfaceSubmodule");
        public bool Port => Is("Port");
        public bool VirtualSlave => Is("VirtualSlave");
        public bool Virtual => Is("Virtual");
        public bool Cpu => Is("Cpu");
        public bool Cp => Is("Cp");
        public bool Device => Is("Device");
        public bool IoController => Is("IoController");
        public bool IoDevice => Is("IoDevice");
        public bool IoSystem => Is("IoSystem");

        public static bool IsCp(ICoreObject o) => Get(o).Cp;
        public static bool IsCp(IConfigObject o) => Get(o).Cp;
        public static bool IsCpu(ICoreObject o) => Get(o).Cpu;
        public static bool IsDevice(ICoreObject o) => Get(o).Device;
        public static bool IsHeadmodule(ICoreObject o) => Get(o).Headmodule;
        public static bool IsModule(ICoreObject o) => Get(o).Module;
        public static bool IsModule(IConfigObject o) => Get(o).Module;
        public static bool IsRack(ICoreObject o) => Get(o).Rack;
        public static bool IsSubModule(ICoreObject o) => Get(o).Submodule;
        public static bool IsSubModule(IConfigObject o) => Get(o).Submodule;
        public static bool IsVirtual(ICoreObject o) => Get(o).Virtual;
        public static bool IsVirtual(IConfigObject o) => Get(o).Virtual;
    }
}
