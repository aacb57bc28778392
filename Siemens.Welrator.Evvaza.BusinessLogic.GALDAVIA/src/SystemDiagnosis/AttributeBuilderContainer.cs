/*
 * Creates, caches and hands out one attribute builder per attribute name, and supplies the symbol
 * access object those builders read their online values from. The constructor first settles which
 * core object is online: a DeviceData object is replaced by its main device item, and that object
 * is then used to look up the ACF named "AcfCyvetraV90" as ISymbols. getAttributeBuilder returns
 * the cached builder for a name, or creates it through one of two name switches and caches it.
 * Builders get this container and read Symbols and SymbolReader from it, so m_Symbols must be set
 * before any builder exists, which the constructor does.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using Automation.Basics;
    using Automation.Basics.Collections.Generic;
    using Automation.ObjectFrame;
    using HwConfiguration.Basics.Basics;
    using HwConfiguration.Model;
    using Interfaces;
    using V90.TiaAdapterService;
    using V90.TiaAdapterService.PE;
    #endregion

    /// <summary>
    /// This Method maintains the <see cref="AttributeBuilderBase"/> within the attribute builder container
    /// </summary>
    public class AttributeBuilderContainer
    {
        #region Private fields

        /// <summary>
        /// Loaded on first use by the EvvazaBasicsFacade property and kept after that.
        /// </summary>
        IEvvazaBasicsFacade m_EvvazaBasicsFacade;

        /// <summary>
        /// Source of WorkingContext; when it is null, WorkingContext returns null.
        /// </summary>
        SdalExtension m_SDalExtension;

        // contains the attribute builders
        IDictionary<string, AttributeBuilderBase> m_AttributeBuilders;
        /// <summary>
        /// Starts as the constructor argument and may be replaced by a main device item; it is also
        /// the object passed to GetConfigObject.
        /// </summary>
        private ICoreObject m_OnlineCore;
        private ICoreObjectService m_OnlineCoreService;
        /// <summary>
        /// The result of an as-cast, so it is null when the ACF is missing or does not implement
        /// ISymbols; builders check Symbols for null before using it.
        /// </summary>
        private ISymbols m_Symbols;

        #endregion

        #region Public

        /// <summary>
        /// returns an instance of <see cref="IEvvazaBasicsFacade"/>
        /// </summary>
        public IEvvazaBasicsFacade EvvazaBasicsFacade
        {
            get
            {
                // The load is repeated on every access while the field stays null, for example
                // when the loaded object does not implement IEvvazaBasicsFacade and the as-cast
                // yields null.
                if (m_EvvazaBasicsFacade == null)
                {
                    var dlcObject =
                        WorkingContext.DlcManager.Load(
                            "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade");
                    m_EvvazaBasicsFacade = dlcObject as IEvvazaBasicsFacade;
                }
                return m_EvvazaBasicsFacade;
            }
        }

        /// <summary>
        /// Removes an attribut builder from the container
        /// </summary>
        /// <param name="attributeName">attribute builder name</param>
        public void RemoveAttributeBuilder(string attributeName)
        {
            // Only drops the cached entry; EndGetAttribute is not called on the builder here, and
            // a later request for the same name creates a new instance.
            if (m_AttributeBuilders.ContainsKey(attributeName))
            {
                m_AttributeBuilders.Remove(attributeName);
            }
        }

        /// <summary>
        /// Count of <see cref="AttributeBuilderBase"/>
        /// </summary>
        public int Count
        {
            get
            {
                if (m_AttributeBuilders != null)
                {
                    return m_AttributeBuilders.Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// The <see cref="SdalExtension.WorkingContext"/>
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get
            {
                if (m_SDalExtension != null)
                {
                    return m_SDalExtension.WorkingContext;
                }
                return null;
            }
        }

        internal ISymbols Symbols
        {
            get
            {
                return m_Symbols;
            }
        }

        /// <summary>
        /// Same object as Symbols, viewed as a reader; null when the ACF does not implement
        /// ISymbolReader. Builders call readSync, readCyclic and EndReadCyclic through it.
        /// </summary>
        internal ISymbolReader SymbolReader
        {
            get
            {
                return m_Symbols as ISymbolReader;
            }
        }

        /// <summary>
        /// Same object as Symbols, viewed as a writer; null when the ACF does not implement
        /// ISymbolWriter.
        /// </summary>
        internal ISymbolWriter SymbolWriter
        {
            get
            {
                return m_Symbols as ISymbolWriter;
            }
        }
        public ICoreObject OnlineObject
        {
            get
            {
                return m_OnlineCore;
            }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Constructor to initialize the container
        /// </summary>
        /// <param name="onlineCore">online data core object</param>
        /// <param name="sDalExtension">sdal extension</param>
        public AttributeBuilderContainer(ICoreObject onlineCore, SdalExtension sDalExtension)
        {
            m_SDalExtension = sDalExtension;

            m_OnlineCore = onlineCore;
            // The service is obtained for the original argument and is used only for the type
            // check and the link lookup below.
            m_OnlineCoreService =
                TiaServiceFactory.Instance.GetService<ICoreObjectService>(onlineCore);

            // If the argument is a DeviceData, each DeviceItems entry of type
            // MainNonProgrammableTargetData overwrites m_OnlineCore, so the last match wins; with
            // no match the argument is kept.
            if (m_OnlineCoreService.IsTypeOf(typeof(DeviceData)))
            {
                // The using block disposes the linked-object collection once the scan ends.
                using (ICoreObjectCollection mainDevice = m_OnlineCoreService.GetLinkedObjects("DeviceItems", GetLinkedObjectsFlags.None))
                {
                    if (mainDevice != null)
                    {
                        foreach (ICoreObject item in mainDevice)
                        {
                            if (item.IsTypeOf(typeof(MainNonProgrammableTargetData)))
                            {
                                m_OnlineCore = item;
                            }
                        }
                    }
                }
            }

            m_AttributeBuilders = new PEDictionary<string, AttributeBuilderBase>(30);
            // Get an instance of the Online SDAL
            IConfigBase cb = EvvazaBasicsFacade.GetConfigObject(m_OnlineCore);
            // The config object is cast directly to IConfigObject, while the ACF is cast with as,
            // so only a missing or mismatched ACF leaves m_Symbols null.
            m_Symbols = ((IConfigObject)cb).AcfManager.GetAcfByName("AcfCyvetraV90") as ISymbols;
        }
        #endregion

        #region functions

        /// <summary>
        /// Method to get and delegate the call to the specific attribute builder
        /// </summary>
        /// <param name="attributeName">Name of the Attribute for that the attribute builder should be returned</param>
        /// <returns>A specific AttributeBuilder if attr. was asked successfully, otherwise null</returns>
        public AttributeBuilderBase getAttributeBuilder(string attributeName)
        {
            if (m_AttributeBuilders == null)
            {
                m_AttributeBuilders = new PEDictionary<string, AttributeBuilderBase>(30);
            }
            // On a cache hit every caller gets the same instance, so all observers of one
            // attribute share one builder and its observer list.
            if (m_AttributeBuilders.ContainsKey(attributeName))
            {
                return m_AttributeBuilders[attributeName];
            }
            // A known name stores a new builder under that name, e.g. "DiagSwRevision" stores an
            // AB_SwRevision; names not listed here go to the second switch.
            switch (attributeName)
            {
                case "OwnCompareState":
                    m_AttributeBuilders[attributeName] = new AB_OwnCompareState(this, attributeName);
                    break;
                case "OperatingMode":
                    m_AttributeBuilders[attributeName] = new AB_OperatingMode(this, attributeName);
                    break;
                case "DiagComponentStateDetail":
                    m_AttributeBuilders[attributeName] = new AB_DiagComponentStateDetail(this, attributeName);
                    break;
                case "DiagOrderId":
                    m_AttributeBuilders[attributeName] = new AB_OrderId(this, attributeName);
                    break;
                case "DiagSwRevision":
                    m_AttributeBuilders[attributeName] = new AB_SwRevision(this, attributeName);
                    break;
                case "DiagHwRevision":
                    m_AttributeBuilders[attributeName] = new AB_HwRevision(this, attributeName);
                    break;
                case "DiagManufacturerId":
                    m_AttributeBuilders[attributeName] = new AB_ManufacturerId(this, attributeName);
                    break;
                case "DiagSerialNumber":
                    m_AttributeBuilders[attributeName] = new AB_SerialNumber(this, attributeName);
                    break;
                case "DiagProfileID":
                    m_AttributeBuilders[attributeName] = new AB_ProfileID(this, attributeName);
                    break;
                case "DiagNameOfCPU":
                    m_AttributeBuilders[attributeName] = new AB_NameOfCPU(this, attributeName);
                    break;
                default:
                    // A name that matches neither switch adds nothing to the dictionary.
                    GetAttributeAddressAndOtherInfo(attributeName);
                    break;
            }
            AttributeBuilderBase attributeBuilder;
            // TryGetValue leaves the builder null for an unknown name, so e.g. "Foo" returns null
            // and nothing is cached.
            m_AttributeBuilders.TryGetValue(attributeName, out attributeBuilder);
            return attributeBuilder;
        }

        /// <summary>
        /// Holds the second part of the name table, for the tag, date, description and network
        /// address attributes; each case stores its builder and returns, and the default case
        /// leaves the dictionary unchanged.
        /// </summary>
        private void GetAttributeAddressAndOtherInfo(string attributeName)
        {
            switch (attributeName)
            {
                case "DiagTagLocation":
                    m_AttributeBuilders[attributeName] = new AB_IM1_OKZ(this, attributeName);
                    return;
                case "DiagInstallationDate":
                    m_AttributeBuilders[attributeName] = new AB_IM2_InstallationDate(this, attributeName);
                    return;
                case "DiagSubNetworkMask":
                    m_AttributeBuilders[attributeName] = new AB_SubnetMask(this, attributeName);
                    return;
                case "DiagTagFunction":
                    m_AttributeBuilders[attributeName] = new AB_IM1_AKZ(this, attributeName);
                    return;
                case "DiagDescription":
                    m_AttributeBuilders[attributeName] = new AB_IM3_AdditionalInfo(this, attributeName);
                    return;
                case "DiagIpAdresse":
                    m_AttributeBuilders[attributeName] = new AB_IpAddress(this, attributeName);
                    return;
                case "DiagRouterDefault":
                    m_AttributeBuilders[attributeName] = new AB_RouterAddress(this, attributeName);
                    return;
                case "DiagMacAddress":
                    m_AttributeBuilders[attributeName] = new AB_MacAddress(this, attributeName);
                    return;
                default:
                    break;
            }
        }

        #endregion functions
    }
}
