using System;

using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf
{
    /// <summary>
    /// Implementation of a singleton acf.
    /// </summary>
	public abstract class AcfSingletonBase : ISingletonAcf
	{
        // member to store the state (detached, attaching, attached, detaching)
        AcfState m_State;

        // the acf info
        IAcfInfo m_AcfInfo;
        IWorkingContext m_WorkingContext;

        /// <summary>
        /// Possible get of the state.
        /// </summary>
        public AcfState State
        {
            get { return m_State; }
        }

        /// <summary>
		/// Constructor.
		/// </summary>
		protected AcfSingletonBase(IAcfInfo acfInfo)
		{
            // State starts as Created and moves to Attaching, Attached, Detaching and Detached
            // only through the lifecycle calls below; no transition is checked.
            m_AcfInfo = acfInfo;

            m_State = AcfState.Created;
		}


		/// <summary>
		/// Implements the IAcf method.
		/// </summary>
		public ITypeAttributeInfo GetAcfTypeAttribute( string name )
		{
            return m_AcfInfo.GetAcfTypeAttribute(name);
		}


		/// <summary>
		/// Implements the IAcf method.
		/// </summary>
		public virtual void InitAcf(IAcfManager mgr)
		{
		}


		/// <summary>
		/// Implements the IAcf method.
		/// </summary>
		public virtual bool IsValid
		{
			get
			{
                return true;
			}
		}


		/// <summary>
		/// Implements the IAcf method.
		/// </summary>
		public IAcfInfo MetaInfo
		{
			get { return m_AcfInfo; }
		}


		/// <summary>
		/// Implements the IAcf method.
		/// </summary>
		public string Name
		{
			get { return m_AcfInfo.Name; }
		}


		/// <summary>
		/// Implements the IAcf method.
		/// </summary>
		public virtual void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode)
		{
		}


		/// <summary>
		/// Implements the IAcf method.
		/// </summary>
		public void PrepareRemove()
		{
		}


		/// <summary>
		/// Implements the ISingleton method.
		/// </summary>
		public DlcVersion Version
		{
			get { return m_AcfInfo.Version; }
		}

        #region IDlcWorkingContextSupport Members

        /// <summary>
        /// Attach to the working context
        /// </summary>
        /// <param name="workingContext">Working context to attach to</param>
        /// <returns>Attach successfully</returns>
        public virtual bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;

            // Attached is set only by PostAttach, so between the two calls the state stays
            // Attaching.
            m_State = AcfState.Attaching;

            return true;
        }

        public virtual void PostAttach()
        {
            m_State = AcfState.Attached;
        }

        /// <summary>
        /// Declare pre-detachment
        /// </summary>
        public virtual void PreDetach()
        {
            m_State = AcfState.Detaching;
        }

        /// <summary>
        /// Detach from the working context
        /// </summary>
        public virtual void Detach()
        {
            // The working context is dropped on detach; a later Attach has to supply it again.
            m_State = AcfState.Detached;

            m_WorkingContext = null;
        }

        #endregion

        #region IAcf Members


        /// <summary>
        /// Prepare the acf for removal. Some ACFs can not be removed while
        /// other active ACFs are depending on them. These other ACFs can
        /// notify the parent Acf of the dependency through this method. 
        /// </summary>
        /// <param name="acfManager">The hardware resource</param>
        public virtual void PrepareRemove(IAcfManager acfManager)
        {
        }

        #endregion

        /// <summary>
        /// The defined states of the Acf.
        /// </summary>
        public enum AcfState
        {
            /// <summary>
            /// When created.
            /// </summary>
            Created,
            /// <summary>
            /// When attaching.
            /// </summary>
            Attaching,
            /// <summary>
            /// When attached.
            /// </summary>
            Attached,
            /// <summary>
            /// When Detaching.
            /// </summary>
            Detaching,
            /// <summary>
            /// When detached.
            /// </summary>
            Detached
        }
	}
}
