/*
 * Provides the device-side logic a trace editor uses for one drive configuration. It binds to a
 * trace configuration, loads the drive's symbol table, sizes the trace buffer and builds the
 * property-editor content with signal and trigger controllers. Initialize must run before most
 * members are usable: it stores the configuration that WorkingContext and EvvazaBasicsFacade
 * resolve through, and it fills the symbols, buffer size and config object that sample counting
 * and default signals read. SampleCount is cached and recomputed lazily or on device data changes,
 * where trigger settings are also clamped before listeners are notified. Persisted settings flow
 * through the lazily created TraceConfigurationContainer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.TechTrace.Editor.Interfaces;
using Siemens.TechTrace.Editor.Interfaces.CultureVariant;
using Siemens.TechTrace.Editor.Interfaces.Strategy;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Automation.FrameApplication.PropertyEditor;
using System.Drawing.Design;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Interfaces;
using Siemens.Automation.Basics.MetaService;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.ConfigurationInspector;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement.Data.Serializer;
using ICoreObjectService = Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.ICoreObjectService;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace
{
    /// <summary>
    /// Device object to support the device-specific object to work with tracing (online and offline).
    /// </summary>
    internal abstract class DeviceLogicGALDAVIA : PropertyContainer, ITraceDeviceLogic, ITraceDeviceLogicInfo, IDisposable
    {
        #region Constants

        /// <summary>
        /// Builds the shared property descriptors once per type. Each one pairs a reflected
        /// property with a localized caption whose resource key is a type name, an underscore and
        /// the property name, for example DeviceLogicGALDAVIA_PvcContentDescriptions.
        /// </summary>
        static DeviceLogicGALDAVIA()
        {
            //  Add the properties of ITraceDeviceLogic to the m_GenericDeviceLogicPropertyDescriptors list
            System.Reflection.PropertyInfo pePropertyEntry1 = typeof(DeviceLogicGALDAVIA).GetProperty("PvcContentDescriptions");
            MultiLanguageString m_PEContentDescriptions = new MultiLanguageString(String.Format("{0}_{1}", typeof(DeviceLogicGALDAVIA).Name, "PvcContentDescriptions"), typeof(Siemens.TechTrace.Editor.Interfaces.CultureVariant.Resources));
            // Looked up on the interface type because on this class the property is private, and
            // GetProperty without binding flags only finds public members.
            System.Reflection.PropertyInfo pePropertyEntry2 = typeof(ITraceDeviceLogic).GetProperty("ErrorDescriptions");
            MultiLanguageString m_PEContentDescriptions2 = new MultiLanguageString(String.Format("{0}_{1}", typeof(ITraceDeviceLogic).Name, "ErrorDescriptions"), typeof(Siemens.TechTrace.Editor.Interfaces.CultureVariant.Resources));
            m_GenericDeviceLogicPropertyDescriptors = new PEList<HostedPropertyDescriptor>(3)
            {
                new HostedPropertyDescriptor(pePropertyEntry1,m_PEContentDescriptions),
                new HostedPropertyDescriptor(pePropertyEntry2,m_PEContentDescriptions2)
            };
        }

        /// <summary>
        /// Stores only the command processor and strategy. The trace configuration, symbols and
        /// controllers stay null until Initialize runs.
        /// </summary>
        protected DeviceLogicGALDAVIA(IEnumerable<HostedPropertyDescriptor> properties, ICommandProcessor CommandProcessor, TraceDeviceStrategyGALDAVIA strategy)
            : base(properties, CommandProcessor)
        {
            m_CommandProcessor = CommandProcessor;
            m_strategy = strategy;
        }

        private bool m_bIsFlushing;

        internal bool IsFlushing
        {
            get
            {
                return m_bIsFlushing;
            }
            set
            {
                m_bIsFlushing = value;
            }
        }

        /// <summary>
        /// Recomputed on every read; the result is not cached.
        /// </summary>
        private IEnumerable<MultiLanguageString> ErrorDescriptions
        {
            get
            {
                return CollectErrorDescriptions();
            }
        }

        /// <summary>
        /// Resolved lazily from the configuration's device core object. It is first requested as a
        /// service when that object is an IServiceProvider, and otherwise the object is cast
        /// directly to IWorkingContextProvider. A null result is not cached, so the lookup is
        /// retried on the next read; m_TraceConfiguration must already be set.
        /// </summary>
        internal IWorkingContext WorkingContext
        {
            get
            {
                if ((m_WorkingContext == null))
                    try
                    {


                        // A device core object that is an IServiceProvider is asked for the
                        // working context provider as a service.
                        System.IServiceProvider serviceProvider = ((ITraceConfigurationReadOnly)m_TraceConfiguration).DeviceCoreObject as System.IServiceProvider;
                        IWorkingContextProvider workingContextProvider = serviceProvider != null ? serviceProvider.GetService(typeof(IWorkingContextProvider)) as IWorkingContextProvider : null;
                        if (workingContextProvider == null)
                        {
                            workingContextProvider = ((ITraceConfigurationReadOnly)m_TraceConfiguration).DeviceCoreObject as IWorkingContextProvider;
                        }
                        m_WorkingContext = workingContextProvider != null ? workingContextProvider.WorkingContext : null;
                        return m_WorkingContext;
                    }
                    catch (ArgumentException ex)
                    {
                        // An ArgumentException from the lookup goes to the shared handler, and the
                        // getter returns the cached value instead of throwing. On this path the
                        // cached value is null, because the assignment never completed.
                        ExceptionHelper.handleException(ex);
                        return m_WorkingContext;
                    }
                else
                {
                    return m_WorkingContext;
                }
            }
        }

        internal ITraceConfiguration TraceConfiguration
        {
            get
            {
                return m_TraceConfiguration;
            }
        }

        internal ISymbols Symbols
        {
            get
            {
                return m_Symbols;
            }
            set
            {
                m_Symbols = value;
            }
        }


        private int m_SampleCount = -1;

        /// <summary>
        /// -1 marks the cached count as stale, and the getter recounts from the current signals on
        /// the next read. Setting -1 forces a recount.
        /// </summary>
        internal int SampleCount
        {
            get
            {
                if (m_SampleCount == -1) m_SampleCount = getSampleCount();
                return m_SampleCount;
            }
            set
            {
                m_SampleCount = value;
            }
        }

        /// <summary>
        /// Views of the same symbol object through optional interfaces; each is null when the
        /// symbols do not implement that interface.
        /// </summary>
        internal ISymbolWriter SymbolWriter
        {
            get
            {
                return m_Symbols as ISymbolWriter;
            }
        }

        internal ISymbolReader SymbolReader
        {
            get
            {
                return m_Symbols as ISymbolReader;
            }
        }

        /// <summary>
        /// Created on first read and given this logic object; the setter lets the cached container
        /// be replaced.
        /// </summary>
        internal TraceConfigurationContainer TraceConfigurationContainer
        {
            get
            {
                if (m_traceConfigurationContainer == null)
                {
                    this.TraceConfigurationContainer = new TraceConfigurationContainer(this);
                }
                return m_traceConfigurationContainer;
            }
            set
            {
                m_traceConfigurationContainer = value;
            }
        }

        private const string m_pvcTabId = "Global_Properties";
        protected string DeviceName { get { return ""; } }
        private const string m_pvcNodeId = "TreeNodeConfiguration";

        /// <summary>
        /// Fixed keys that tell the property editor which tab and tree node belong to this logic.
        /// </summary>
        string ITraceDeviceLogicInfo.PvcTabId { get { return m_pvcTabId; } }
        string ITraceDeviceLogicInfo.PvcNodeId { get { return m_pvcNodeId; } }

        IEnumerable<MultiLanguageString> ITraceDeviceLogic.ErrorDescriptions { get { return ErrorDescriptions; } }

        #endregion

        #region Fields and Properties

        private ITraceConfiguration m_TraceConfiguration;
        private IEnumerable<IPvcContentDescriptionEx> m_PvcContentDescriptions;
        private TraceConfigurationContainer m_traceConfigurationContainer;

        /// <summary>
        /// Shared by all instances; filled by the static constructor and passed by subclasses to
        /// the base constructor.
        /// </summary>
        protected static readonly IEnumerable<HostedPropertyDescriptor> m_GenericDeviceLogicPropertyDescriptors;
        /// <summary>
        /// Buffer capacity in the same units that getSampleCount adds per signal. It stays 0 until
        /// Initialize sets it, which makes getSampleCount return 0.
        /// </summary>
        private int m_TraceBufferSize = 0;
        IConfigBase m_ConfigObject;

        IWorkingContext m_WorkingContext;

        private ISymbols m_Symbols;
        private IEvvazaBasicsFacade m_EvvazaBasicsFacade;
        private ICommandProcessor m_CommandProcessor;
        #endregion

        #region Public Methods

        TraceDeviceStrategyGALDAVIA m_strategy;

        /// <summary>
        /// Need to setup the configuration object. When we enter we cannot be sure that all services are available.
        /// </summary>
        protected virtual void Initialize(ITraceConfiguration configuration, bool IsReadOnly)
        {
            // The order matters here. The configuration must be stored first, because
            // EvvazaBasicsFacade goes through WorkingContext, which reads the device core object
            // from it.
            m_TraceConfiguration = configuration;

            // Gets the drive's configuration object first, then fetches its symbol entry by a
            // fixed name.
            m_ConfigObject = this.EvvazaBasicsFacade.GetConfigObject(m_TraceConfiguration.DeviceCoreObject);
            m_Symbols = m_ConfigObject.AcfManager.GetAcfByName(
                "AcfCyvetraV90") as ISymbols;
            // Texts are initialised before any symbol description is read below.
            m_Symbols.getSymbolDescriptions().initTexts();

            // read the buffer size from the Drive-Object
            SymbolDescription symbolDescriptionTraceMemory = m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][0x1284];
            // The buffer size is the array length of a fixed control-unit parameter times four;
            // for example, an array length of 4096 gives 16384.
            m_TraceBufferSize = symbolDescriptionTraceMemory.ArrayLength*4;
            // Get the configuration container
            this.TraceConfigurationContainer.ReadConfiguration(m_TraceConfiguration);
            // Read-only sessions never get default signals; AddDefaultSignalsToITraceConfiguration
            // applies further conditions of its own.
            if (IsReadOnly == false)
            {
                AddDefaultSignalsToITraceConfiguration();
            }

            // Loads the XML page layout from the installed property-editor metadata and hands it
            // the signal and trigger controllers created here under named keys. Both controllers
            // are released in Dispose(bool).
            using (IMetaAccess metaAccess = MetaServiceFacade.InstallationMetaService.GetServiceMeta("FrameApplicationPropertyEditor"))
            {
                XmlDocument contentDescriptionDocument = new XmlDocument();

                m_SignalsController = new SignalsController(this, IsReadOnly);
                m_TriggerController = new TriggerController(this, IsReadOnly);
                PEDictionary<String, object> peControllers = new PEDictionary<String, object>(2) { { "SignalsGridHandling", m_SignalsController }, { "TriggerHandling", m_TriggerController } };


                using (Automation.Basics.IO.PlatformStream xmlStream = metaAccess.Open("TechTrace-Device-GALDAVIA.xml"))                
                    contentDescriptionDocument.Load(xmlStream);

                var pvcection = new PvcContentDescription(contentDescriptionDocument.DocumentElement, peControllers);

                // Assigning through the setter raises a change notification when the value
                // differs.
                this.PvcContentDescriptions = new PvcContentDescription[] { pvcection };
            }

            // For a record whose core object is transient, each signal that resolves to a symbol
            // gets its unit and is marked selected. Expandable signals that have no expanded
            // children get them generated from the symbol description.
            var record = configuration as ITraceRecord;
            if ((record != null) && (record.TraceCoreObject.IsTransient))
            {
                foreach (var signal in record.RecordSignals)
                {
                    ushort index = 0, subIndex = 0;
                    short offset, bitOffset;
                    // Signals whose address does not resolve are left unchanged.
                    if (TraceDeviceStrategyGALDAVIA.getSignalParametersFromAdress(this.Symbols.TraceableSymbols, signal.Address, out index, out subIndex, out offset, out bitOffset))
                    {
                        SymbolDescription symbolDescription = m_Symbols.getSymbol(index, subIndex).SymbolDescription;
                        signal.Unit = symbolDescription.Unit;
                        signal.IsSelected = true;

                        if (signal.IsExpandable)
                        {
                            if (signal.ExpandedRecordSignals.Count() == 0)
                            {
                                TraceConfigurationContainer.FlushRecordSignals(signal, symbolDescription);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Adds default signals only when three things hold: the drive has a linked trace folder,
        /// that folder holds no trace configurations, and the current configuration has no signals.
        /// In every other case nothing changes.
        /// </summary>
        internal void AddDefaultSignalsToITraceConfiguration()
        {
            ICoreObject traceFolderCoreObj = null;
            var drive = TiaServiceFactory.Instance.GetService<ICoreObjectService>(this.m_ConfigObject.CoreObject);

            using (var linkedObjects = drive.GetLinkedObjects(FolderParentData.Folders.Id, GetLinkedObjectsFlags.ExcludeSubGraphs))
            {
                foreach (ICoreObject linkedObject in linkedObjects)
                {
                    // The first linked object whose subtype starts with TraceFolderData is taken
                    // as the trace folder.
                    if (TiaServiceFactory.Instance.GetService<ICoreObjectService>(linkedObject).GetAttributeSet<Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet.ICoreAttributesService>(false).Subtype.StartsWith("TraceFolderData"))
                    {
                        traceFolderCoreObj = linkedObject;
                        break;
                    }
                }
            }

            if (traceFolderCoreObj != null)
            {
                using (var traceFolderMembers = TiaServiceFactory.Instance.GetService<ICoreObjectService>(traceFolderCoreObj).GetLinkedObjects("Siemens.Automation.DomainModel.FolderElementData.TraceScopeConfigurations", GetLinkedObjectsFlags.ExcludeSubGraphs))
                {
                    // A null member list also skips the defaults.
                    if ((traceFolderMembers != null) && (traceFolderMembers.Count == 0) && (m_TraceConfiguration.Signals.Count() == 0))   // No trace found and no signals, add the default signals
                    {
                        AddSignalsInTraceConfiguration();
                    }
                }
            }
        }

        /// <summary>
        /// Creates one signal for each default address that resolves, giving it address
        /// information, a display name and the next default color in order. Addresses that do not
        /// resolve are skipped and use up no color.
        /// </summary>
        private void AddSignalsInTraceConfiguration()
        {
            ushort index, subIndex;
            short offset, bitOffset;
            int colorIndex = 0;
            foreach (string address in TraceConfigurationContainer.DefaultSignals)
            {
                if (TraceDeviceStrategyGALDAVIA.getSignalParametersFromAdress(this.Symbols.TraceableSymbols, address, out index, out subIndex, out offset, out bitOffset))
                {
                    // Index 1 selects the control-unit descriptions and any other index the servo
                    // descriptions; the subindex picks the entry.
                    SymbolDescription symbolDescription = this.Symbols.getSymbolDescriptions()[index == 1 ? DOType.DOCONTROLUNIT : DOType.DOSERVO][subIndex];
                    // Scalar symbols, those with array length 0, get offset -1; array symbols keep
                    // the parsed offset.
                    TraceableSymbol s = new TraceableSymbol(new SymbolProvider.TraceableSymbolIdentification(index, subIndex, symbolDescription.ArrayLength == 0 ? (short)-1 : offset, -1), symbolDescription);

                    ITraceConfigurationSignal signal = this.TraceConfiguration.CreateSignal();
                    signal.SetAddressInformation(s.DisplayNameNumeric, 
                                                 s.SymbolDescription.DataType.ToString(), 
                                                 TraceDeviceStrategyGALDAVIA.getTraceSpecificType(s.SymbolDescription), 
                                                 0, // Factor
                                                 TraceDeviceStrategyGALDAVIA.getTraceSpecificPresentation(s.SymbolDescription)
                     );

                    signal.Name = s.DisplayName;
                    signal.DisplayColor = TraceDeviceStrategyGALDAVIA.s_DefaultColors[colorIndex];
                    colorIndex++;
                }
            }
            // Marks the cached sample count stale, so the next read recounts with the new signals.
            m_SampleCount = -1;
            TraceConfigurationContainer.UpdateTriggerDuration();
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Needs to be called in Dispose() method of inheriting classes.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The controllers exist only after Initialize has run, hence the null checks.
            if (disposing)
            {
                if (m_SignalsController != null)
                {
                    m_SignalsController.Dispose();
                }

                if (m_TriggerController != null)
                {
                    m_TriggerController.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Delegates to Dispose(true), which releases the two controllers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Makes the trace configuration container reachable through service lookups; every other
        /// type is passed to the base implementation.
        /// </summary>
        protected override object GetService(Type serviceType)
        {
            if (serviceType == typeof(TraceConfigurationContainer))
            {
                return this.TraceConfigurationContainer;
            }
            else
            {
                return base.GetService(serviceType);
            }
        }

        protected override IPropertyAdapter OnCreateAdapter(string name)
        {
            return base.OnCreateAdapter(name);
        }

        /// <summary>
        /// Null until Initialize sets it; the static constructor registers it as a hosted property
        /// descriptor.
        /// </summary>
        public IEnumerable<IPvcContentDescriptionEx> PvcContentDescriptions
        {
            get
            {
                return m_PvcContentDescriptions;
            }
            protected set
            {
                if (UpdateField(ref m_PvcContentDescriptions, value, "PvcContentDescriptions")) OnObjectChanged();
            }
        }

        #region ITraceDeviceLogic

        /// <summary>
        /// No property gets a validator.
        /// </summary>
        IPropertyValidateValue ITraceDeviceLogic.GetPropertyValidator(string propertyName)
        {
            return null;
        }

        /// <summary>
        /// Explicit interface event backed by a private delegate, so that OnDeviceDataChanged can
        /// raise it.
        /// </summary>
        event EventHandler Siemens.TechTrace.Editor.Interfaces.Strategy.ITraceDeviceLogic.DeviceDataChanged
        {
            add { m_DeviceDataChanged += value; }
            remove { m_DeviceDataChanged -= value; }
        }

        /// <summary>
        /// If the sender is non-null and not exactly a TraceConfigurationContainer, samples are
        /// recounted and trigger settings clamped. The duration is capped at the maximum, or set to
        /// the maximum when the use-maximum option is on, and the pre-trigger is capped at the
        /// duration. For example, max 500, duration 800 and pre-trigger 700 become duration 500 and
        /// pre-trigger 500. Listeners are notified in every case.
        /// </summary>
        internal virtual void OnDeviceDataChanged(object sender, EventArgs e)
        {
            if ((sender != null) && (sender.GetType() != typeof(TraceConfigurationContainer)))
            {
                m_SampleCount = getSampleCount(); 
                if (this.TraceConfigurationContainer.TriggerDuration > this.TraceConfigurationContainer.TriggerMaxDuration)
                { 
                    this.TraceConfigurationContainer.TriggerDuration = this.TraceConfigurationContainer.TriggerMaxDuration;
                } 
                if (this.TraceConfigurationContainer.TriggerUseMaxDuration) 
                {
                    this.TraceConfigurationContainer.TriggerDuration = this.TraceConfigurationContainer.TriggerMaxDuration; 
                } 
                if (this.TraceConfigurationContainer.PreTrigger > this.TraceConfigurationContainer.TriggerDuration)
                {
                    this.TraceConfigurationContainer.PreTrigger = this.TraceConfigurationContainer.TriggerDuration;
                }
            }
          
            if (m_DeviceDataChanged != null)
            {
                m_DeviceDataChanged(sender, e);
            }
        

        }

        /// <summary>
        /// Sums the per-sample size of each resolvable signal and divides the buffer size by that
        /// sum with integer division. For example, a buffer of 16384 with one INT (2) and one REAL
        /// (4) gives 16384 / 6 = 2730.
        /// </summary>
        private int getSampleCount()
        {
            int ret = 0;

            foreach (ITraceConfigurationSignal sigInConfig in TraceConfiguration.Signals)
            {
                ushort index, subIndex;
                short offset, bitOffset;
                if (TraceDeviceStrategyGALDAVIA.getSignalParametersFromAdress(this.Symbols.TraceableSymbols, sigInConfig.Address, out index, out subIndex, out offset, out bitOffset) == true)
                {
                    switch (m_Symbols.getSymbol(index, subIndex).SymbolDescription.DataType)
                    {
                        // Sizes: BYTE and CHAR count 1, WORD and INT count 2, and DWORD, DINT,
                        // REAL and any other type count 4.
                        case DriveSpecificType.BYTE:
                        case DriveSpecificType.CHAR:
                            ret++;
                            break;
                        case DriveSpecificType.WORD:
                        case DriveSpecificType.INT:
                            ret += 2;
                            break;
                        case DriveSpecificType.DWORD:
                        case DriveSpecificType.DINT:
                        case DriveSpecificType.REAL:
                            ret += 4;
                            break;
                        default:
                            ret += 4;
                            break;
                    }
                }
            }
            // With no resolvable signals the method returns 0 instead of dividing by zero.
            if (ret == 0)
            {
                return 0;
            }
            return m_TraceBufferSize / ret;
        }

        void ITraceDeviceLogic.WriteDeviceData(XmlWriter xmlWriter, WriteDeviceDataReason reason)
        {
            // Writes the complete container state whatever the reason passed in.
            TraceConfigurationContainer.WriteXmlComplete(xmlWriter);
        }

        void ITraceDeviceLogic.UpdateStart()
        {
        }

        /// <summary>
        /// After an external update, the grid is refreshed, then the container re-reads the
        /// configuration and applies it. This needs the signals controller that Initialize creates.
        /// </summary>
        void ITraceDeviceLogic.UpdateFinish()
        {
            m_SignalsController.SignalsUserControl.RefreshGrid();
            this.TraceConfigurationContainer.ReadConfiguration(this.m_TraceConfiguration);
            this.TraceConfigurationContainer.UpdateConfiguration();
        }

        private event EventHandler m_DeviceDataChanged = null;

        #endregion

        /// <summary>
        /// Loaded on first read by type name through the working context's DlcManager. If the cast
        /// fails the field stays null, so loading is retried on the next read.
        /// </summary>
        public IEvvazaBasicsFacade EvvazaBasicsFacade
        {
            get
            {
                if (m_EvvazaBasicsFacade == null)
                {
                    m_EvvazaBasicsFacade = this.WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade") as IEvvazaBasicsFacade;
                }
                return m_EvvazaBasicsFacade;
            }
        }

        #region PE part
        #region PE support

        /// <summary>
        /// Collect reasons why this configuration cannot be compiled.
        /// </summary>
        /// <returns>Multi language description of faults.</returns>
        internal IEnumerable<MultiLanguageString> CollectErrorDescriptions()
        {
            ICollection<MultiLanguageString> errorDescriptions = new List<MultiLanguageString>();
            // An empty signal list yields one no-signal entry. Otherwise one invalid-name entry is
            // added for each signal whose address is empty or contains a percent sign, so the same
            // text can appear several times.
            if (this.TraceConfiguration.Signals.Count() == 0)
            {
                errorDescriptions.Add(CultureVariant.Resources.Text_NoSignalAvailable);
            }
            else
            {
                foreach (ITraceConfigurationSignal signal in this.TraceConfiguration.Signals)
                {
                    if (signal.Address == "" || signal.Address.Contains("%"))
                    {
                        errorDescriptions.Add(CultureVariant.Resources.Text_InvalidSignalName);
                    }
                }
            }
            return errorDescriptions;
        }

        #endregion

        internal ICommandProcessor CommandProcessor
        {
            get { return m_CommandProcessor; }
        }

        #endregion
        private SignalsController m_SignalsController;
        private TriggerController m_TriggerController;
        /// <summary>
        /// The setter replaces the strategy that was passed to the constructor.
        /// </summary>
        internal TraceDeviceStrategyGALDAVIA Strategy
        {
            get { return m_strategy; }
            set { m_strategy = value; }
        }
    }
}
