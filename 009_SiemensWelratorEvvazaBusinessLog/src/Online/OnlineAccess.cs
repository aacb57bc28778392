using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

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
    }
}
