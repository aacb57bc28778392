// Stand-in for the host framework: the offline and the online target of a load.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public interface ILoadConnection
    {
        ICoreObject OfflineTarget { get; }
        ICoreObject OnlineTarget { get; }
    }
}
