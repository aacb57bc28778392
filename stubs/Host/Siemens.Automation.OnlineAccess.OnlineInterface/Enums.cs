// Stand-in for the host framework: small enums of Siemens.Automation.OnlineAccess.OnlineInterface.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OnlineConnectionModes
    {
        None = 0,
        Normal = 1, NormalMode = 1, eNormalConnectionMode = 1, OReadWrite = 1,
        BACKGROUND = 2, BackgroundMode = 2, eBackgroundConnectionMode = 2, BackgroundMonitoring = 2, PeriodicReadWrite = 2,
        SynchronousAccess = 4, ONLINE_INTERFACE_MODE = 5,
        PG = 6, PGViaEVVAZA = 7, DE = 8, DEViaEVVAZA = 9
    }

    public enum OamConnectionState
    {
        NotConnected = 0, Disconnected = 0,
        Initializing = 1, Connecting = 2, Reconnect = 3,
        Connected = 4, Connect = 4, CONNECTED = 4, ConnectionEstablished = 4, CommunicationEstablished = 4, oamsConnectedOk = 4, online = 4,
        DescriptorConnected = 4
    }
}
