// Stand-in for the host framework: the device stand-in: one simulated drive, a parameter table (drive object, parameter, index → value) for one run of the start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.Basics.PackagingService;

namespace HostStandIn
{
    /// <summary>
    /// A simulated drive: its parameters by drive object and number, each with its value type and one value per index.
    /// The table is seeded from the part's parameter description (defaults) and the identity its project object names;
    /// the project's values reach it only through writes. Reactions (<see cref="OnWrite"/>) let a written parameter
    /// change others, as the drive does where a job polls for it.
    /// </summary>
    public class SimulatedDrive : Siemens.Automation.OnlineAccess.OnlineInterface.IEthernetDiscoverNode
    {
        /// <summary>One parameter of a drive object: its value type and its values (one per index; a scalar has one).</summary>
        public sealed class Parameter
        {
            public Parameter(Type type, object[] values) { Type = type; Values = values; }
            public Type Type { get; }
            public object[] Values { get; }
            /// <summary>The PROFIdrive format its description gives (e.g. 13 for a bit sequence), 0 where it gives none.</summary>
            public byte Format { get; set; }
        }

        private readonly Dictionary<(ushort DriveObject, ushort Number), Parameter> m_Parameters = new Dictionary<(ushort, ushort), Parameter>();
        private readonly Dictionary<ushort, List<Action<SimulatedDrive, ushort, ushort>>> m_Reactions = new Dictionary<ushort, List<Action<SimulatedDrive, ushort, ushort>>>();

        public SimulatedDrive(string name) { Name = name; }

        /// <summary>The device's name (its project object's).</summary>
        public string Name { get; }

        /// <summary>The slot the drive sits in (its position in the station), null where it does not matter.</summary>
        public int? Slot { get; set; }

        /// <summary>The values saved in the drive's non-volatile memory (RAM to ROM) by drive object and number, where its model saves.</summary>
        public IDictionary<(ushort DriveObject, ushort Number), object[]> Saved { get; } = new Dictionary<(ushort, ushort), object[]>();

        /// <summary>The drive objects and numbers of all parameters.</summary>
        public IEnumerable<(ushort DriveObject, ushort Number)> Parameters => m_Parameters.Keys;

        /// <summary>Adds (or replaces) a parameter with its value type and values; values are converted to the type.</summary>
        public void Define(ushort driveObject, ushort number, Type type, params object[] values) =>
            m_Parameters[(driveObject, number)] = new Parameter(type, values.Select(v => Convert(type, v)).ToArray());

        /// <summary>Removes a parameter (a drive without it); false when it had none.</summary>
        public bool Remove(ushort driveObject, ushort number) => m_Parameters.Remove((driveObject, number));

        /// <summary>The parameter, or null when the drive object has no such parameter.</summary>
        public Parameter Find(ushort driveObject, ushort number) =>
            m_Parameters.TryGetValue((driveObject, number), out Parameter parameter) ? parameter : null;

        /// <summary>The value at an index, or null when the parameter or index does not exist.</summary>
        public object this[ushort driveObject, ushort number, ushort index = 0]
        {
            get
            {
                Parameter parameter = Find(driveObject, number);
                return parameter != null && index < parameter.Values.Length ? parameter.Values[index] : null;
            }
            set
            {
                if (!Write(driveObject, number, index, value))
                    throw new ArgumentOutOfRangeException(nameof(number), "r" + number + "[" + index + "] of drive object " + driveObject + " does not exist");
            }
        }

        /// <summary>Writes a value converted to the parameter's type and runs the reactions on the parameter; false when it does not exist.</summary>
        public bool Write(ushort driveObject, ushort number, ushort index, object value)
        {
            Parameter parameter = Find(driveObject, number);
            if (parameter == null || index >= parameter.Values.Length)
                return false;
            parameter.Values[index] = Convert(parameter.Type, value);
            if (m_Reactions.TryGetValue(number, out List<Action<SimulatedDrive, ushort, ushort>> reactions))
                foreach (Action<SimulatedDrive, ushort, ushort> reaction in reactions.ToList())
                    reaction(this, driveObject, index);
            return true;
        }

        /// <summary>Adds a reaction to writes of a parameter number (on any drive object): called with the drive, the drive object and the index written.</summary>
        public void OnWrite(ushort number, Action<SimulatedDrive, ushort, ushort> reaction)
        {
            if (!m_Reactions.TryGetValue(number, out List<Action<SimulatedDrive, ushort, ushort>> reactions))
                m_Reactions[number] = reactions = new List<Action<SimulatedDrive, ushort, ushort>>();
            reactions.Add(reaction);
        }

        private readonly Dictionary<string, Dictionary<(ushort, ushort), object[]>> m_Memories = new Dictionary<string, Dictionary<(ushort, ushort), object[]>>();

        /// <summary>Keeps a copy of all parameter values under a memory's name (e.g. the drive's permanent memory or its card).</summary>
        public void Store(string memory) =>
            m_Memories[memory] = m_Parameters.ToDictionary(p => p.Key, p => (object[])p.Value.Values.Clone());

        /// <summary>Copies what one memory keeps into another.</summary>
        public void Copy(string from, string to) =>
            m_Memories[to] = m_Memories[from].ToDictionary(p => p.Key, p => (object[])p.Value.Clone());

