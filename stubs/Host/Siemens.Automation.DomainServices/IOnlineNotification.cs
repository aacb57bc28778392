// Stand-in for the host framework: told by the online service when targets go online or offline.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public interface IOnlineNotification
    {
        bool CanGoOffline(ICoreObject target);
        OnlineUpdatePriority GetUpdatePriority(ICoreObject target);
        void GoingOnline(ICoreObjectCollection targetList);
        void GoneOnline(ICoreObject target);
        void GoingOffline(ICoreObjectCollection targetList);
    }
}
