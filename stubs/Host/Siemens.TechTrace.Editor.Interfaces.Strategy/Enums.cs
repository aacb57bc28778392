// Stand-in for the host framework: small enums of Siemens.TechTrace.Editor.Interfaces.Strategy.
namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public enum TraceDeviceOnlineState { Offline = 0, Online = 1 }
}
