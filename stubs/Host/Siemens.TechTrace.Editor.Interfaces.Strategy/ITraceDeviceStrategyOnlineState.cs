// Stand-in for the host framework: the online state a trace strategy reports for its device.
using System;

namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceStrategyOnlineState
    {
        TraceDeviceOnlineState OnlineState { get; }
        event EventHandler OnlineStateChanged;
    }
}
