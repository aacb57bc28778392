// Stand-in for the host framework: the device stand-in's drive models: which simulated drive a project object stands for, seeded from its part's description and identity.
using System;
using System.Collections.Generic;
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
            Galdavia
        };

        public static SimulatedDrive Create(CoreObject device)
        {
            var drive = new SimulatedDrive(device.Name);
            Models.FirstOrDefault(model => model(device, drive));
            return drive;
        }

        private static string Text(CoreObject device, string attribute) =>
            device.Attributes.TryGetValue(attribute, out object value) ? value as string : null;

        /// <summary>GALDAVIA: control unit DO 1 (class 1, CU), servo DO 2 (class 11, SERVO); the IM data r8820 of DO 1
        /// carries the order number at 12–30 and the firmware version ('V', major, minor) at 50–53.</summary>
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
            drive.WriteText(1, 8820, 12, (Text(device, "OrderNumber") ?? "").PadRight(19).Substring(0, 19));
            Version firmware = Firmware(device);
            drive.WriteText(1, 8820, 50, "V");
            drive.Write(1, 8820, 51, firmware.Major);
            drive.Write(1, 8820, 52, Math.Max(0, firmware.Minor));
            return true;
        }

        /// <summary>The firmware version the object names ("V1.0" gives 1.0).</summary>
        internal static Version Firmware(CoreObject device) =>
            Version.TryParse((Text(device, "FwVersion") ?? "").TrimStart('V'), out Version version) ? version : new Version(0, 0);
    }
}
