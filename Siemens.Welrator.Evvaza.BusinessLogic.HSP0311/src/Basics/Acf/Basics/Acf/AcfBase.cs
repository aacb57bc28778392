using System;


using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf
{
    /// <summary>
    /// Base for ACFs created per ACF info; name, version and type attributes all come from that
    /// info, so a null info fails on first use, not at construction.
    /// </summary>
    public abstract class AcfBase : IAcf
    {
        #region Members

        // Reference to the manager to access functionality
        IAcfManager m_AcfManager;
        /// <summary>
        /// Null until InitAcf has run, so derived code must not use it from its constructor.
        /// </summary>
        protected IAcfManager AcfManager
        {
            get { return m_AcfManager; }
        }

        // ACF Info member
        IAcfInfo m_AcfInfo;
        #endregion

        #region Construction

        protected AcfBase(IAcfInfo acfInfo)
        {
            m_AcfInfo = acfInfo;
        }
        #endregion

        #region IAcf implementation

        public string Name
        {
            get { return m_AcfInfo.Name; }
        }

        public DlcVersion Version
        {
            get { return m_AcfInfo.Version; }
        }

        public virtual bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Overrides should call this base so AcfManager gets set.
        /// </summary>
        public virtual void InitAcf(IAcfManager mgr)
        {
            m_AcfManager = mgr;
        }

        public virtual void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode)
        {
        }

        public virtual void PrepareRemove()
        {
        }
        #endregion

        #region Public interface

        public IAcfInfo MetaInfo
        {
            get { return m_AcfInfo; }
        }

        public ITypeAttributeInfo GetAcfTypeAttribute(string name)
        {
            return m_AcfInfo.GetAcfTypeAttribute(name);
        }

        /// <summary>
        /// Return the required ConfigObjectTypeInfo.
        /// First priority to version of the related ConfigObjectType, second priority in general to 13.0.0.0, last priority to -1.-1.-1.-1
        /// </summary>
        /// <param name="metaservice">metaservice to be used</param>
        /// <param name="objectTypeName">Object type name</param>
        /// <param name="relatedconfigObjectType">The version of this ConfigObjectType is used for first priority</param>
        public static IConfigObjectTypeInfo GetConfigObjectTypeInfo(IEvvazaMetaService metaservice, string objectTypeName, IConfigObjectTypeInfo relatedconfigObjectType)
        {
            IConfigObjectTypeInfo ConfigObjectTypeInfo = null;
            // 1st try is to take the version of the AxCFM object type
            if (relatedconfigObjectType != null)
            {
                // Exact match on the related type's version is tried first; a null related type
                // skips straight to the fallbacks.
                ConfigObjectTypeInfo = metaservice.GetConfigObjectTypeInfo(objectTypeName, relatedconfigObjectType.Version);
            }
            // 2nd try is to take 13.0.0.0
            if (ConfigObjectTypeInfo == null)
            {
                // Each fallback runs only when the previous lookup returned null; the result can
                // still be null when no version matches.
                ConfigObjectTypeInfo = metaservice.GetConfigObjectTypeInfo(objectTypeName, new DlcVersion(13, -1, -1, -1));
            }
            // 3rd try is to take -1.-1.-1.-1
            if (ConfigObjectTypeInfo == null)
            {
                // All parts -1 is the widest fallback, tried last.
                ConfigObjectTypeInfo = metaservice.GetConfigObjectTypeInfo(objectTypeName, new DlcVersion(-1, -1, -1, -1));
            }
            return ConfigObjectTypeInfo;
        }


        #endregion
    }
}
