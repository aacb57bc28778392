// Stand-in for the host framework: the device logic of a trace configuration.
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;

namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceConfigurationLogic : ITraceDeviceLogic
    {
        void ReadConfiguration(ITraceConfiguration configuration, bool readOnly);
    }
}
