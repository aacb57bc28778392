// Stand-in for the host framework: a strategy that compares two trace configurations of its device.
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;

namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceStrategyConfigurationCompare
    {
        bool ConfigurationEquals(ITraceConfigurationReadOnly configuration1, ITraceConfigurationReadOnly configuration2);
    }
}
