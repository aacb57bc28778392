// Stand-in for the host framework: navigation in the hardware model: interfaces, IO systems, devices, racks, modules, ports.
using System.Collections.Generic;
using System.Linq;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static class NavigationUtilities
    {
        private static CoreObject Core(IConfigObject o) => o?.CoreObject as CoreObject;
        private static StandInConfigObject Config(ICoreObject o) => o == null ? null : Project.ConfigObjectOf(o);
        private static IEnumerable<CoreObject> ChildrenOf(ICoreObject o) => o == null ? Enumerable.Empty<CoreObject>() : o.Children.Cast<CoreObject>();
        private static IConfigObjectCollection Configs(IEnumerable<ICoreObject> objects) => new ConfigObjectCollection(objects.Select(Config).ToList());

        /// <summary>The PROFINET interface submodule below a CPU (or the object itself when it is one).</summary>
        public static IConfigBase GetPnioInterfaceSubmodule(IConfigObject cpu) =>
            Config(Core(cpu)?.Descendants().FirstOrDefault(o => DeviceItemType.Get(o).InterfaceSubmodule));

        /// <summary>The IO controller of an interface submodule.</summary>
        public static ICoreObject GetIOController(ICoreObject interfaceSubmodule) => ChildrenOf(interfaceSubmodule).FirstOrDefault(o => DeviceItemType.Get(o).IoController);

        /// <summary>The IO device of an interface submodule.</summary>
        public static ICoreObject GetIODevice(ICoreObject interfaceSubmodule, IConfigObjectTypeInfo typeFilter) => ChildrenOf(interfaceSubmodule).FirstOrDefault(o => DeviceItemType.Get(o).IoDevice);

        /// <summary>The IO devices connected to the IO systems of an IO controller.</summary>
        public static List<ICoreObject> GetIoDevicesOfIoController(ICoreObject ioController) =>
            ChildrenOf(ioController).Where(s => DeviceItemType.Get(s).IoSystem)
                .SelectMany(s => s.LinkedFrom(Siemens.Welrator.HwConfiguration.Model.DeviceItemBaseData.HeadModuleToMastersystem.Name)).Cast<ICoreObject>().ToList();

        /// <summary>The interface submodules of the IO devices of a controller interface.</summary>
        public static IEnumerable<IConfigBase> GetDevicesOfController(IConfigObject controllerInterfaceSubmodule) =>
            GetIoDevicesOfIoController(GetIOController(controllerInterfaceSubmodule?.CoreObject)).Select(d => Config(d.Parent));

        /// <summary>The devices (topmost device items) whose IO devices are connected to a controller interface.</summary>
        public static IEnumerable<ICoreObject> GetDevicesOfController(ICoreObject controllerInterfaceSubmodule) =>
            GetIoDevicesOfIoController(GetIOController(controllerInterfaceSubmodule)).Select(DeviceOf).Distinct();

        /// <summary>The controller interface submodule whose IO system the device interface is connected to.</summary>
        public static IConfigBase GetControllerOfDevice(IConfigObject deviceInterfaceSubmodule)
        {
            ICoreObject ioDevice = GetIODevice(deviceInterfaceSubmodule?.CoreObject, null);
            ICoreObject ioSystem = (ioDevice as CoreObject)?.GetLinkedObjects(Siemens.Welrator.HwConfiguration.Model.DeviceItemBaseData.HeadModuleToMastersystem.Name).FirstOrDefault();
            return Config(ioSystem?.Parent?.Parent);
        }

        /// <summary>The first parent whose config object type names a CPU; null when the module's station has none.</summary>
        public static IConfigBase GetCpuOfModule(IConfigBase module)
        {
            for (IConfigBase parent = module?.LinkAccess.ParentObject; parent != null; parent = parent.LinkAccess.ParentObject)
            {
                if (parent.ConfigObjectType?.Name != null && parent.ConfigObjectType.Name.ToUpperInvariant().Contains("CPU"))
                    return parent;
            }
            return null;
        }

        /// <summary>The topmost device item above an object: the device.</summary>
        public static ICoreObject DeviceOf(ICoreObject item)
        {
            ICoreObject device = item;
            while (device != null && !DeviceItemType.IsDevice(device))
                device = device.Parent;
            return device ?? item;
        }

        public static ICoreObject GetContainer(ICoreObject deviceItem) => deviceItem?.Parent;

        /// <summary>The head module of the rack a module sits in.</summary>
        public static IConfigBase GetHeadmodule(IConfigObject module)
        {
            IConfigObject rack = GetRack(module);
            return Config(ChildrenOf(rack?.CoreObject).FirstOrDefault(o => DeviceItemType.Get(o).Headmodule));
        }

        /// <summary>The interface submodules of the given node type below a module.</summary>
        public static ICoreObjectCollection GetInterfaceSubmodulesByNodeType(IEvvazaBasicsFacade facade, ICoreObject module, int nodeType) =>
            new CoreObjectCollection(((CoreObject)module).Descendants().Where(o => DeviceItemType.Get(o).InterfaceSubmodule
                && o.Get<int>("NodeType", (int)Siemens.Welrator.HwConfiguration.Model.NodeType.PN) == nodeType).Cast<ICoreObject>().ToList());

        public static IConfigBase GetInterfaceOfPort(IConfigObject port) => Config(port?.CoreObject?.Parent);

        /// <summary>The rack above an item.</summary>
        public static IConfigBase GetRack(IConfigObject deviceItem)
        {
            ICoreObject rack = deviceItem?.CoreObject;
            while (rack != null && !DeviceItemType.IsRack(rack))
                rack = rack.Parent;
            return Config(rack);
        }

        public static IConfigObjectCollection GetModulesOfRack(IConfigObject rack) => rack == null ? null : Configs(ChildrenOf(rack.CoreObject));

        public static IConfigObjectCollection GetPortModules(IConfigObject interfaceSubmodule) =>
            Configs(ChildrenOf(interfaceSubmodule?.CoreObject).Where(o => DeviceItemType.Get(o).Port));

        public static ICoreObjectCollection GetSubModules(ICoreObject module) =>
            new CoreObjectCollection(ChildrenOf(module).Where(o => DeviceItemType.Get(o).Submodule).Cast<ICoreObject>().ToList());

        public static List<ICoreObject> GetSubModulesSorted(ICoreObject module) =>
            ChildrenOf(module).Where(o => DeviceItemType.Get(o).Submodule).OrderBy(o => o.Get<int>("PositionNumber")).Cast<ICoreObject>().ToList();

        /// <summary>The sync domain an interface takes part in.</summary>
        public static IConfigBase GetSyncDomainOfInterface(IConfigObject interfaceSubmodule) =>
            Config((interfaceSubmodule?.CoreObject as CoreObject)?.GetLinkedObjects("SyncDomain").FirstOrDefault());

        /// <summary>The virtual IO device (I-device) of an interface submodule: the controller's own (config-object type LocalIDevice) when local, else another.</summary>
        public static IConfigBase GetVirtualIDevice(IConfigObject interfaceSubmodule, bool isLocal) =>
            Config(ChildrenOf(interfaceSubmodule?.CoreObject).FirstOrDefault(o => DeviceItemType.Get(o).Virtual && DeviceItemType.Get(o).Device
                && (o.ConfigObject?.ConfigObjectType.Name == "LocalIDevice") == isLocal));

        /// <summary>The virtual submodules below a virtual device.</summary>
        public static IEnumerable<IConfigBase> GetVirtualSubmodules(IConfigObject virtualDevice) =>
            (Core(virtualDevice)?.Descendants() ?? Enumerable.Empty<CoreObject>())
                .Where(o => DeviceItemType.Get(o).Virtual && DeviceItemType.Get(o).Submodule).Select(Config).ToList();
    }
}
