// Stand-in for the host framework: the state of a target's connection.
namespace Siemens.Automation.DomainServices
{
    public enum TargetConnectionState
    {
        Unknown = 0,
        Offline = 1,
        Online = 2, Active = 2,
        Connecting = 3,
        Aborted = 4,
        AccessDenied = 5,
        Reset = 6
    }
}
