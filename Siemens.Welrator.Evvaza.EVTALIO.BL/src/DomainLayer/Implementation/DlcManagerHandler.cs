/*
 * Hands out the domain connection service, loaded by name through the working context's
 * DlcManager.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    internal class DlcManagerHandler : IDlcManagerHandler
    {
        private IWorkingContext m_WorkingContext;
        public DlcManagerHandler(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
        }

        public IConnectionService ConnectionService()
        {
            // The 'as' cast yields null instead of throwing when the loaded object is not an
            // IConnectionService.
            return m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;
        }
    }
}
