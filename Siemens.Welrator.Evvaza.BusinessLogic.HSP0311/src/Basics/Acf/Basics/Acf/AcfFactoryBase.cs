/*
 * Builds ACF instances by key, using constructors found by reflection over the factory's own
 * assembly. Attach stores the working context and fills a key-to-constructor table from every type
 * marked with AcfAttribute, and CreateAcf looks the key up in that table and calls the matching
 * constructor. Clone makes a new factory through the subclass's CreateFactory, hands it a copy of
 * the table and attaches it to the given context. CreateAcf needs the table to exist first, so it
 * has to run after Attach or Clone.
 */
using System;
using System.Collections;
using System.Reflection;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf
{
    public abstract class AcfFactoryBase : IAcfFactory
    {
        #region Construction

        protected AcfFactoryBase()
        {
        }
        #endregion

        #region IAcfFactory Members

        public virtual IAcf CreateAcf(IAcfInfo acfInfo)
        {
            if (acfInfo == null)
            {
                throw new ArgumentNullException("acfInfo");
            }
            if (acfInfo.Key == null)
            {
                throw new ArgumentException("No key found in ACF info", "acfInfo");
            }
            // The Hashtable indexer returns null for a key that was never registered, so an
            // unknown key leads to a null result rather than an exception.
            ConstructorInfo ctor = (ConstructorInfo)m_CreateableAcfs[acfInfo.Key];
            if (ctor != null)
            {
                // The constructor gets the same IAcfInfo it was looked up by, and the "as" cast
                // yields null if the built type does not implement IAcf.
                return ctor.Invoke(new Object[] { acfInfo }) as IAcf;
            }
            return null;
        }
        #endregion

        #region IDlc members
        public virtual IDlc Clone(IWorkingContext workingContext)
        {
            AcfFactoryBase factory = CreateFactory();
            // The table is copied before Attach is called, so the new factory's
            // InitializeCreatableAcfs finds it non-null and skips the assembly scan; the copy is
            // shallow, so both factories share the same ConstructorInfo entries.
            factory.m_CreateableAcfs = (Hashtable)m_CreateableAcfs.Clone();
            factory.Attach(workingContext);
            return factory;
        }

        public virtual bool Attach(IWorkingContext workingContext)
        {
            // keep working context
            m_WorkingContext = workingContext;
            InitializeCreatableAcfs();
            return true;
        }

        public virtual void Detach()
        {
        }

        public virtual void PreDetach()
        {
        }

        public PreDetachResults CanUnload
        {
            get
            {
                return PreDetachResults.Ok;
            }
        }

        public virtual void PostAttach()
        {
        }

        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        public string ClassName
        {
            get { return this.GetType().FullName; }
        }
        #endregion

        #region Private implementation
        /// <summary>
        /// The scan runs only while the table is null, so a second Attach keeps the existing
        /// entries; if two types declare the same key, the one visited later replaces the earlier.
        /// </summary>
        private void InitializeCreatableAcfs()
        {
            if (m_CreateableAcfs == null)
            {
                m_CreateableAcfs = new Hashtable();
                foreach (Type type in GetType().Assembly.GetTypes())
                {
                    foreach (AcfAttribute attr in type.GetCustomAttributes(typeof(AcfAttribute), false))
                    {
                        // Only a constructor with exactly one IAcfInfo parameter, public or not,
                        // qualifies; marked types without one are left out without any error.
                        ConstructorInfo ctor = type.GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, s_ArgTypes, null);
                        if (ctor != null)
                        {
                            m_CreateableAcfs[attr.Key] = ctor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subclasses return a fresh instance of their own type; Clone fills in its table and
        /// context afterwards.
        /// </summary>
        protected abstract AcfFactoryBase CreateFactory();

        private Hashtable m_CreateableAcfs;
        private static readonly Type[] s_ArgTypes = new Type[] { typeof(IAcfInfo) };

        private const BindingFlags s_BindingAttr =
        BindingFlags.NonPublic |
        BindingFlags.Public |
        BindingFlags.Instance;

        #endregion

        #region Members

        // Working context references
        IWorkingContext m_WorkingContext;

        #endregion
    }
}
