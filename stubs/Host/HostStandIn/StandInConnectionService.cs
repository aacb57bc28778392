// Stand-in for the host framework: the connection service: opens connections by protocol to the device of an online target and closes them.
using System.Collections.Generic;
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

        public IConnection ConnectToOnline(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData) =>
            ConnectToOnline(target, protocol, mode, connectionData, null);

        public IConnection ConnectToOnline(ICoreObject target, string protocol, OnlineConnectionModes mode, object connectionData, object specificData)
        {
            var connection = new StandInConnection(target, protocol, mode, specificData);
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
            var connection = new StandInConnection(target, protocol, mode, null);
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
        public StandInConnection(ICoreObject target, string protocol, OnlineConnectionModes mode, object specificData)
        {
            Target = target;
            Protocol = protocol;
            Mode = mode;
            SpecificData = specificData;
        }

        public ICoreObject Target { get; }
        /// <summary>The device node of the connection; the stand-in's devices offer none.</summary>
        public object Node => null;
        public string Protocol { get; }
        public OnlineConnectionModes Mode { get; }
        public object SpecificData { get; }
        public OamConnectionState State { get; private set; } = OamConnectionState.NotConnected;

        public void Connect() => State = OamConnectionState.Connected;
        public void Disconnect() => State = OamConnectionState.NotConnected;
        public override string ToString() => Protocol + " " + Target + " " + State;
    }
}
