// Stand-in for the host framework: the control side of a domain service's process state.
namespace Siemens.Automation.DomainServices
{
    public interface IDomainServiceProcessStateControl
    {
        ProgressAnimationType AnimationType { get; set; }
        void AddMaxProgressSize(object owner, long size);
        void IncreaseProgressValue(object owner, long value);
    }
}
