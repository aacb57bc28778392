// Stand-in for the host framework: the values of an online object whose variables a device description describes: read from and written to its simulated drive.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace HostStandIn
{
    /// <summary>
    /// The online object of a device described by a description package shows the device's values: a variable whose
    /// description names its PROFIdrive parameter number (and subindex) is read from the simulated drive (drive object 1)
    /// and a write of it goes to the drive; other attributes (number 0: the tool's own variables) stay the object's own.
    /// </summary>
    public class DescribedDeviceValues
    {
        private const ushort DriveObject = 1;
        private readonly StandInConfigObject m_Online;
        private readonly SimulatedDrive m_Drive;
        private readonly Dictionary<string, (ushort Number, ushort Index)?> m_Addresses = new Dictionary<string, (ushort, ushort)?>();

        public DescribedDeviceValues(StandInConfigObject online, SimulatedDrive drive)
        {
            m_Online = online;
            m_Drive = drive;
        }

        /// <summary>The drive's parameter of a variable, from its description's additional attributes; null where it names none.</summary>
        private (ushort Number, ushort Index)? Address(string name)
        {
            if (!m_Addresses.TryGetValue(name, out (ushort, ushort)? address))
            {
                var attributes = m_Online.Core.Attributes.TryGetValue(AttributeAccess.CompositePrefix + name, out object tree) ? tree as CompositeAttribute : null;
                string number = attributes?.Find("ADDITIONAL_ATTRIBUTES/PROFIDRIVE_ParameterNumber")?.Value;
                string index = attributes?.Find("ADDITIONAL_ATTRIBUTES/PROFIDRIVE_SubIndex")?.Value;
                // number 0: a variable of the tool (e.g. a unit group or a previous value), no parameter of the drive
                m_Addresses[name] = address = number == null || number == "0" ? ((ushort, ushort)?)null
                    : (ushort.Parse(number, CultureInfo.InvariantCulture), index == null ? (ushort)0 : ushort.Parse(index, CultureInfo.InvariantCulture));
            }
            return address;
        }

        /// <summary>The drive's value of a described variable, in the type of the object's attribute.</summary>
        public bool TryRead(string name, out object value)
        {
            value = null;
            (ushort Number, ushort Index)? address = Address(name);
            object read;
            lock (m_Drive)
                read = address == null ? null : m_Drive[DriveObject, address.Value.Number, address.Value.Index];
            if (read == null)
                return false;
            value = m_Online.Core.Attributes.TryGetValue(name, out object own) && own != null && !(own is string)
                ? Convert.ChangeType(read, own.GetType(), CultureInfo.InvariantCulture) : read;
            return true;
        }

        /// <summary>Writes a described variable to the drive; false where it is none.</summary>
        public bool Write(string name, object value)
        {
            (ushort Number, ushort Index)? address = Address(name);
            if (address == null)
                return false;
            lock (m_Drive)
                return m_Drive.Write(DriveObject, address.Value.Number, address.Value.Index, value);
        }
    }
}
