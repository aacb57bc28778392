// Stand-in for the host framework: the hardware compile: derives the controller's object model (class RIDs, keys, links, variables by AID) from the project's hardware objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.OMSPlus.Managed;

namespace HostStandIn
{
    public static class AsModel
    {
        // Class RIDs of the controller objects.
        public const int HwConfiguration = 2496, CentralIOSystem = 2137, CentralDevice = 2131, Cpu = 2166, IOInterface = 2285, Port = 2386,
            DecentralIOSystem = 2400, IODevice = 2395, IDevice = 2286, ModuleLean = 2369, ModuleProxy = 3328, Submodule = 2394, IOSubmodule = 2998,
            NetworkParameters = 3589, Nme = 8497;

        // AIDs of the keys: slot, subslot, device number.
        public const int SlotKey = 2357, SubslotKey = 2393, DeviceKey = 2293;

        // AIDs of the links: the execution unit an interface belongs to, the IO system a device is connected to.
        public const int LinkExecutionUnit = 2381, LinkIoSystem = 2382;

        /// <summary>The AIDs of the variables, by the project attribute they are read from ("Name" is the object's name).</summary>
        public static readonly Dictionary<string, int> Aids = new Dictionary<string, int>
        {
            { "PnDeviceNumber", 2258 }, { "LADDR", 2266 }, { "FwVersion", 2301 }, { "Addresses", 2316 }, { "ReservedSlots", 2360 },
            { "Name", 2370 }, { "IpAddress", 3587 }, { "IoSystemNumber", 4081 }, { "PnStationName", 4086 }, { "PnSubslotNumber", 7738 },
        };

        /// <summary>The elements of the address structure (2316) and the attributes of the address objects they come from.</summary>
        private static readonly int[] s_AddressElements = { 3496, 3497, 3498, 3499, 4290, 4291 };

        private sealed class Numbering { public int Next = 2; }

        /// <summary>The session root (RID 1) with the configuration (RID 2) of the controller that owns the target interface.</summary>
        public static Siemens.Automation.OMSPlus.Managed.Object Build(CoreObject target)
        {
            CoreObject cpu = Up(target, "Cpu") ?? target;
            CoreObject station = (CoreObject)cpu.Parent ?? cpu;
            var n = new Numbering();
            XElement hw = New(HwConfiguration, station, n);
            XElement central = New(CentralIOSystem, station, n, "Name");
            XElement centralDevice = New(CentralDevice, station, n, "Name");
            XElement cpuObject = New(Cpu, cpu, n, "LADDR", "Name", "FwVersion", "ReservedSlots");
            hw.Add(central);
            central.Add(centralDevice);
            centralDevice.Add(cpuObject);
            foreach (CoreObject itf in Children(cpu, "InterfaceSubmodule"))
                cpuObject.Add(Interface(itf, cpuObject, n));
            var root = new XElement("Object", new XElement("ClassRID", 1), new XElement("RID", 1), new XElement("Flags", 0), hw);
            return new Siemens.Automation.OMSPlus.Managed.Object(root);
        }

        private static XElement Interface(CoreObject itf, XElement cpuObject, Numbering n)
        {
            XElement o = New(IOInterface, itf, n, "LADDR", "Name");
            Key(o, SubslotKey, itf.Get<int>("PnSubslotNumber"));
            o.Add(Link(LinkExecutionUnit, cpuObject));
            foreach (CoreObject port in Children(itf, "Port"))
            {
                XElement p = New(Port, port, n, "LADDR", "Name");
                Key(p, SubslotKey, port.Get<int>("PnSubslotNumber"));
                o.Add(p);
            }
            foreach (CoreObject system in Children(itf, "IoController").SelectMany(c => Children(c, "IoSystem")))
            {
                XElement s = New(DecentralIOSystem, system, n, "LADDR", "Name", "IoSystemNumber");
                o.Add(s);
                foreach (CoreObject ioDevice in system.LinkedFrom("HeadModuleToMastersystem"))
                    s.Add(Device(ioDevice, s, n));
            }
            XElement nme = New(Nme, itf, n, "LADDR", "Name");
            Key(nme, DeviceKey, 0);
            o.Add(nme);
            return o;
        }

