// Stand-in for the host framework: one signal of a trace record; a signal of several bits expands into one signal per bit.
using System.Collections.Generic;
using Siemens.TechTrace.Editor.Interfaces.Presentation;

namespace Siemens.TechTrace.Editor.Interfaces.TraceManagement
{
    public interface ITraceRecordSignal : ITraceConfigurationSignal
    {
        string Unit { get; set; }
        bool IsSelected { get; set; }
        bool IsExpandable { get; }
        IEnumerable<ITraceRecordSignal> ExpandedRecordSignals { get; }
        void ExpandRecordSignals(TraceConfigurationSignalTypeCode dataTypeCode, string nameFormat, string dataType, TraceDisplayFormatPreset displayFormatPreset);
    }
}
