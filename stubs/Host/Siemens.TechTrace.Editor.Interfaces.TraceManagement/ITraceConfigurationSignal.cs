// Stand-in for the host framework: one signal of a trace configuration.
using System.Drawing;
using Siemens.TechTrace.Editor.Interfaces.Presentation;

namespace Siemens.TechTrace.Editor.Interfaces.TraceManagement
{
    public interface ITraceConfigurationSignal
    {
        int SignalId { get; }
        string Name { get; set; }
        string Comment { get; set; }
        Color DisplayColor { get; set; }
        string Address { get; }
        string DataType { get; }
        TraceConfigurationSignalTypeCode DataTypeCode { get; }
        uint BitOffset { get; }
        TraceDisplayFormatPreset DisplayFormatPreset { get; }
        void SetAddressInformation(string address, string dataType, TraceConfigurationSignalTypeCode dataTypeCode, uint bitOffset, TraceDisplayFormatPreset displayFormatPreset);
    }
}
