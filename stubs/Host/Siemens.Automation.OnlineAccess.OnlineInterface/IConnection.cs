// Stand-in for the host framework: a connection to a device, opened by the connection service.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface IConnection
    {
        OamConnectionState State { get; }
        void Connect();
        void Disconnect();
        /// <summary>The device node the connection reaches (e.g. an IEthernetDiscoverNode).</summary>
        object Node { get; }
    }
}
