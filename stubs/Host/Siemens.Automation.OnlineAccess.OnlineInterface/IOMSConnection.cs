// Stand-in for the host framework: a connection to a controller's object model, with its client session.
using Siemens.Automation.OMSPlus.Managed;

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface IOMSConnection : IConnection
    {
        ClientSession ClientSession { get; }
    }
}
