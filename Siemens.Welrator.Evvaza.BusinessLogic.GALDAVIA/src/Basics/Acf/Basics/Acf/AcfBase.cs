using System;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf
{
    /// <summary>
    /// This is the base class for the custom AddOn packages.
    /// It basically manages the ACF life cycle.
    /// </summary>
    public abstract class AcfBase : IAcf
    {
        /// <summary>
        /// Reference to the Allocation manager and all ACF services
        /// </summary>
        private IAcfManager m_AcfManager;

        /// <summary>
        /// Reference for the ACF meta data information.
        /// </summary>
        private IAcfInfo m_AcfInfo;


        /// <summary>
        /// Gets the reference to the AcfManager.
        /// </summary>
        protected IAcfManager AcfManager
        {
            // This stays null until InitAcf has run.
            get
            {
                return m_AcfManager;
            }
        }


        /// <summary>
        /// Initializes a new instance of the AcfBase class.
        /// </summary>
        /// <param name="acfInfo">Represents the AcfInfo contract.</param>
        protected AcfBase(IAcfInfo acfInfo)
        {
            this.m_AcfInfo = acfInfo;
		}

		/// <summary>
		/// Gets the Name from the ICollatedObject. Gets the Name of the ACF.
		/// </summary>
		public string Name
		{
			get
			{
				return this.m_AcfInfo.Name;
			}
		}

		/// <summary>
		/// Gets the Version. Gets the version of the ACF.
		/// </summary>
		public DlcVersion Version
		{
			get
			{
				return this.m_AcfInfo.Version;
			}
		}

        /// <summary>
        /// Determines whether the Acf is valid.
        /// <para>
        /// True if the Acf is valid.
        /// False otherwise.
        /// </para>
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Called when the ACF is loaded the first time.
        /// </summary>
        /// <param name="mgr">The AcfManager.</param>
        public virtual void InitAcf(IAcfManager mgr)
        {
            // Overrides have to call the base method, otherwise AcfManager stays null.
            this.m_AcfManager = mgr;
        }

        /// <summary>
        /// Called directly after all ACFs are initialized.
        /// </summary>
        /// <param name="mgr">The AcfManager.</param>
        /// <param name="operationalMode">The operation mode.</param>
        public virtual void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode)
        {

        }

        /// <summary>
        /// Called before the ACF is unloaded.
        /// </summary>
        public virtual void PrepareRemove()
        {
        }

        /// <summary>
        /// Represents the ACFs meta data information I represent.
        /// </summary>
        public IAcfInfo MetaInfo
        {
            get
            {
                return this.m_AcfInfo;
            }
        }

        /// <summary>
        /// Gets the type attribute info - delegates to the AcfInfo type.
        /// </summary>
        /// <param name="name">Name of the attrbiute</param>
        /// <returns>I represent the ITypeAttributeInfo</returns>
        public ITypeAttributeInfo GetAcfTypeAttribute(string name)
        {
            return this.m_AcfInfo.GetAcfTypeAttribute(name);
        }

        /// <summary>
        /// Get a config object type info for a config object type.
        /// Falls back to major version 13, then to any version.
        /// </summary>
        /// <param name="metaservice">Evvaza meta data service.</param>
        /// <param name="objectTypeName">The object type name.</param>
        /// <param name="relatedconfigObjectType">The related configObject type.</param>
        /// <returns>I represnet the IConfigObjectTypeInfo which was found.</returns>
        public static IConfigObjectTypeInfo GetConfigObjectTypeInfo(IEvvazaMetaService metaservice, string objectTypeName,
            IConfigObjectTypeInfo relatedconfigObjectType)
        {
            if (metaservice == null)
            {
                throw new ArgumentNullException("metaservice");
            }

            // First the related type's exact version is tried, then any version with major 13,
            // then any version at all; the result is null when none of them matches.
            IConfigObjectTypeInfo located = null;
            if (relatedconfigObjectType != null)
            {
                located = metaservice.GetConfigObjectTypeInfo(objectTypeName, relatedconfigObjectType.Version);
            }

            if (located == null)
            {
                // -1 marks a version part as unspecified.
                located = metaservice.GetConfigObjectTypeInfo(objectTypeName, new DlcVersion(13, -1, -1, -1));
            }

            if (located == null)
            {
                located = metaservice.GetConfigObjectTypeInfo(objectTypeName, new DlcVersion(-1, -1, -1, -1));

            }

            return located;
        }
    }
}