        /// <summary>An IO device: an I-device when its interface has a virtual device, with the virtual modules; else the modules of its rack.</summary>
        private static XElement Device(CoreObject ioDevice, XElement system, Numbering n)
        {
            var itf = (CoreObject)ioDevice.Parent;
            CoreObject virtualDevice = Children(itf, "Virtual").FirstOrDefault(o => o.TypeNames.Contains("Device"));
            CoreObject device = Up(ioDevice, "Device") ?? itf;
            XElement d = New(virtualDevice != null ? IDevice : IODevice, ioDevice, n, "LADDR", "Name", "PnDeviceNumber", "PnStationName");
            d.SetAttributeValue("Name", device.Name);
            Key(d, DeviceKey, ioDevice.Get<int>("PnDeviceNumber"));
            d.Add(Link(LinkIoSystem, system));
            if (itf.Attributes.ContainsKey("IpAddress"))
                d.Add(New(NetworkParameters, itf, n, "IpAddress"));
            IEnumerable<CoreObject> modules = virtualDevice != null
                ? virtualDevice.Descendants().Where(o => o.TypeNames.Contains("Module"))
                : Up(itf, "Rack")?.Children.Cast<CoreObject>() ?? Enumerable.Empty<CoreObject>();
            foreach (CoreObject module in modules.OrderBy(m => m.Get<int>("PositionNumber")))
            {
                XElement m = New(ModuleLean, module, n, "LADDR", "Name");
                Key(m, SlotKey, module.Get<int>("PositionNumber"));
                if (module.TypeNames.Contains("Headmodule"))
                {
                    XElement proxy = New(ModuleProxy, module, n, "LADDR", "Name", "PnSubslotNumber");
                    Key(proxy, SubslotKey, 0);
                    m.Add(proxy);
                }
                foreach (CoreObject sub in Children(module, "Submodule").OrderBy(s => s.Get<int>("PnSubslotNumber")))
                {
                    List<CoreObject> addresses = Children(sub, "Address").ToList();
                    XElement s = New(addresses.Count > 0 ? IOSubmodule : Submodule, sub, n, "LADDR", "Name", "PnSubslotNumber");
                    Key(s, SubslotKey, sub.Get<int>("PnSubslotNumber"));
                    s.Add(AddressVariable(addresses));
                    m.Add(s);
                }
                d.Add(m);
            }
            return d;
        }

        private static IEnumerable<CoreObject> Children(CoreObject o, string kind) => o.Children.Cast<CoreObject>().Where(c => c.TypeNames.Contains(kind));

        private static CoreObject Up(CoreObject o, string kind)
        {
            while (o != null && !o.TypeNames.Contains(kind))
                o = (CoreObject)o.Parent;
            return o;
        }

        /// <summary>An object with its class, RID, flags and the variables of the given attributes the core object has.</summary>
        private static XElement New(int classRid, CoreObject core, Numbering n, params string[] variables)
        {
            var o = new XElement("Object", new XElement("ClassRID", classRid), new XElement("RID", n.Next++), new XElement("Flags", 0));
            foreach (string name in variables)
            {
                object value = name == "Name" ? core.Name : core.Attributes.TryGetValue(name, out object v) ? v : null;
                if (value != null)
                    o.Add(Variable(Aids[name], name, value));
            }
            return o;
        }

        private static void Key(XElement o, int aid, int value) =>
            o.Element("Flags").AddAfterSelf(new XElement("Key", new XAttribute("AID", aid), value));

        private static XElement Link(int aid, XElement target) =>
            new XElement("Link", new XElement("AID", aid), new XElement("Target", (int)target.Element("RID")));

        private static XElement Variable(int aid, string name, object value) =>
            new XElement("Variable", new XElement("AID", aid),
                new XElement("Value", new XAttribute("RID", 0x9000 + aid), new XAttribute("Name", name), new XAttribute("Type", TypeName(value)), Text(value)));

        /// <summary>The address structure: input start and length, output start and length (bytes), and the process image partitions.</summary>
        private static XElement AddressVariable(List<CoreObject> addresses)
        {
            CoreObject input = addresses.FirstOrDefault(a => a.Get<int>("IoType") == 1);
            CoreObject output = addresses.FirstOrDefault(a => a.Get<int>("IoType") == 2);
            string[] names = { "InputStart", "InputLength", "OutputStart", "OutputLength", "InputPartition", "OutputPartition" };
            uint[] values =
            {
                (uint)(input?.Get<int>("StartAddress") ?? 0), (uint)((input?.Get<int>("Length") ?? 0) + 7) / 8,
                (uint)(output?.Get<int>("StartAddress") ?? 0), (uint)((output?.Get<int>("Length") ?? 0) + 7) / 8,
                (uint)(input?.Get<int>("ProcessImagePartNumber", 0xFFFF) ?? 0xFFFF), (uint)(output?.Get<int>("ProcessImagePartNumber", 0xFFFF) ?? 0xFFFF),
            };
            var value = new XElement("Value", new XAttribute("RID", 0x9000 + Aids["Addresses"]), new XAttribute("Name", "Addresses"), new XAttribute("Type", "OMS_Struct"));
            for (int i = 0; i < names.Length; i++)
                value.Add(new XElement("Element", new XAttribute("Key", s_AddressElements[i]), new XAttribute("Name", names[i]), new XAttribute("Type", "OMS_UInt32"), values[i]));
            return new XElement("Variable", new XElement("AID", Aids["Addresses"]), value);
        }

        private static string TypeName(object value)
        {
            switch (value)
            {
                case string _: return "OMS_String";
                case bool _: return "OMS_Bool";
                case uint _: return "OMS_UInt32";
                case int _: return "OMS_Int32";
                case long _: return "OMS_Int64";
                case byte[] _: return "OMS_Blob";
                default: return "OMS_" + value.GetType().Name;
            }
        }

        private static string Text(object value) =>
            value is byte[] bytes ? Convert.ToBase64String(bytes) : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
