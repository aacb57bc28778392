// Stand-in for the host framework: the device stand-in's drive models: which simulated drive a project object stands for, seeded from its part's description and identity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace HostStandIn
{
    /// <summary>
    /// Creates the simulated drive of a device from its project object: each model matches the attribute that names
    /// its part's parameter description, defines the drive objects' parameters with their defaults and writes the
    /// identity the object names (order number, firmware version) where the drive reports it.
    /// </summary>
    public static class DriveModels
    {
        /// <summary>The models in order: a device matching none gets an empty drive (every parameter unknown).</summary>
        public static List<Func<CoreObject, SimulatedDrive, bool>> Models { get; } = new List<Func<CoreObject, SimulatedDrive, bool>>
        {
            Galdavia, Evtalio, Hsp0311
        };

        public static SimulatedDrive Create(CoreObject device)
        {
            var drive = new SimulatedDrive(device.Name);
            Models.FirstOrDefault(model => model(device, drive));
            return drive;
        }

        private static string Text(CoreObject device, string attribute) =>
            device.Attributes.TryGetValue(attribute, out object value) ? value as string : null;

        /// <summary>GALDAVIA: control unit DO 1 (class 1, CU), servo DO 2 (class 11, SERVO); the IM data r8820 of DO 1; the trace (<see cref="DriveTrace"/>).</summary>
        private static bool Galdavia(CoreObject device, SimulatedDrive drive)
        {
            string package = Text(device, "CyvetraV90_P_ParameterDescription");
            if (package == null)
                return false;
            foreach ((ushort driveObject, string oa, string cls) in new[] { ((ushort)1, "CU", "01"), ((ushort)2, "SERVO", "11") })
            {
                drive.SeedFromDescription(driveObject, "Data/" + package + "DATA/DESC", "PD0000" + cls + ".Xml");
                drive.SeedFromDescription(driveObject, "Data/" + package + "OA/" + oa, "PD0000" + cls + ".Xml");
            }
            ImData(drive, 1, device);
            DriveTrace.Attach(drive);
            GaldaviaReactions(drive);
            return true;
        }

        /// <summary>GALDAVIA's reactions where 011 polls for them. Memories: the factory settings (as seeded), the permanent
        /// memory (the factory settings until a save) and the memory card, which holds the same until a transfer.</summary>
        private static void GaldaviaReactions(SimulatedDrive drive)
        {
            drive.Write(1, 9400, 0, 1); // a memory card is inserted and recognized
            drive.Write(2, 899, 0, 0x201); // status r899: ready to switch on, control requested (by the controller)
            foreach (string memory in new[] { "Factory", "ROM", "Card" })
                drive.Store(memory);
            // A command parameter written with its start value: the drive does the work and sets it back to 0.
            void Command(ushort driveObject, ushort number, ushort start, Action<SimulatedDrive> work) =>
                drive.OnWrite(number, (d, o, i) =>
                {
                    if (o != driveObject || System.Convert.ToInt32(d[o, number]) != start)
                        return;
                    d.Write(o, number, 0, 0);
                    work(d);
                });
            Command(1, 977, 1, d => d.Store("ROM"));                                  // save the parameters (RAM to ROM)
            drive.OnWrite(976, (d, o, i) =>                                         // factory setting, only after p9 = 30
            {
                if (o == 1 && System.Convert.ToInt32(d[1, 976]) == 1)
                {
                    if (System.Convert.ToInt32(d[1, 9]) == 30)
                        d.Restore("Factory");
                    d.Write(1, 976, 0, 0);
                    d.Write(1, 9, 0, 0);
                }
            });
            Command(1, 804, 1, d => d.Copy("ROM", "Card"));                          // ROM to card
            Command(1, 804, 2, d => d.Copy("Card", "ROM"));                          // card to ROM
            Command(1, 972, 1, d => { d.Restore("ROM"); d.Restart(); });               // restart: the RAM holds what was saved
            drive.OnWrite(9400, (d, o, i) => { if (System.Convert.ToInt32(d[1, 9400]) == 2) d.Write(1, 9400, 0, 3); }); // card may be removed
            // the fault buffer (64 entries: the current faults 0..7, the history from 8 on) takes each entry from the old
            // buffer, and its change counter r944 counts the change
            void FaultBuffer(SimulatedDrive d, Func<object[], int, object> entry)
            {
                foreach (ushort number in new ushort[] { 945, 947, 948, 949, 2109, 2130, 2133, 2136 }.Where(n => d.Find(2, n) != null))
                {
                    object[] old = (object[])d.Find(2, number).Values.Clone();
                    for (ushort index = 0; index < old.Length; index++)
                        d.Write(2, number, index, entry(old, index));
                }
                d.Write(2, 944, 0, System.Convert.ToInt32(d[2, 944]) + 1);
            }
            Command(2, 3981, 1, d =>                                                  // acknowledge: the current faults go into the history
            {
                d.Write(2, 2139, 0, System.Convert.ToUInt32(d[2, 2139]) & ~8u);
                if (System.Convert.ToInt32(d[2, 947]) != 0)
                    FaultBuffer(d, (old, index) => index < 8 ? 0 : old[index - 8]);
            });
            Command(1, 2147, 1, d => FaultBuffer(d, (old, index) => 0));              // clear the fault buffer
            // master control (p3980 > 1 while the PC holds it): the control request passes to the PC, whose control word p3982
            // switches on (bit 0: ready, r899 bit 1) and enables the operation (bit 3: running, r899 bit 2)
            drive.OnWrite(3980, (d, o, i) =>
            {
                bool pc = System.Convert.ToInt32(d[2, 3980]) > 1;
                d.Write(2, 899, 0, pc ? System.Convert.ToUInt32(d[2, 899]) & ~0x200u : (System.Convert.ToUInt32(d[2, 899]) | 0x200u) & ~6u);
            });
            drive.OnWrite(3982, (d, o, i) =>
            {
                uint word = System.Convert.ToUInt32(d[2, 3982]), status = System.Convert.ToUInt32(d[2, 899]);
                if (System.Convert.ToInt32(d[2, 3980]) > 1)
                    d.Write(2, 899, 0, status & ~6u | ((word & 1) << 1) | ((word & 9) == 9 ? 4u : 0u));
            });
            // one-button tuning: the speed controller's gain and integral time and the position gain from the load's
            // inertia ratio p29022 and the dynamic factor p29023
            Command(2, 29021, 1, d =>
            {
                double ratio = System.Convert.ToDouble(d[2, 29022]), dynamic = System.Convert.ToDouble(d[2, 29023]);
                d.Write(2, 29120, 0, 0.48 * (1 + ratio) * dynamic);
                d.Write(2, 29121, 0, 15.0 / dynamic);
                d.Write(2, 29110, 0, 0.3 * dynamic);
            });
        }

        /// <summary>HSP0311: servo DO 2 (class 0) and encoder DO 3 (class 3) from `data/GaNDrive/DESC`; the IM data r8820 of DO 2 as GALDAVIA's; the object's encoder type p404.</summary>
        private static bool Hsp0311(CoreObject device, SimulatedDrive drive)
        {
            string package = Text(device, "GaNDrive_ParameterDescription");
            if (package == null)
                return false;
            drive.SeedFromDescription(2, "Data/" + package + "DESC", "PD000000.Xml");
            drive.SeedFromDescription(3, "Data/" + package + "DESC", "PD000003.Xml");
            ImData(drive, 2, device);
            // the drive has the encoder its object names (the encoder type p404; the description's default names none)
            if (device.Attributes.TryGetValue("Id_p404_Encoder_Type_Config", out object encoder))
                drive.Write(2, 404, 0, encoder);
            Hsp0311Reactions.Add(drive);
            return true;
        }

        /// <summary>The IM data r8820 (bytes): the order number at 12–30, the firmware version ('V', major, minor, 0) at 50–53.</summary>
        private static void ImData(SimulatedDrive drive, ushort driveObject, CoreObject device)
        {
            if (drive.Find(driveObject, 8820)?.Values.Length < 54)
                return;
            // the device reports its concrete order number: a catalogue number's wildcard 'x' stands for its last digit 0
            string orderNumber = (Text(device, "OrderNumber") ?? "").PadRight(19).Substring(0, 19);
            drive.WriteText(driveObject, 8820, 12, orderNumber.EndsWith("x") ? orderNumber.Substring(0, 18) + "0" : orderNumber);
            Version firmware = Firmware(device);
            drive.WriteText(driveObject, 8820, 50, "V");
            drive.Write(driveObject, 8820, 51, firmware.Major);
            drive.Write(driveObject, 8820, 52, Math.Max(0, firmware.Minor));
        }

        /// <summary>EVTALIO: drive object 1 with the parameters of the object's device description (each variable's PROFIdrive number,
        /// subindex and format, its default); the firmware version r3954[2] (e.g. V5.2 gives 52000000) and the device GUID in
        /// r3954[3..12], four hex digits each.</summary>
        private static bool Evtalio(CoreObject device, SimulatedDrive drive)
        {
            string package = Text(device, DeviceDescription.PackageAttribute);
            if (package == null)
                return false;
            var variables = DeviceDescription.Items(package)
                .Select(item => (Item: item, Attributes: item.Elements("Item").Where(e => (string)e.Attribute("name") == "ADDITIONAL_ATTRIBUTES")
                    .SelectMany(a => a.Elements("Item")).ToDictionary(a => (string)a.Attribute("name"), a => (string)a.Attribute("value"))))
                .Where(v => v.Attributes.ContainsKey("PROFIDRIVE_ParameterNumber"));
            var writable = new HashSet<ushort>();
            var limits = new Dictionary<ushort, (double Min, double Max)>();
            foreach (var parameter in variables.GroupBy(v => ushort.Parse(v.Attributes["PROFIDRIVE_ParameterNumber"])))
            {
                int Index(IDictionary<string, string> attributes) => attributes.TryGetValue("PROFIDRIVE_SubIndex", out string index) ? int.Parse(index) : 0;
                var first = parameter.First();
                Type type = Type.GetType((string)first.Item.Attribute("type") ?? "System.UInt16") ?? typeof(ushort);
                var values = new object[parameter.Max(v => Index(v.Attributes)) + 1];
                for (int i = 0; i < values.Length; i++)
                    values[i] = "0";
                foreach (var variable in parameter)
                    values[Index(variable.Attributes)] = (string)variable.Item.Elements("Item").FirstOrDefault(e => (string)e.Attribute("name") == "DEFAULT_VALUE")?.Attribute("value")
                        ?? (string)variable.Item.Attribute("value") ?? "0";
                drive.Define(1, parameter.Key, type, values);
                drive.Find(1, parameter.Key).Format = first.Attributes.TryGetValue("PROFIDRIVE_Format", out string format) ? byte.Parse(format) : (byte)0;
                string Element(string name) => (string)first.Item.Elements("Item").FirstOrDefault(e => (string)e.Attribute("name") == name)?.Attribute("value");
                if (Element("HANDLING") != "READ")
                    writable.Add(parameter.Key);
                if (Element("MIN_VALUE") != null && Element("MAX_VALUE") != null)
                    limits[parameter.Key] = (double.Parse(Element("MIN_VALUE"), CultureInfo.InvariantCulture), double.Parse(Element("MAX_VALUE"), CultureInfo.InvariantCulture));
            }
            SimulatedDrive.Parameter identity = drive.Find(1, 3954);
            if (identity != null)
            {
                var values = identity.Values.Concat(Enumerable.Repeat((object)0u, Math.Max(0, 13 - identity.Values.Length))).ToArray();
                Version firmware = Firmware(device);
                values[2] = (uint)((firmware.Major * 10 + Math.Max(0, firmware.Minor)) * 1000000);
                string guid = new string((Text(device, "DeviceGuid") ?? "").Where(Uri.IsHexDigit).ToArray()).PadRight(40, '0');
                for (int i = 0; i < 10; i++)
                    values[3 + i] = Convert.ToUInt32(guid.Substring(4 * i, 4), 16);
                drive.Define(1, 3954, identity.Type, values);
                drive.Find(1, 3954).Format = identity.Format;
            }
            drive.Slot = device.Attributes.TryGetValue("PositionNumber", out object slot) ? Convert.ToInt32(slot) : (int?)null;
            new EvtalioDrive(drive, writable, limits);
            return true;
        }

        /// <summary>The firmware version the object names ("V1.0" gives 1.0).</summary>
        internal static Version Firmware(CoreObject device) =>
            Version.TryParse((Text(device, "FwVersion") ?? "").TrimStart('V'), out Version version) ? version : new Version(0, 0);
    }
}
