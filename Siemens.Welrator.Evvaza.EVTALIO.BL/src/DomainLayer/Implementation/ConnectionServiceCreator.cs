/*
 * Chooses the online connection implementation for a connection type and passes its stored working
 * context and core object to the new service.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    internal class ConnectionServiceCreator
    {
        private readonly IWorkingContext m_WorkingContext;
        private readonly ICoreObject m_CoreObject;

        public ConnectionServiceCreator(IWorkingContext workingContext, ICoreObject coreObject)
        {
            m_WorkingContext = workingContext;
            m_CoreObject = coreObject;
        }

        public IFC2OnlineConnectionService CreateConnectionService(FC2ConnectionType connectionType)
        {
           // Only FC2PNIO gets a PnioConnectionService. Every other value falls to the default and
           // gets an OmsConnectionService. Each call creates a new instance.
           switch (connectionType)
           {
               case FC2ConnectionType.FC2PNIO:
                   return new PnioConnectionService(m_WorkingContext, m_CoreObject);
               default:
                   return new OmsConnectionService(m_WorkingContext, m_CoreObject);
           }
        }
    }
}
