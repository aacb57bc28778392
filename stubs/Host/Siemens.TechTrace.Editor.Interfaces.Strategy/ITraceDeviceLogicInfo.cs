// Stand-in for the host framework: where the device logic's pages stand in the trace editor's inspector.
namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceLogicInfo
    {
        string PvcTabId { get; }
        string PvcNodeId { get; }
    }
}
