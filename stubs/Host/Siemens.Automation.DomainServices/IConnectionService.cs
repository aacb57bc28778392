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
    }
}
