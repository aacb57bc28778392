/*
 * Answers the host's unload query from the state of the MastercontrolController passed to init.
 * While that controller is running, CanUnload returns ShowErrorMessage; otherwise, and before init
 * has been called, it returns Undefined.
 */
using Siemens.Automation.Basics;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online
{

    class CanCloseCheck : IDlc
    {


        private IWorkingContext    m_WorkingContext    = null;

        private MastercontrolController m_MasterController = null;

        internal void init(MastercontrolController masterController)
        {
            m_MasterController = masterController;
        }

        PreDetachResults IDlc.CanUnload
        {
            get
            {
                if (m_MasterController != null && m_MasterController.IsRunning)
                    return PreDetachResults.ShowErrorMessage;
                else
                    return PreDetachResults.Undefined;
            }
        }

        string IDlc.ClassName
        {
            get
            {
                return GetType().ToString();
            }
        }

        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        /// <summary>
        /// Clone returns null rather than a copy, so this instance is not duplicated for another
        /// working context; Attach only records the context it is given.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            return null;
        }

        void IDlc.Detach()
        {
        }

        void IDlc.PostAttach()
        {
        }

        void IDlc.PreDetach()
        {
        }

    }

}
