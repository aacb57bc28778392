// Stand-in for the host framework: opens and closes connections to the device of an online target.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Automation.DomainServices
{
    public interface IConnectionService
    {
        IConnection ConnectToOnline(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData);
        IConnection ConnectToOnline(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData, object specificData);
        void CloseConnection(IConnection connection);
        void DisposeConnection(IConnection connection);
        IConnection Connect(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData);
        void RegisterForConnectionState(ICoreObject target, string protocol, ConnectionStateCallback callback);
        void UnRegisterForConnectionState(ICoreObject target, string protocol, ConnectionStateCallback callback);
    }
}
