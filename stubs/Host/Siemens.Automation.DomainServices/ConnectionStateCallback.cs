// Stand-in for the host framework: told when the state of a target's connection changes.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public delegate void ConnectionStateCallback(ICoreObject target, string connectionType, TargetConnectionState state);
}
