/*
 * Caches the shared DiDoContainer behind the IDiDoContainer interface, fetching it on first
 * property access; every service therefore hands out the same container.
 */
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Interface;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.LimitationHandler
{
    internal class DiDoContainerService
    {
        #region Constructor
        internal DiDoContainerService()
        {
        }
        #endregion
        #region Member Variable
        private IDiDoContainer m_DiDoContainer;
        #endregion

        #region Properties
        public IDiDoContainer DiDoContainerInstance
        {
            get { return m_DiDoContainer ?? (m_DiDoContainer = DiDoContainer.GetInstance); }
        }
        #endregion
    }
}
