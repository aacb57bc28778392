// Stand-in for the host framework: the state of a target's connection.
namespace Siemens.Automation.DomainServices
{
    public enum TargetConnectionState
    {
        Inactive = 0,
        Active = 1,
        Aborted = 2,
        AccessDenied = 3,
        Reset = 4
    }
}
