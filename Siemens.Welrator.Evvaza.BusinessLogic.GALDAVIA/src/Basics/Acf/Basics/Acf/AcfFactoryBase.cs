using System;
using System.Collections;
using System.Reflection;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf
{
	/// <summary />
	public abstract class AcfFactoryBase : IAcfFactory
	{
		/// <summary>
		/// Non-public constructors count too, so an ACF class may keep its single-argument
		/// constructor internal or protected.
		/// </summary>
		const BindingFlags s_BindingAttr =BindingFlags.NonPublic|BindingFlags.Instance|BindingFlags.Public;
		/// <summary>
		/// Only a constructor taking exactly one IAcfInfo qualifies; a class marked with
		/// AcfAttribute but lacking one is silently left out of the table.
		/// </summary>
		static Type[] s_ArgTypes = new Type[] { typeof(IAcfInfo) };

		IWorkingContext		m_WorkingContext;
		Hashtable		m_CreateableAcfs;

		protected abstract AcfFactoryBase CreateFactory();

		/// <summary />
		protected AcfFactoryBase()

		{
		}

		/// <summary>
		/// Creates a new automation class framework instance. 
		/// </summary>
		/// <param name="acfInfo"></param>
		/// <returns>A new automation class instance</returns>
		/// <exception cref="ArgumentNullException">If the given acfInfo is null.</exception>
		/// <exception cref="Exception">If a constructor for the ACF is not found.</exception>
		public virtual IAcf CreateAcf(IAcfInfo acfInfo)
		{
			if (acfInfo == null)
				throw new ArgumentNullException("acfInfo");

			if (acfInfo.Key == null)
				throw new ArgumentException("No key found in ACF info", "acfInfo");

			// A key that was never registered yields null from the Hashtable, so CreateAcf returns
			// null rather than throwing.
			ConstructorInfo constructor = (ConstructorInfo)m_CreateableAcfs[acfInfo.Key];
			if (constructor != null)
				return constructor.Invoke(new object[] { acfInfo }) as IAcf;

            return null;
		}

		/// <summary />
		public virtual IDlc Clone(IWorkingContext workingContext)

		{
			AcfFactoryBase newFactory = CreateFactory();
			// The copy is made before Attach, so the new factory skips the assembly scan; the copy
			// is shallow and shares the same ConstructorInfo objects.
			newFactory.m_CreateableAcfs = (Hashtable)m_CreateableAcfs.Clone();
			newFactory.Attach( workingContext);
			return newFactory;
		}

		/// <summary />
		public virtual bool Attach(IWorkingContext workingContext)
		{
			m_WorkingContext = workingContext;
			InitializeCreatableAcfs();
			return true;
		}

		/// <summary />
		public virtual void Detach()
		{
		}

		/// <summary />
		public virtual void PreDetach()
		{
		}

		/// <summary>
		/// Statement over the right of the project to unloaded or deleted
		/// </summary>
		public Siemens.Automation.Basics.PreDetachResults CanUnload
		{
			get { return Siemens.Automation.Basics.PreDetachResults.Ok; }
		}

		/// <summary />
		public virtual void PostAttach()
		{
		}

		/// <summary />
		public IWorkingContext WorkingContext
		{
			get
			{
				return m_WorkingContext;
			}
		}

		/// <summary />
		public string ClassName
		{
			get { return GetType().FullName; }
		}

		/// <summary />
		void InitializeCreatableAcfs()
		{
			if (m_CreateableAcfs == null)
			{
				// Built once per factory and kept across later Attach calls. The scan covers only
				// the assembly of the concrete factory type, and a later type with the same key
				// overwrites an earlier one.
				m_CreateableAcfs = new Hashtable();
				// Do an exhaustive search, much faster than asking the Type many times:
				foreach (Type type in GetType().Assembly.GetTypes())
				{
					foreach (AcfAttribute att in type.GetCustomAttributes(typeof(AcfAttribute), false))
					{
						ConstructorInfo cons = type.GetConstructor(s_BindingAttr, null, s_ArgTypes, null);
						if (cons != null)
							m_CreateableAcfs[att.Key] = cons;
					}
				}
			}
		}
	}
}
