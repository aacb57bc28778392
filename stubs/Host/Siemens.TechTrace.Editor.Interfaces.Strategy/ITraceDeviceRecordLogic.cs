// Stand-in for the host framework: the device logic of a recorded trace.
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;

namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceRecordLogic : ITraceDeviceLogic
    {
        void ReadRecord(ITraceRecord record, bool readOnly);
    }
}
