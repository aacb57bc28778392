// Stand-in for the host framework: the connection service: opens connections by protocol to the device stand-in (a simulated drive) of an online target and closes them.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace HostStandIn
{
    public class StandInConnectionService : StandInDlc, IConnectionService
    {
        public const string DlcName = "Siemens.Automation.DomainServices.ConnectionService";

        /// <summary>The connections open now.</summary>
        public List<StandInConnection> Open { get; } = new List<StandInConnection>();

        private readonly Dictionary<ICoreObject, SimulatedDrive> m_Drives = new Dictionary<ICoreObject, SimulatedDrive>();

        /// <summary>The simulated drive of a device (online or offline object), created on first use; it lives as long as this service (one run).</summary>
        public SimulatedDrive DriveOf(ICoreObject target)
        {
            var online = (OnlineService)WorkingContext.DlcManager.Load(OnlineService.DlcName);
            var device = (CoreObject)online.FindOfflineObject(target);
            if (!m_Drives.TryGetValue(device, out SimulatedDrive drive))
            {
                m_Drives[device] = drive = DriveModels.Create(device);
                drive.Restarting += Restarting;
            }
            return drive;
        }

        /// <summary>A restarting drive breaks off its connections: they are no longer connected and who watches them is told (Aborted).</summary>
        private void Restarting(SimulatedDrive drive)
        {
            foreach (StandInConnection connection in Open.Where(c => c.Drive == drive).ToList())
            {
                connection.Disconnect();
                foreach (System.Tuple<ICoreObject, string, ConnectionStateCallback> callback in StateCallbacks.Where(c => c.Item1 == connection.Target && c.Item2 == connection.Protocol).ToList())
                    callback.Item3(connection.Target, connection.Protocol, TargetConnectionState.Aborted);
            }
        }

        /// <summary>The connection the protocol asks for: SPS7 variable access, PNIO data sets, else a plain connection to the drive.</summary>
        private StandInConnection Create(ICoreObject target, string protocol, OnlineConnectionModes mode, object specificData)
        {
            SimulatedDrive drive = DriveOf(target);
            switch (protocol)
            {
                case "SPS7": return new Sps7Connection(target, mode, drive);
                case "Pnio": return new PnioConnection(target, mode, specificData, drive);
                default: return new StandInConnection(target, protocol, mode, specificData, drive);
            }
        }

        public IConnection ConnectToOnline(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData) =>
            ConnectToOnline(target, protocol, mode, connectionData, null);

        public IConnection ConnectToOnline(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData, object specificData)
        {
            StandInConnection connection = Create(target, protocol, mode, specificData);
            connection.Connect();
            Open.Add(connection);
            return connection;
        }

        public void CloseConnection(IConnection connection)
        {
            connection?.Disconnect();
            Open.Remove(connection as StandInConnection);
        }

        public void DisposeConnection(IConnection connection) => CloseConnection(connection);

        /// <summary>A connection object to the target, not yet connected (its Connect opens it).</summary>
        public IConnection Connect(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData)
        {
            StandInConnection connection = Create(target, protocol, mode, null);
            Open.Add(connection);
            return connection;
        }

        /// <summary>Who is told of state changes of a target's connections, by target and protocol.</summary>
        public List<System.Tuple<ICoreObject, string, ConnectionStateCallback>> StateCallbacks { get; } = new List<System.Tuple<ICoreObject, string, ConnectionStateCallback>>();

        public void RegisterForConnectionState(ICoreObject target, string protocol, ConnectionStateCallback callback) =>
            StateCallbacks.Add(System.Tuple.Create(target, protocol, callback));

        public void UnRegisterForConnectionState(ICoreObject target, string protocol, ConnectionStateCallback callback) =>
            StateCallbacks.RemoveAll(c => c.Item1 == target && c.Item2 == protocol && c.Item3 == callback);
    }

    /// <summary>A connection to the device stand-in of a target.</summary>
    public class StandInConnection : IConnection
    {
        public StandInConnection(ICoreObject target, string protocol, OnlineConnectionModes mode, object specificData, SimulatedDrive drive)
        {
            Drive = drive;
            Target = target;
            Protocol = protocol;
            Mode = mode;
            SpecificData = specificData;
        }

        public ICoreObject Target { get; }
        /// <summary>The simulated drive the connection reaches.</summary>
        public SimulatedDrive Drive { get; }
        /// <summary>The device node of the connection: the simulated drive.</summary>
        public object Node => Drive;
        public string Protocol { get; }
        public OnlineConnectionModes Mode { get; }
        public object SpecificData { get; }
        public OamConnectionState State { get; private set; } = OamConnectionState.NotConnected;

        public void Connect() => State = OamConnectionState.Connected;
        public void Disconnect() => State = OamConnectionState.NotConnected;
        public override string ToString() => Protocol + " " + Target + " " + State;
    }
}
