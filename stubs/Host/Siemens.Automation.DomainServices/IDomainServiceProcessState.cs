// Stand-in for the host framework: the state and progress of a running domain service (download, upload, compile).
namespace Siemens.Automation.DomainServices
{
    public interface IDomainServiceProcessState
    {
        ProcessState ActualProcessState { get; }
        string ActionInfo { get; set; }
        long IncreaseProgressValue(object owner, long value);
        void AddMaxProgressSize(object owner, long size);
    }
}
