// Stand-in for the host framework: a trace job on the device: install, activate, observe and read its record.
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;

namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceJobLogic : ITraceDeviceLogic
    {
        bool JobActive { get; }
        bool JobActiveHandlingEnabled { get; }
        bool JobReadOnly { get; }
        bool ReadJobHandlingEnabled { get; }
        bool InstallJob();
        bool ActivateJob();
        bool DeactivateJob();
        bool RemoveJob();
        void ReadRecord(ITraceRecord record, bool readOnly);
        bool StartReadJob();
        bool StopReadJob();
    }
}
