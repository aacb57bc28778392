using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf
{
    /// <summary>
    /// Base class of all ACF's which are singletons.
    /// Every DLC that wants to register and ACF must register and ACF factory
    /// using the IDlcFactoryProvider interfaces. It just must be registered which
    /// ACFs the DLC will create so that the ACF environment will find it.
    /// </summary>
    public abstract class AcfSingletonBase : ISingletonAcf
	{
		//----------------------------------------------------------------------
		// Inner types

		internal enum AcfState
		{
			/// <summary />
			Created,
			/// <summary />
			Attaching,
			/// <summary />
			Attached,
			/// <summary />
			Detaching,
			/// <summary />
			Detached,
		}

		//----------------------------------------------------------------------
		// Members

		AcfState m_State;
		/// <summary>
		/// Never checked for null here, so GetAcfTypeAttribute, Name and Version throw if the
		/// constructor got null.
		/// </summary>
		IAcfInfo m_AcfInfo;

		//----------------------------------------------------------------------
		// Properties

		internal AcfState State { get { return m_State; } }

        //----------------------------------------------------------------------
        // Constructors

		/// <summary />
		protected AcfSingletonBase(IAcfInfo acfInfo)
		{
			m_AcfInfo = acfInfo;
			m_State = AcfState.Created;
		}

        //----------------------------------------------------------------------
        // IAcf interface

		/// <summary />
		public ITypeAttributeInfo GetAcfTypeAttribute(string name)
		{
			return m_AcfInfo.GetAcfTypeAttribute(name);
		}

		/// <summary />
		public virtual void InitAcf(IAcfManager mgr) {}

		/// <summary><p>Check to see if the context prohibits the edit operation
		///(usually because another edit process is in place).</p>
		///<p>The base class checks if this acf is generally valid
		///(see also IsValid property). Therefore the overriden call should
		///execute the same base class check.</p></summary>
		public virtual bool IsValid { get { return true; } }

		/// <summary />
		public IAcfInfo MetaInfo { get { return m_AcfInfo; } }

		/// <summary />
		public string Name { get { return m_AcfInfo.Name; } }

		/// <summary />
		public virtual void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode) {}

		/// <summary>
		/// Determines whether it is allowed to change the data structures in
		/// context (IPlcProgram, IPR, ...) as a whole; called if an ACF was
		/// removed from the context
		/// </summary>
		public void PrepareRemove()
		{
		}

		/// <summary />
		public DlcVersion Version { get { return m_AcfInfo.Version; } }

        /// <summary />
		public virtual bool Attach(IWorkingContext workingContext)
		{
			// The states run Created, Attaching, Attached, Detaching, Detached as the host calls
			// Attach, PostAttach, PreDetach and Detach; no transition is checked, so any call
			// order is taken as given.
			m_State = AcfState.Attaching;
			return true;
		}

        /// <summary />
		public virtual void PostAttach()
		{
			// Overrides that skip the base call leave State at its previous value, since only
			// these base methods move it.
			m_State = AcfState.Attached;
		}

        /// <summary />
		public virtual void PreDetach()
		{
			m_State = AcfState.Detaching;
		}

        /// <summary />
		public virtual void Detach()
		{
			// Detached is final in this class; a later Attach moves the state back to Attaching
			// without complaint.
			m_State = AcfState.Detached;
		}

        /// <summary>
        /// Determines whether it is allowed to change the data structures in
        /// context (IPlcProgram, IPR, ...) as a whole; called if an ACF was
        /// removed from the context
        /// </summary>
        /// <param name="acfManager">the manager calling this method</param>
        public virtual void PrepareRemove(IAcfManager acfManager)
		{}
	}
}
