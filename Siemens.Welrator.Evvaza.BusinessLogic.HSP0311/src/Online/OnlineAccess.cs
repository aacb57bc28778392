using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
    /// <summary>
    /// This class handles the onlineaccess to the setupsoftware of a cyvetra device.
    /// </summary>
    internal class OnlineAccess
    {
        /// <summary>
        /// Service id passed to the DLC manager when the service is first requested.
        /// </summary>
        private const string ConnectionServiceId = "Siemens.Automation.DomainServices.ConnectionService";
        private IWorkingContext m_WorkingContext;
        private IConnectionService m_connectionService;
        private ICoreObject m_OnlineTarget;

        /// <summary>
        /// The OnlineAccess Constructor
        /// </summary>
        /// <param name="workingContext">The working context of the current onlineprojekt.</param>
        internal OnlineAccess(IWorkingContext workingContext, ICoreObject onlineTarget)
        {
            m_WorkingContext = workingContext;
            m_OnlineTarget = onlineTarget;
        }

        /// <summary>
        /// Property providing the ConnectionService via lazy loading
        /// </summary>
        internal IConnectionService ConnectionService
        {
            get
            {
                // Loaded on first use and cached afterwards. If the load yields null or a
                // different type, the field stays null and the next access tries again.
                if (m_connectionService == null)
                {
                    m_connectionService = m_WorkingContext.DlcManager.Load(ConnectionServiceId) as IConnectionService;
                }
                return m_connectionService;
            }
        }

        internal ICoreObject OnlineTarget
        {
            get
            {
                return m_OnlineTarget;
            }
        }

        private IConnection m_Connection;

        /// <summary>
        /// The SPS7 connection to the device of the online target, opened on first use and connected again when it
        /// was lost; null without an online target or when the device offers no SPS7 access.
        /// </summary>
        internal ISPS7Connection Connection
        {
            get
            {
                if (m_OnlineTarget == null)
                    return null;
                if (m_Connection == null)
                    m_Connection = ConnectionService.ConnectToOnline(m_OnlineTarget, "SPS7", OnlineConnectionModes.NormalMode, null);
                if (m_Connection != null && m_Connection.State != OamConnectionState.Connected)
                    m_Connection.Connect();
                return m_Connection as ISPS7Connection;
            }
        }
    }
}
