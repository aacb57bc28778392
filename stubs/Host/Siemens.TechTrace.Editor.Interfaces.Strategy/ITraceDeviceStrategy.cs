// Stand-in for the host framework: the trace editor's strategy of one device type: device data, the logics of configurations, records and jobs.
using System;
using Siemens.Automation.ObjectFrame;

namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceStrategy
    {
        string DeviceCategory { get; }
        string DeviceType { get; }
        string DeviceFirmwareVersion { get; }
        string DeviceOrderNumber { get; }
        bool Initialize(ICoreObject deviceCoreObject, Func<string, ITraceDeviceJobLogic> traceJobCreator, Action<ITraceDeviceJobLogic> traceJobDeleter);
        ITraceDeviceConfigurationLogic CreateConfigurationLogic();
        ITraceDeviceRecordLogic CreateRecordLogic();
        ITraceDeviceJobLogic CreateJobLogic();
        void DeleteLogic(ITraceDeviceLogic logic);
        bool TryGetJobs();
    }
}
