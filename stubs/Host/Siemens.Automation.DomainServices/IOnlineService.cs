// Stand-in for the host framework: takes devices online and offline, pairs offline objects with their online twins and tells the registered notifications.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public interface IOnlineService
    {
        void RegisterForOnline(IOnlineNotification notification);
        void UnregisterForOnline(IOnlineNotification notification);
        bool IsOnline { get; }
        bool IsOnlineObject(ICoreObject coreObject);
        bool IsOfflineTarget(ICoreObject coreObject);
        ICoreObject FindOfflineObject(ICoreObject coreObject);
        ICoreObject FindOnlineObject(ICoreObject coreObject);
        ICoreObject GetOnlineObject(ICoreObject offlineObject);
        ICoreObject GetOnlineObject(ICoreObject offlineObject, bool create, OnlineCreateMode createMode);
        TargetOnlineState GetOnlineState(ICoreObject target);
    }
}