        /// <summary>Takes the values kept in a memory back (to parameters that still exist); false when the memory holds nothing.</summary>
        public bool Restore(string memory)
        {
            if (!m_Memories.TryGetValue(memory, out Dictionary<(ushort, ushort), object[]> values))
                return false;
            foreach (KeyValuePair<(ushort, ushort), object[]> entry in values)
                if (m_Parameters.TryGetValue(entry.Key, out Parameter parameter))
                    Array.Copy(entry.Value, parameter.Values, Math.Min(entry.Value.Length, parameter.Values.Length));
            return true;
        }

        /// <summary>Raised when the drive restarts: its connections break off.</summary>
        public event Action<SimulatedDrive> Restarting;

        /// <summary>Restarts the drive: the connections to it break off (see <see cref="Restarting"/>).</summary>
        public void Restart() => Restarting?.Invoke(this);

        /// <summary>A reset to factory settings over DCP: the drive's permanent memory and its parameters get the factory
        /// settings (its memory "Factory", where its model keeps one), then it restarts.</summary>
        public void ResetToFactory(Siemens.Automation.OnlineAccess.OnlineInterface.ResetToFactorySuboptions suboptions,
            Siemens.Automation.OnlineAccess.OnlineInterface.ResetToFactoryBlockQualifier blockQualifier)
        {
            if (Restore("Factory"))
                Store("ROM");
            Restart();
        }

        private readonly Dictionary<ushort, List<Action<SimulatedDrive, ushort, ushort>>> m_ReadReactions = new Dictionary<ushort, List<Action<SimulatedDrive, ushort, ushort>>>();

        /// <summary>Adds a reaction to reads of a parameter number (on any drive object), run before the drive answers: called with the drive, the drive object and the index read.</summary>
        public void OnRead(ushort number, Action<SimulatedDrive, ushort, ushort> reaction)
        {
            if (!m_ReadReactions.TryGetValue(number, out List<Action<SimulatedDrive, ushort, ushort>> reactions))
                m_ReadReactions[number] = reactions = new List<Action<SimulatedDrive, ushort, ushort>>();
            reactions.Add(reaction);
        }

        /// <summary>Runs the reactions to a read of the parameter (a connection calls it before it answers the read).</summary>
        public void Reading(ushort driveObject, ushort number, ushort index)
        {
            if (m_ReadReactions.TryGetValue(number, out List<Action<SimulatedDrive, ushort, ushort>> reactions))
                foreach (Action<SimulatedDrive, ushort, ushort> reaction in reactions.ToList())
                    reaction(this, driveObject, index);
        }

        /// <summary>Defines the parameters a description file lists (the PD format: Number, DataType, ArrayLength, DefaultValue…) on one drive object.</summary>
        public void SeedFromDescription(ushort driveObject, string package, string file)
        {
            using (IPackagingService service = PackagingAccess.Open(package))
            using (Stream stream = service.OpenStream(file))
            {
                if (stream == Stream.Null)
                    return;
                foreach (XElement description in XDocument.Load(stream).Root.Elements("ParameterDescription"))
                {
                    Type type = TypeOf((string)description.Element("DataType") ?? "UInt16");
                    int length = Math.Max(1, (int?)description.Element("ArrayLength") ?? 1);
                    List<string> defaults = description.Descendants("DefaultValue").Select(d => d.Value).ToList();
                    Define(driveObject, (ushort)(int)description.Element("Number"), type,
                        Enumerable.Range(0, length).Select(i => (object)(defaults.Count == 0 ? "0" : defaults[Math.Min(i, defaults.Count - 1)])).ToArray());
                }
            }
        }

        /// <summary>The value type of a description's data type name.</summary>
        public static Type TypeOf(string dataType)
        {
            switch (dataType)
            {
                case "UInt8": return typeof(byte);
                case "Int8": return typeof(sbyte);
                case "Int16": return typeof(short);
                case "UInt32": return typeof(uint);
                case "Int32": return typeof(int);
                case "Float32": return typeof(float);
                case "Float64": return typeof(double);
                default: return typeof(ushort);
            }
        }

        /// <summary>A value in the given type; texts are read with the invariant culture.</summary>
        public static object Convert(Type type, object value)
        {
            if (value is string text)
                value = double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (value is bool flag)
                value = flag ? 1 : 0;
            if (type == typeof(float) || type == typeof(double))
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            // Integers keep their bit pattern when the sizes match (e.g. a UInt16 status word written as Int16).
            decimal number = System.Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            if (type == typeof(byte)) return unchecked((byte)(long)number);
            if (type == typeof(sbyte)) return unchecked((sbyte)(long)number);
            if (type == typeof(short)) return unchecked((short)(long)number);
            if (type == typeof(ushort)) return unchecked((ushort)(long)number);
            if (type == typeof(int)) return unchecked((int)(long)number);
            if (type == typeof(uint)) return unchecked((uint)(long)number);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>Sets a byte-array parameter's values from a text from a start index on (e.g. an order number in the IM data).</summary>
        public void WriteText(ushort driveObject, ushort number, int start, string text)
        {
            for (int i = 0; i < text.Length; i++)
                Write(driveObject, number, (ushort)(start + i), (byte)text[i]);
        }
    }
}
