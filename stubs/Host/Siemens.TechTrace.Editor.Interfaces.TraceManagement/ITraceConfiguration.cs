// Stand-in for the host framework: a trace configuration whose signals can be added, removed and moved.
namespace Siemens.TechTrace.Editor.Interfaces.TraceManagement
{
    public interface ITraceConfiguration : ITraceConfigurationReadOnly
    {
        ITraceConfigurationSignal CreateSignal();
        void RemoveSignal(ITraceConfigurationSignal signal);
        void MoveSignal(ITraceConfigurationSignal signal, ushort position);
    }
}
