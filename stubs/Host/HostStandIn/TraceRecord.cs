// Stand-in for the host framework: the trace editor's configurations and records: signals, the device logic's data and the samples written to a record.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.TechTrace.Editor.Interfaces.Presentation;
using Siemens.TechTrace.Editor.Interfaces.Sampling;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;

namespace HostStandIn
{
    /// <summary>A trace configuration of a device; as a record it also has a job state and samples.</summary>
    public class TraceRecord : ITraceRecord, ITraceSampleProvider
    {
        private readonly List<TraceSignal> m_Signals = new List<TraceSignal>();
        private int m_NextSignalId = 1;

        public TraceRecord(string name, ICoreObject device)
        {
            ConfigurationName = name;
            DeviceCoreObject = device;
            TraceCoreObject = device;
        }

        /// <summary>A record of a trace on the device, not saved in the project.</summary>
        public static TraceRecord Transient(string name, ICoreObject device) => new TraceRecord(name, device) { TraceCoreObject = new CoreObject(name, null) };

        public Guid Id { get; } = Guid.NewGuid();
        public string ConfigurationName { get; }
        public ICoreObject DeviceCoreObject { get; }
        public IEnumerable<ITraceConfigurationSignal> Signals => m_Signals;
        public IEnumerable<ITraceRecordSignal> RecordSignals => m_Signals;
        /// <summary>The object of the trace in the project; a record read or installed is not in the project (transient).</summary>
        public ICoreObject TraceCoreObject { get; private set; }
        public TraceJobState JobState { get; set; }
        public ITraceSampleProvider SampleProvider => this;

        /// <summary>The device logic's own data, as it wrote it last.</summary>
        public string DeviceData { get; set; }

        /// <summary>The configuration as the project keeps it: its signals and the device data.</summary>
        public string Save() => string.Join(Environment.NewLine, m_Signals.Select(s => s + " " + s.Comment + " " + s.DisplayColor.Name)) + Environment.NewLine + DeviceData;

        public XmlReader GetDeviceData() => DeviceData == null ? null : XmlReader.Create(new StringReader(DeviceData));

        public ITraceConfigurationSignal CreateSignal()
        {
            var signal = new TraceSignal(m_NextSignalId++);
            m_Signals.Add(signal);
            return signal;
        }

        public void RemoveSignal(ITraceConfigurationSignal signal) => m_Signals.Remove((TraceSignal)signal);

        public void MoveSignal(ITraceConfigurationSignal signal, ushort position)
        {
            m_Signals.Remove((TraceSignal)signal);
            m_Signals.Insert(Math.Min(position, m_Signals.Count), (TraceSignal)signal);
        }

        /// <summary>A record of this configuration: the same signals and device data.</summary>
        public TraceRecord CreateRecord()
        {
            TraceRecord record = Transient(ConfigurationName, DeviceCoreObject);
            record.DeviceData = DeviceData;
            foreach (TraceSignal signal in m_Signals)
            {
                var copy = (TraceSignal)record.CreateSignal();
                copy.Name = signal.Name;
                copy.Comment = signal.Comment;
                copy.DisplayColor = signal.DisplayColor;
                copy.SetAddressInformation(signal.Address, signal.DataType, signal.DataTypeCode, signal.BitOffset, signal.DisplayFormatPreset);
            }
            return record;
        }

        // The samples: per sample its index, time and one value per signal (null: invalid).
        public uint SampleLimit { get; set; }
        public IEnumerable<int> SignalIds => m_Signals.Select(s => s.SignalId);
        public List<Sample> Samples { get; } = new List<Sample>();
        public short TriggerIndex { get; private set; }
        public ulong TriggerTime { get; private set; }

        public ITraceSampleWriter CreateWriter() => new Writer(this);

        public class Sample
        {
            public int Index;
            public ulong Timestamp;
            public List<object> Values = new List<object>();
        }

        private sealed class Writer : ITraceSampleWriter
        {
            private readonly TraceRecord m_Record;
            private Sample m_Sample;

            public Writer(TraceRecord record) { m_Record = record; }

            public void Reset() => m_Record.Samples.Clear();
            public void WriteSampleStart(int index, ulong timestamp) => m_Sample = new Sample { Index = index, Timestamp = timestamp };
            public void WriteValue(object value) => m_Sample.Values.Add(value);
            public void WriteInvalidValue() => m_Sample.Values.Add(null);

            public void WriteSampleEnd()
            {
                if (m_Record.Samples.Count < m_Record.SampleLimit)
                    m_Record.Samples.Add(m_Sample);
            }

            public void WriteSampleBase(short triggerIndex, ulong timestamp)
            {
                m_Record.TriggerIndex = triggerIndex;
                m_Record.TriggerTime = timestamp;
            }

            public void Dispose() { }
        }
    }

    /// <summary>A signal of a trace configuration or record; a signal of an integer type expands into one signal per bit.</summary>
    public class TraceSignal : ITraceRecordSignal
    {
        private readonly List<TraceSignal> m_Expanded = new List<TraceSignal>();

        public TraceSignal(int id) { SignalId = id; }

        public int SignalId { get; }
        /// <summary>A new signal has empty texts and no address yet.</summary>
        public string Name { get; set; } = "";
        public string Comment { get; set; } = "";
        public Color DisplayColor { get; set; }
        public string Address { get; private set; } = "";
        public string DataType { get; private set; } = "";
        public TraceConfigurationSignalTypeCode DataTypeCode { get; private set; }
        public uint BitOffset { get; private set; }
        public TraceDisplayFormatPreset DisplayFormatPreset { get; private set; }
        public string Unit { get; set; }
        public bool IsSelected { get; set; }

        public void SetAddressInformation(string address, string dataType, TraceConfigurationSignalTypeCode dataTypeCode, uint bitOffset, TraceDisplayFormatPreset displayFormatPreset)
        {
            Address = address;
            DataType = dataType;
            DataTypeCode = dataTypeCode;
            BitOffset = bitOffset;
            DisplayFormatPreset = displayFormatPreset;
        }

        /// <summary>The bits of the signal's type.</summary>
        private int Bits =>
            DataTypeCode == TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_BYTE ? 8
            : DataTypeCode == TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_WORD || DataTypeCode == TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_INT ? 16
            : DataTypeCode == TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_UINT || DataTypeCode == TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_DINT ? 32 : 0;

        public bool IsExpandable => Bits > 0;
        public IEnumerable<ITraceRecordSignal> ExpandedRecordSignals => m_Expanded;

        public void ExpandRecordSignals(TraceConfigurationSignalTypeCode dataTypeCode, string nameFormat, string dataType, TraceDisplayFormatPreset displayFormatPreset)
        {
            m_Expanded.Clear();
            for (int bit = 0; bit < Bits; bit++)
            {
                var signal = new TraceSignal(SignalId) { Name = string.Format(nameFormat, bit), DisplayColor = DisplayColor };
                signal.SetAddressInformation(Address + "." + bit, dataType, dataTypeCode, (uint)bit, displayFormatPreset);
                m_Expanded.Add(signal);
            }
        }

        public override string ToString() => Name + " (" + Address + ", " + DataType + ")";
    }
}
