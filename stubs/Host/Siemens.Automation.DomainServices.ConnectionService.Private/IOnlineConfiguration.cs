// Stand-in for the host framework: the connection service's control of connection logging for an online target.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices.ConnectionService.Private
{
    public interface IOnlineConfiguration
    {
        void StopConnectionLogging(ICoreObject onlineTarget);
        void RestartConnectionLogging(ICoreObject onlineTarget);
    }
}
