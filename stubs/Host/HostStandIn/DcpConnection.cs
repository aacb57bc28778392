// Stand-in for the host framework: the device stand-in's DCP connection: its node is the simulated drive as an Ethernet node that can be reset to factory settings.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace HostStandIn
{
    /// <summary>A DCP connection to a simulated drive: its node resets the drive as its model does (<see cref="SimulatedDrive.FactoryReset"/>).</summary>
    public class DcpConnection : StandInConnection, IConnection
    {
        private readonly Node m_Node;

        public DcpConnection(ICoreObject target, OnlineConnectionModes mode, SimulatedDrive drive) : base(target, "DCP", mode, null, drive)
        {
            m_Node = new Node(drive);
        }

        object IConnection.Node => m_Node;

        /// <summary>The drive as an Ethernet node.</summary>
        public sealed class Node : IEthernetDiscoverNode
        {
            private readonly SimulatedDrive m_Drive;
            public Node(SimulatedDrive drive) { m_Drive = drive; }

            /// <summary>The factory settings of the drive; its identification data stays unless they are reset too.</summary>
            public void ResetToFactory(ResetToFactorySuboptions suboptions, ResetToFactoryBlockQualifier blockQualifier) =>
                m_Drive.FactoryReset?.Invoke(suboptions != ResetToFactorySuboptions.ResetIMData);
        }
    }
}
