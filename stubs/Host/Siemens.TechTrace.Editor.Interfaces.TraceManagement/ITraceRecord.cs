// Stand-in for the host framework: a trace record: a configuration with the job state and the samples read from the device.
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.TechTrace.Editor.Interfaces.Sampling;

namespace Siemens.TechTrace.Editor.Interfaces.TraceManagement
{
    public interface ITraceRecord : ITraceConfiguration
    {
        TraceJobState JobState { get; set; }
        ITraceSampleProvider SampleProvider { get; }
        IEnumerable<ITraceRecordSignal> RecordSignals { get; }
        ICoreObject TraceCoreObject { get; }
    }
}
