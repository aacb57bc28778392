/*
 * Runs the device side of a trace for one drive by reading and writing a fixed set of drive
 * symbols: trace activation, trigger settings, timing, eight recorded-signal slots, an observation
 * value and a stored name. The host first attaches the class through IDlc (Attach, then
 * PostAttach) and then calls Initialize, which resolves every symbol and, if the device is already
 * connected, subscribes to the drive's state observer. Online notifications and drive-state
 * changes switch the online state. When the drive reports a trace and no job logic exists yet,
 * they build a job from the name stored on the drive. Job, configuration and record logics are
 * created with a reference to this instance. The internal methods encode a configuration into
 * symbol values and write them synchronously, or read them back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Logics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.TraceHandling;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.TechTrace.Editor.Interfaces.Presentation;
using Siemens.TechTrace.Editor.Interfaces.Strategy;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace
{
    /// <summary>
    /// Implements the device strategy, its online-state view, the online notification callbacks and
    /// configuration comparison in one sealed class. s_DefaultColors holds sixteen fully opaque
    /// colours so that trace curves differ. A single instance keeps every symbol handle, the
    /// current job logic and the last configuration id, so each method below reads and updates this
    /// shared state.
    /// </summary>
    sealed class TraceDeviceStrategyGALDAVIA : IDlc, ITraceDeviceStrategy, ITraceDeviceStrategyOnlineState, IOnlineNotification, ITraceDeviceStrategyConfigurationCompare
    {
        /// <summary>
        /// List with colors, it used in the trace, because the curves shall not have the same color
        /// </summary>
        #region Fields
        internal static readonly List<System.Drawing.Color> s_DefaultColors = new List<System.Drawing.Color>
            {
                System.Drawing.Color.FromArgb(255, 255, 37, 87 ),
                System.Drawing.Color.FromArgb(255, 0, 0, 255  ),
                System.Drawing.Color.FromArgb(255, 0, 186, 65 ),
                System.Drawing.Color.FromArgb(255, 164, 82, 0 ),
                System.Drawing.Color.FromArgb(255, 255, 0, 255),
                System.Drawing.Color.FromArgb(255, 0, 150, 228),
                System.Drawing.Color.FromArgb(255, 160, 213, 0),
                System.Drawing.Color.FromArgb(255, 255, 128, 0),
                System.Drawing.Color.FromArgb(255, 170, 0, 255),
                System.Drawing.Color.FromArgb(255, 1, 208, 208),
                System.Drawing.Color.FromArgb(255, 190, 167, 113),
                System.Drawing.Color.FromArgb(255, 128, 128, 255),
                System.Drawing.Color.FromArgb(255, 255, 192, 0),
                System.Drawing.Color.FromArgb(255, 243, 148, 148),
                System.Drawing.Color.FromArgb(255, 255, 255, 0),
                System.Drawing.Color.FromArgb(255, 0, 255, 255),
            };

        /// <summary>
        /// List with all the Configurations
        /// </summary>
        private DeviceLogicCollection<DeviceLogicGALDAVIA> m_ConfigurationLogics;
        /// <summary>
        /// List with all records
        /// </summary>
        private DeviceLogicCollection<DeviceRecordLogicGALDAVIA> m_RecordLogics;
        /// <summary>
        /// List with all the joblogics
        /// </summary>
        private DeviceLogicCollection<TraceDeviceJobLogic> m_JobLogics;
        /// <summary>
        /// Object to send commands
        /// </summary>
        private ICommandProcessor m_CommandProcessor;
        /// <summary>
        /// the working context
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// The online service
        /// </summary>
        private IOnlineService m_onlineService = null;
        /// <summary>
        /// Evvaza basic facade, IConfigObject and Iconfigbase
        /// </summary>
        private IEvvazaBasicsFacade m_EvvazaBasicsFacade = null;
        /// <summary>
        /// Object that handles the online state change
        /// </summary>
        private EventHandler m_DeviceOnlineStateChanged;
        /// <summary>
        /// CoreObject of the Device
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// Configobject of the Device
        /// </summary>
        private IConfigBase m_ConfigObject;
        /// <summary>
        /// Current online state
        /// </summary>
        private TraceDeviceOnlineState m_TraceDeviceOnlineState;
        /// <summary>
        /// Drive symbols
        /// </summary>
        private ISymbols m_Symbols;
        /// <summary>
        /// Activation symbol
        /// </summary>
        private Symbol m_TraceActivateSymbol;
        /// <summary>
        /// TriggerMode symbol
        /// </summary>
        private Symbol m_TriggerModeSymbol;
        /// <summary>
        /// TriggerSignal symbol
        /// </summary>
        private Symbol m_TriggerSignalSymbol;
        /// <summary>
        /// TriggerSingle Threshold symbol
        /// </summary>
        private Symbol m_TriggerSingleThresholdSymbol;
        /// <summary>
        /// TriggerLower Threshold symbol
        /// </summary>
        private Symbol m_TriggerLowerThresholdSymbol;
        /// <summary>
        /// TriggerUpper Threshold symbol
        /// </summary>
        private Symbol m_TriggerUpperThresholdSymbol;
        /// <summary>
        /// TriggerBitMask symbol
        /// </summary>
        private Symbol m_TriggerBitMaskSymbol;
        /// <summary>
        /// TriggerBitPattern symbol
        /// </summary>
        private Symbol m_TriggerBitPatternSymbol;
        /// <summary>
        /// TraceCycle symbol
        /// </summary>
        private Symbol m_TraceCycleSymbol;
        /// <summary>
        /// TraceDuration symbol
        /// </summary>
        private Symbol m_TraceDurationSymbol;
        /// <summary>
        /// TracePretrigger symbol
        /// </summary>
        private Symbol m_TracePretriggerSymbol;
        /// <summary>
        /// TraceBaseCycle symbol
        /// </summary>
        private Symbol m_TraceBaseCycleSymbol;
        /// <summary>
        /// SignalToRecord Symbols
        /// </summary>
        private Symbol[] m_SignalToRecordSymbol = new Symbol[8];
        /// <summary>
        /// Value Observation
        /// </summary>
        private Symbol m_ObservationSymbol;
        /// <summary>
        /// ID0 from TraceName
        /// </summary>
        private Symbol m_TraceID0;
        /// <summary>
        /// TraceName
        /// </summary>
        private Symbol m_TraceName;
        /// <summary> Handler </summary>
        private EventHandler m_OnStateChanged;

        /// <summary>
        /// Replaced by a new comparer on every ConfigurationEquals call, so it carries nothing from
        /// one comparison to the next.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.TraceHandling.StrategyConfigurationCompare strategyConfigurationCompare;
        /// <summary> this field contains the function which is user to create a trace job (configuration + record) </summary>
        private Func<string, ITraceDeviceJobLogic> m_TraceJobCreator;
        /// <summary> this field contains the function which is user to delete a trace job (configuration + record)</summary>
        private Action<ITraceDeviceJobLogic> m_TraceJobDeleter;

        /// <summary>
        /// Job logic tied to the trace on the drive. InstallJob and AddOnlineTrace set it, and it
        /// is handed to the deleter when the drive loses its trace or the user agrees to replace
        /// it.
        /// </summary>
        private TraceDeviceJobLogic m_CurrentJobLogic;
        #endregion

        /// <summary>
        /// Id of the configuration last installed by InstallJob or rebuilt from the drive by
        /// AddOnlineTrace; it stays Guid.Empty until one of them runs.
        /// </summary>
        private Guid m_ConfigurationId;
        internal Guid LastConfigurationID { get { return this.m_ConfigurationId; } }

        /// <summary> get the state observer of the drive </summary>
        internal Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.StateObserver StateObserver { get { return this.Symbols.StateObserver; } }


        /// <summary>
        /// Gives the first value of the observation symbol as a 16-bit number, or -1 when
        /// Initialize has not resolved the symbol or no value has been read yet.
        /// </summary>
        internal int CurrentState
        {
            get
            {
                if (m_ObservationSymbol == null)
                    return -1;
                if (m_ObservationSymbol.CurrentValues == null)
                    return -1;
                else
                    return Convert.ToInt16(m_ObservationSymbol.CurrentValues[0]);
            }
        }


        /// <summary>
        /// Raised from OnValueChanged while observation runs; assigning a handler replaces the
        /// earlier one instead of adding to it.
        /// </summary>
        internal EventHandler OnStateChanged
        {
            get
            {
                return m_OnStateChanged;
            }
            set
            {
                m_OnStateChanged = value;
            }
        }

        /// <summary>
        /// The writer and reader are casts of the same symbol object, so each is null if that
        /// object lacks the interface, and every write or read below goes through them.
        /// </summary>
        internal ISymbolWriter SymbolWriter
        {
            get { return m_Symbols as ISymbolWriter; }
        }

        internal ISymbolReader SymbolReader
        {
            get { return m_Symbols as ISymbolReader; }
        }

        /// <summary>
        /// Get the onlineService
        /// </summary>
        public IOnlineService OnlineService
        {
            get
            {
                // Loaded lazily, so Attach or Clone must have set m_WorkingContext before the
                // first access; later calls reuse the cached instance.
                if (m_onlineService == null)
                    m_onlineService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineService") as IOnlineService;
                return m_onlineService;
            }
        }


        /// <summary>
        /// Coreobject of the offline device
        /// </summary>
        internal ICoreObject OfflineObject
        {
            get
            {
                try
                {
                    // Prefers the offline counterpart of the configured device. It falls back to
                    // the configured core object when none is found or the lookup rejects its
                    // argument, so callers always get an object to compare against.
                    ICoreObject returnValue = OnlineService.FindOfflineObject(m_ConfigObject.CoreObject);
                    if(returnValue != null)
                    {
                    return returnValue;
                    }                    
                    return m_ConfigObject.CoreObject;

                }
                catch (ArgumentNullException exT1)
                {
                    // ArgumentNullException derives from ArgumentException, so this clause takes
                    // null arguments before the general one; both pass the exception to
                    // ExceptionHelper and fall back in the same way.
                    ExceptionHelper.handleException(exT1);
                    return m_ConfigObject.CoreObject;
                }
                catch (ArgumentException exT2)
                {
                    ExceptionHelper.handleException(exT2);
                    return m_ConfigObject.CoreObject;
                }
            }
        }

        /// <summary>
        /// Coreobject of the online device
        /// </summary>
        internal ICoreObject OnlineObject
        {
            get
            {
                try
                {
                    // Retrieves the online object, creating it if the device is configured but not
                    // yet online; the argument-exception fallback is the same as in OfflineObject.
                    return OnlineService.GetOnlineObject(m_ConfigObject.CoreObject, false, OnlineCreateMode.RetrieveIfExistingOrCreateIfConfigured);
                }
                catch (ArgumentNullException exT1)
                {
                    ExceptionHelper.handleException(exT1);
                    return m_ConfigObject.CoreObject;
                }
                catch (ArgumentException exT2)
                {
                    ExceptionHelper.handleException(exT2);
                    return m_ConfigObject.CoreObject;
                }
                
            }
        }

        /// <summary>
        /// Get the CommandProcessor
        /// </summary>
        internal ICommandProcessor CommandProcessor
        {
            get
            {
                return m_CommandProcessor;
            }
        }

        /// <summary>
        /// Get the drive symbols
        /// </summary>
        internal ISymbols Symbols
        {
            get
            {
                return m_Symbols;
            }
        }

        /// <summary>
        /// get the EvvazaBasicsFacade
        /// </summary>
        public IEvvazaBasicsFacade EvvazaBasicsFacade
        {
            get
            {
                // Loaded lazily like OnlineService; Initialize depends on it to turn the device
                // core object into its config object.
                if (m_EvvazaBasicsFacade == null)
                    m_EvvazaBasicsFacade = m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade") as IEvvazaBasicsFacade;
                return m_EvvazaBasicsFacade;
            }
        }

        internal Symbol[] SignalsToRecord
        {
            // Returns the array itself, so callers see and change the same eight slot symbols that
            // UpdateSignalsValues fills and SetValuesToNull clears.
            get { return m_SignalToRecordSymbol; }
        }


        #region ITraceDeviceStrategy Members

        /// <summary>
        /// Information about the device
        /// </summary>
        string ITraceDeviceStrategy.DeviceCategory
        {
            get
            {
                // Follows the "Parent" link of the device's config object and reports that
                // parent's TypeName. It returns an empty string when no parent is linked, and the
                // attribute lookup also defaults to an empty string.
                ILinkAccess linkAccess = ((IConfigObject)m_ConfigObject).LinkAccess;
                IConfigBase configBaseObject;
                RelationId parentRelationid = new RelationId("Parent");
                configBaseObject = linkAccess.GetLinkedObject(parentRelationid.Id);

                if (configBaseObject != null)
                {
                    return ((IConfigObject)configBaseObject).AttributeAccess.GetAnyAttribute<string>("TypeName", new AttributeAccessCode(), "");
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Information about the device
        /// </summary>
        string ITraceDeviceStrategy.DeviceType
        {
            get
            {
                // Reads the attribute straight from the device's own config object and returns an
                // empty string when it is missing; firmware version and order number below use the
                // same lookup.
                return ((IConfigObject)m_ConfigObject).AttributeAccess.GetAnyAttribute<string>("TypeName", new AttributeAccessCode(), "");

            }
        }
        string ITraceDeviceStrategy.DeviceFirmwareVersion
        {
            get
            {
                return ((IConfigObject)m_ConfigObject).AttributeAccess.GetAnyAttribute<string>("FwVersion", new AttributeAccessCode(), "");

            }
        }


        string ITraceDeviceStrategy.DeviceOrderNumber
        {
            get
            {
                return ((IConfigObject)m_ConfigObject).AttributeAccess.GetAnyAttribute<string>("OrderNumber", new AttributeAccessCode(), "");
            }
        }


        /// <summary>
        /// initialze the strategy
        /// </summary>
        /// <param name="deviceCoreObject">CoreObject of the device</param>
        /// <param name="traceJobCreator">this handler is used to create a trace job</param>
        /// <param name="traceJobDeleter">this handler is used to delete a trace job</param>
        bool ITraceDeviceStrategy.Initialize(ICoreObject deviceCoreObject, Func<string, ITraceDeviceJobLogic> traceJobCreator, Action<ITraceDeviceJobLogic> traceJobDeleter)
        {
            // Kept for AddOnlineTrace and for the paths that drop the current job, that is, loss
            // of the drive's trace or a confirmed replacement in InstallJob.
            this.m_TraceJobCreator = traceJobCreator;
            this.m_TraceJobDeleter = traceJobDeleter;
            m_CoreObject = deviceCoreObject;

            // The start state is Online only when the service reports Connected; every other
            // target state starts as Offline.
            TargetOnlineState onlineState = OnlineService.GetOnlineState(m_CoreObject);

            if (onlineState == TargetOnlineState.Connected)
            {
                m_TraceDeviceOnlineState = TraceDeviceOnlineState.Online;
            }
            else
            {
                m_TraceDeviceOnlineState = TraceDeviceOnlineState.Offline;
            }
            // Resolves the config object and the named symbol provider. Every symbol below is
            // looked up by a fixed pair of numbers, so Initialize must run before any read, write
            // or observation method touches a symbol field.
            m_ConfigObject = EvvazaBasicsFacade.GetConfigObject(deviceCoreObject);
            m_Symbols = ((IConfigObject)m_ConfigObject).AcfManager.GetAcfByName("AcfCyvetraV90") as ISymbols;

            m_TraceActivateSymbol = Symbols.getSymbol(1, 4700);

            m_TriggerModeSymbol = Symbols.getSymbol(1, 4710);
            m_TriggerSignalSymbol = Symbols.getSymbol(1, 4711);
            m_TriggerSingleThresholdSymbol = Symbols.getSymbol(1, 4712);
            m_TriggerLowerThresholdSymbol = Symbols.getSymbol(1, 4713);
            m_TriggerUpperThresholdSymbol = Symbols.getSymbol(1, 4714);
            m_TriggerBitMaskSymbol = Symbols.getSymbol(1, 4715);
            m_TriggerBitPatternSymbol = Symbols.getSymbol(1, 4716);


            m_TraceCycleSymbol = Symbols.getSymbol(1, 4720);
            m_TraceDurationSymbol = Symbols.getSymbol(1, 4721);
            m_TracePretriggerSymbol = Symbols.getSymbol(1, 4722);
            m_TraceBaseCycleSymbol = Symbols.getSymbol(1, 4723);

            // These eight symbols are the recorded-signal slots; UpdateSignalsValues,
            // SetValuesToNull and ReadConfigurationSymbols all index exactly eight of them.
            m_SignalToRecordSymbol[0] = Symbols.getSymbol(1, 4730);
            m_SignalToRecordSymbol[1] = Symbols.getSymbol(1, 4731);
            m_SignalToRecordSymbol[2] = Symbols.getSymbol(1, 4732);
            m_SignalToRecordSymbol[3] = Symbols.getSymbol(1, 4733);
            m_SignalToRecordSymbol[4] = Symbols.getSymbol(1, 4734);
            m_SignalToRecordSymbol[5] = Symbols.getSymbol(1, 4735);
            m_SignalToRecordSymbol[6] = Symbols.getSymbol(1, 4736);
            m_SignalToRecordSymbol[7] = Symbols.getSymbol(1, 4737);

            m_ObservationSymbol = Symbols.getSymbol(1, 4705);
            m_TraceName = Symbols.getSymbol(1, 4769);
            m_TraceID0 = Symbols.getSymbol(1, 4768);

            // When the device is already connected, subscribes to drive-state changes and runs the
            // handler once, so a trace already on the drive is picked up at once instead of at the
            // next change.
            if (onlineState == TargetOnlineState.Connected)
            {
                StateObserver.StateChangedHandler += new EventHandler<StateEventArg>(OnDriveStateChanged);
                OnDriveStateChanged(null, null);
            }
            // Returns true on every path that reaches it; exceptions from the lookups above
            // propagate to the caller.
            return true;
        }

        /// <summary>
        /// Factory method to create a consistent set of tracing configuration data
        /// </summary>
        /// <remarks>
        /// Union of compatible functionality for one hardware version from one vendor
        /// </remarks>
        /// <returns>Return ITraceDeviceConfigurationLogic</returns>
        ITraceDeviceConfigurationLogic ITraceDeviceStrategy.CreateConfigurationLogic()
        {
            // Each factory registers the new logic in its collection, keyed by the logic itself,
            // so PostAttach must have created the collections first.
            DeviceConfigurationLogicGALDAVIA logic = new DeviceConfigurationLogicGALDAVIA(CommandProcessor, this);
            m_ConfigurationLogics.Add(logic);
            return logic;
        }

        /// <summary>
        /// Factory method to create a consistent set of tracing job data
        /// </summary>
        /// <remarks>
        /// Union of compatible functionality for one hardware version from one vendor
        /// </remarks>
        /// <returns>Return ITraceDeviceJobLogic</returns>
        ITraceDeviceJobLogic ITraceDeviceStrategy.CreateJobLogic()
        {
            // OnDriveStateChanged counts this collection: while it holds any job logic, a trace
            // found on the drive is not turned into a new job.
            var logic = new TraceDeviceJobLogic(CommandProcessor, this);
            m_JobLogics.Add(logic);
            return logic;
        }

        /// <summary>
        /// Factory method to create a consistent set of tracing record data
        /// </summary>
        /// <remarks>
        /// Union of compatible functionality for one hardware version from one vendor
        /// </remarks>
        /// <returns>Return ITraceDeviceRecordLogic</returns>
        ITraceDeviceRecordLogic ITraceDeviceStrategy.CreateRecordLogic()
        {
            DeviceRecordLogicGALDAVIA logic = new DeviceRecordLogicGALDAVIA(CommandProcessor, this);
            m_RecordLogics.Add(logic);
            return logic;
        }

        /// <summary>
        /// Removes the logic from whichever collections hold it and ignores it if none do. The cast
        /// throws InvalidCastException for a logic that is not an IPropertyContainer.
        /// </summary>
        void ITraceDeviceStrategy.DeleteLogic(ITraceDeviceLogic logic)
        {
            if (m_ConfigurationLogics != null && m_ConfigurationLogics.Contains((IPropertyContainer)logic))
            {
                m_ConfigurationLogics.Remove((IPropertyContainer)logic);
            }
            if (m_RecordLogics != null && m_RecordLogics.Contains((IPropertyContainer)logic))
            {
                m_RecordLogics.Remove((IPropertyContainer)logic);
            }
            if (m_JobLogics != null && m_JobLogics.Contains((IPropertyContainer)logic))
            {
                m_JobLogics.Remove((IPropertyContainer)logic);
            }
        }

        bool ITraceDeviceStrategy.TryGetJobs()
        {
            // Always false.
            return false;
        }
        #endregion
        #region IDlc Members


        PreDetachResults IDlc.CanUnload
        {
            // Reports the strategy as unloadable at any time; no pre-detach check can hold it.
            get { return PreDetachResults.Unloadable; }
        }

        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        string IDlc.ClassName
        {
            get { return this.GetType().FullName; }
        }

        /// <summary>
        /// Initialization of Device logic.
        /// </summary>
        /// <param name="workingContext">The working context of the trace</param>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // Registers for online notifications as soon as the context is known, so GoneOnline
            // can arrive before Initialize; its comparison with m_CoreObject then fails and it
            // returns.
            m_WorkingContext = workingContext;
            OnlineService.RegisterForOnline(this);
            return true;
        }

        /// <summary>
        /// Initialization of Device logic.
        /// </summary>
        void IDlc.PostAttach()
        {
            // The command processor and the three logic collections exist only after this step, so
            // the Create methods need PostAttach to have run.
            m_CommandProcessor = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            m_ConfigurationLogics = new DeviceLogicCollection<DeviceLogicGALDAVIA>();
            m_RecordLogics = new DeviceLogicCollection<DeviceRecordLogicGALDAVIA>();
            m_JobLogics = new DeviceLogicCollection<TraceDeviceJobLogic>();

        }

        /// <summary>
        /// Remove event handler
        /// </summary>
        void IDlc.PreDetach()
        {
            // Undoes the registration made in Attach; the subscription to drive-state changes is
            // removed only in GoingOffline.
            OnlineService.UnregisterForOnline(this);
        }

        void IDlc.Detach()
        {

        }

        /// <summary>
        /// Sets the working context and returns this instance
        /// </summary>
        /// <param name="workingContext">The working context of the trace</param>
        /// <returns>Returns this instance</returns>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // Rebinds this same instance to the new context and returns it, so every clone shares
            // the symbols, job state and collections of the original.
            m_WorkingContext = workingContext;
            return this;
        }
        #endregion

        #region ITraceDeviceStrategyOnlineState Members
        /// <summary>
        /// Get the current state of device logic.
        /// </summary>
        TraceDeviceOnlineState ITraceDeviceStrategyOnlineState.OnlineState
        {
            get { return m_TraceDeviceOnlineState; }
        }

        event EventHandler ITraceDeviceStrategyOnlineState.OnlineStateChanged
        {
            // Subscribers are kept in m_DeviceOnlineStateChanged, which GoneOnline and
            // GoingOffline raise after they change the state.
            add { m_DeviceOnlineStateChanged += value; }
            remove { m_DeviceOnlineStateChanged -= value; }
        }
        #endregion

        void IOnlineNotification.GoingOnline(ICoreObjectCollection targetList)
        {

        }

        void IOnlineNotification.GoneOnline(ICoreObject target)
        {
            // Reacts only to its own device, by reference comparison with the core object given to
            // Initialize, and only when the service now reports Connected.
            if (m_CoreObject != target) return;
            if (OnlineService.GetOnlineState(target) == TargetOnlineState.Connected)
            {
                m_TraceDeviceOnlineState = TraceDeviceOnlineState.Online;

                if (m_DeviceOnlineStateChanged != null)
                {
                    // Subscribers are told about Online before the drive observer is hooked up and
                    // before the drive's trace state is read.
                    m_DeviceOnlineStateChanged(this, new EventArgs());
                }

                // Pairs with the removal in GoingOffline; delegate removal matches by target and
                // method, so the separate EventHandler instance there removes this one.
                StateObserver.StateChangedHandler += new EventHandler<StateEventArg>(OnDriveStateChanged);

                // If the observer still reports the drive as offline, the symbol observer is reset
                // before the handler reads the trace state.
                if (StateObserver.DriveState == DriveState.Offline)
                {
                    Symbols.resetObserver();
                }
                OnDriveStateChanged(null, null);
            }

        }

        /// <summary>
        /// Mirrors whether the drive has a trace. Without the HasTrace flag, the current job, if
        /// any, goes to the deleter. With the flag, the trace name is read from the drive and, if
        /// no job logic exists yet, a job is created for it.
        /// </summary>
        private void OnDriveStateChanged(object sender, EventArgs e)
        {
            // HasTrace is tested as a flag, so other bits set in DriveState do not change the
            // decision.
            if ((StateObserver.DriveState & DriveState.HasTrace) != DriveState.HasTrace)
            {
                if (m_CurrentJobLogic == null)
                    return;

                // m_CurrentJobLogic keeps its reference after the deleter runs; a later InstallJob
                // or AddOnlineTrace overwrites it.
                m_TraceJobDeleter(this.m_CurrentJobLogic);
            }
            else
            {

                SymbolReader.readSync(m_TraceName);

                // Builds the name from the stored character codes and skips null and zero entries
                // wherever they occur. Codes 84, 49, 0, 0 give "T1"; if every entry is zero, sName
                // stays null and AddOnlineTrace returns at once.
                string sName = null;
                foreach (object c in m_TraceName.CurrentValues)
                {
                    if (c != null && Convert.ToInt16(c) != 0)
                    {
                        sName += Convert.ToChar(c).ToString();
                    }
                }

                // OnlineObject falls back to the configured object when its lookup throws, so this
                // marks the strategy Online whenever any object comes back.
                if (OnlineObject != null)
                {
                    m_TraceDeviceOnlineState = TraceDeviceOnlineState.Online;
                }

                // Only a strategy without job logics adopts the drive's trace, so a job the editor
                // already created is not duplicated.
                if (m_JobLogics.Count == 0)
                {
                    AddOnlineTrace(sName);
                }
            }
        }

        /// <summary>
        /// Needs a non-null name and the creator from Initialize. If the creator returns something
        /// other than a TraceDeviceJobLogic, the current job becomes null and nothing more happens.
        /// </summary>
        private void AddOnlineTrace(String name)
        {
            if (name == null)
                return;

            // create job parameters if any job is already set (m_JobLogics)
            if (m_TraceJobCreator == null)
                return;

            // create the trace job by calling the delegate function the device set upon "Initialize"
            m_CurrentJobLogic = m_TraceJobCreator.Invoke(name) as TraceDeviceJobLogic;

            if (m_CurrentJobLogic == null)
                return;

            // Fires the container's online-configuration command for the job's record, then stores
            // the job configuration's id as LastConfigurationID.
            m_CurrentJobLogic.TraceConfigurationContainer.FireCommandForOnlineConfig(m_CurrentJobLogic.Record);
            m_ConfigurationId = m_CurrentJobLogic.TraceConfiguration.Id;
        }

        bool IOnlineNotification.CanGoOffline(ICoreObject target)
        {
            // Never blocks going offline.
            return true;
        }

        void IOnlineNotification.GoingOffline(ICoreObjectCollection targetList)
        {
            // A null list is rejected. Each target is then matched against both the configured
            // core object and its offline counterpart, so a match with either one switches the
            // state.
            if (targetList == null) throw new ArgumentNullException("targetList");

            foreach (ICoreObject target in targetList)
            {
                if (m_ConfigObject.CoreObject.Equals(target) ||
                    OfflineObject.Equals(target))
                {
                    // Raised once per matching target, so a list that holds both objects notifies
                    // subscribers twice.
                    m_TraceDeviceOnlineState = TraceDeviceOnlineState.Offline;
                    if (m_DeviceOnlineStateChanged != null)
                    {
                        m_DeviceOnlineStateChanged(this, new EventArgs());
                    }
                    // Delegate removal compares target and method, so this new EventHandler
                    // removes a subscription added with a separate instance.
                    StateObserver.StateChangedHandler -= new EventHandler<StateEventArg>(OnDriveStateChanged);
                }
            }
        }

        OnlineUpdatePriority IOnlineNotification.GetUpdatePriority(ICoreObject target)
        {
            return OnlineUpdatePriority.Default;
        }

        /// <summary>
        /// Clears all eight signal slots and writes them in one call; it indexes slots 0 to 7 and
        /// so needs Initialize to have filled the array.
        /// </summary>
        internal void SetValuesToNull()
        {
            for (int i = 0; i < 8; i++)
            {
                m_SignalToRecordSymbol[i].CurrentValues = null;
            }
            SymbolWriter.WriteSync(m_SignalToRecordSymbol);
        }

        /// <summary>
        /// Always deactivates first by writing {0, 0}; only when active is true does it read slot 0
        /// and then write {1, 0}.
        /// </summary>
        internal bool HandleTrace(bool active)
        {
            m_TraceActivateSymbol.CurrentValues = new object[] { 0, 0, };
            SymbolWriter.WriteSync(m_TraceActivateSymbol);
            if (active)
            {
                SymbolReader.readSync(m_SignalToRecordSymbol[0]);
                m_TraceActivateSymbol.CurrentValues = new object[] { 1, 0, };
                SymbolWriter.WriteSync(m_TraceActivateSymbol);
            }
            // True only when the activation symbol's last access result equals 255, so for active
            // = false it reports the outcome of the deactivating write.
            return (m_TraceActivateSymbol.LastAccessResult == 255);
        }

        /// <summary>
        /// Deals with an existing trace before installing. When slot 0 already holds a non-zero
        /// address and a job is current, the user is asked: No deletes the current job and
        /// continues, and any other answer returns false before anything is written. With slot 0
        /// empty or no current job, the install goes ahead without asking.
        /// </summary>
        internal bool InstallJob(TraceDeviceJobLogic installingJobLogic, ITraceRecord record, ITraceConfiguration configuration, TraceConfigurationContainer container)
        {
            SymbolReader.readSync(m_SignalToRecordSymbol[0]);
            if (m_SignalToRecordSymbol[0].CurrentValues != null && Convert.ToUInt32(m_SignalToRecordSymbol[0].CurrentValues[0]) != 0)
            {
                if (m_CurrentJobLogic != null)
                {
                    FeedbackAdapter adapter = new FeedbackAdapter(m_WorkingContext);
                    if (adapter.ShowMessagebox("CyvetraV90.Messages", "Text_TraceInstallInformationHeader", "Text_TraceInstallInformationMessage", null, Siemens.Automation.CommonServices.DisplayStrategy.MessageBox, false) ==
                                Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.No)
                    {
                        m_TraceJobDeleter(m_CurrentJobLogic);
                        this.m_ConfigurationId = configuration.Id;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // From here the drive is written in order: the trace is deactivated, the record is
            // marked Installing, all parameters are written, the record is marked Ready, and the
            // given job becomes current.
            this.m_ConfigurationId = configuration.Id;
            m_TraceActivateSymbol.CurrentValues = new object[] { 0, 0, };
            SymbolWriter.WriteSync(m_TraceActivateSymbol);

            record.JobState = TraceJobState.Trace_Job_Installing;
            this.WriteParameters(record, container);
            record.JobState = TraceJobState.Trace_Job_Ready;

            m_CurrentJobLogic = installingJobLogic;

            return true;
        }

        /// <summary>
        /// Writes the deactivation first and the cleared signal slots second.
        /// </summary>
        internal void RemoveJob()
        {
            this.HandleTrace(false);
            this.SetValuesToNull();
        }
        /// <summary>
        /// Subscribes before the first synchronous read and raises OnValueChanged once by hand, so
        /// the handler sees the current value even if the read fires no change. After that the
        /// symbol is read cyclically with an interval of 1000.
        /// </summary>
        internal void StartObservation()
        {
            m_ObservationSymbol.ValueChangedEvent += new EventHandler(OnValueChanged);
            SymbolReader.readSync(m_ObservationSymbol);
            this.OnValueChanged(null, null);
            SymbolReader.readCyclic(m_ObservationSymbol, 1000);
        }

        internal void StopObservation()
        {
            // Reverses StartObservation; the new EventHandler instance removes the earlier one
            // because delegate equality compares target and method.
            m_ObservationSymbol.ValueChangedEvent -= new EventHandler(OnValueChanged);
            SymbolReader.EndReadCyclic(m_ObservationSymbol);
        }

        /// <summary>
        /// Builds one batch and writes it in a single synchronous call. The configuration and
        /// trigger symbols come first, then the eight signal slots filled by UpdateSignalsValues,
        /// then the name if the configuration has one.
        /// </summary>
        private void WriteParameters(ITraceConfiguration record, TraceConfigurationContainer container)
        {

            IList<Symbol> symbolsToWrite = getConfigurationSymbolsToWrite(container);

            //formatting name to required format
            object[] iSybolValues = new object[25];
            UpdateSignalsValues(record);

            foreach (var item in m_SignalToRecordSymbol)
            {
                symbolsToWrite.Add(item);
            }
            // The name is stored as one UInt16 per character in 25 slots, with the rest zero.
            // "Trace1" fills slots 0 to 5 and zeroes 6 to 24. A 30-character name writes slots 0
            // to 24, breaks with i = 24, and the zero fill then overwrites slot 24, so at most 24
            // characters survive and the last slot is always zero.
            if (record.ConfigurationName != null)
            {
                int i = 0;
                foreach (char c in record.ConfigurationName)
                {
                    iSybolValues[i] = Convert.ToUInt16(c);
                    if (i >= 24)
                        break;
                    i++;
                }

                //null values not written for some reason
                for (int j = i; j < iSybolValues.Length; j++)
                {
                    iSybolValues[j] = 0;
                }
                m_TraceName.CurrentValues = iSybolValues;
                symbolsToWrite.Add(m_TraceName);
            }
            SymbolWriter.WriteSync(symbolsToWrite);
        }

        /// <summary>
        /// Turns the configured signals into up to eight packed addresses, taken in SignalId order.
        /// Each resolved address is parameterNr &lt;&lt; 16, plus doID &lt;&lt; 10, plus the array
        /// index, or 0 when there is none. For r456[5] with doID 2 that is 29,884,416 + 2,048 + 5 =
        /// 29,886,469. Signals that do not resolve are skipped, so later ones move up.
        /// </summary>
        private void UpdateSignalsValues(ITraceConfiguration record)
        {
            //generatin signals
            List<uint?> OnlineSignals = new List<uint?>(8);
            foreach (ITraceConfigurationSignal signal in record.Signals.OrderBy(rs => rs.SignalId))
            {
                ushort doID;
                short bitIndex;
                short arrayIndex;
                ushort parameterNr;
                if (getSignalParametersFromAdress(m_Symbols.TraceableSymbols, signal.Address, out doID, out parameterNr, out arrayIndex, out bitIndex))
                {
                    uint address = (uint)parameterNr << 16;
                    address += (uint)doID << 10;
                    address += (uint)((arrayIndex != -1) ? arrayIndex : 0);
                    OnlineSignals.Add(address);
                }

            }

            // Pads to eight entries with null so every slot gets a value; if more than eight
            // signals resolve, only the first eight are written below.
            for (int i = OnlineSignals.Count; i < 8; i++)
            {
                OnlineSignals.Add(null);
            }

            //Writing trace signals
            int currentIndex = 0;
            for (int j = 0; j < 8; j++)
            {
                // Each slot gets its packed address followed by five zeros; an unused slot carries
                // null as its address.
                m_SignalToRecordSymbol[currentIndex].CurrentValues = new object[] { OnlineSignals[j], 0, 0, 0, 0, 0 }; //source adresse and 5 dummys at end
                currentIndex++;
            }
        }

        /// <summary>
        /// Reads the parameter number, and an optional array index and bit index, from the address
        /// shapes in the comments below; Substring(1) drops the leading letter. The doId comes from
        /// the traceable symbols. The method returns false when the address matches no shape,
        /// leaving the parameter at 0, or when no traceable symbol has that number. arrayIndex and
        /// bitIndex stay -1 when absent.
        /// </summary>
        internal static bool getSignalParametersFromAdress(IList<TraceableSymbol> traceableSymbols, string address, out ushort doId, out ushort parameterNr, out short arrayIndex, out short bitIndex)
        {
            doId = 0;
            parameterNr = 0;
            arrayIndex = -1;
            bitIndex = -1;

            if (Regex.Match(address, "^-?[a-z]\\d+$").Success) //r456
            {
                parameterNr = Convert.ToUInt16(address.Substring(1));
            }
            else if (Regex.Match(address, "^-?[a-z]\\d+\\.\\-*\\d+$").Success)//r456.4
            {
                parameterNr = Convert.ToUInt16(address.Substring(1).Split('.')[0]);
                bitIndex = Convert.ToInt16(address.Substring(1).Split('.')[1]);
            }
            else if (Regex.Match(address, "^-?[a-z]\\d+\\[\\-*\\d+\\]$").Success)//r456[5]
            {
                parameterNr = Convert.ToUInt16(address.Substring(1).Split('[')[0]);
                arrayIndex = Convert.ToInt16(address.Substring(1).Split('[')[1].Split(']')[0]);
            }
            else if (Regex.Match(address, "^-?[a-z]\\d+\\[\\-*\\d+\\].\\d+$").Success)//r456[5].9
            {
                string[] Split1 = address.Substring(1).Split('[');
                parameterNr = Convert.ToUInt16(Split1[0]);
                arrayIndex = Convert.ToInt16(Split1[1].Split(']')[0]);
                bitIndex = Convert.ToInt16(Split1[1].Split('.')[1]);
            }
            // The first traceable symbol whose parameter number matches supplies the doId; later
            // matches are ignored.
            foreach (TraceableSymbol Osymbol in traceableSymbols)
            {
                if (parameterNr == Osymbol.TraceableSymbolIdentification.ParameterNumber)
                {
                    doId = Osymbol.TraceableSymbolIdentification.DOId;
                    break;
                }
            }
            // A doId of 0 counts as not found, so a matching symbol whose doId is 0 also gives
            // false.
            if (parameterNr == 0 || doId == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a reader over this strategy's symbols for the given job, record and container
        /// and starts it; the reading itself is done by SampleReader.
        /// </summary>
        internal void ReadSignalsSamples(TraceDeviceJobLogic jobLogic, ITraceRecord record, TraceConfigurationContainer configurationContainer)
        {
            SampleReader sampleReader = new SampleReader(jobLogic, record, configurationContainer, this.Symbols);

            if (sampleReader != null)
                sampleReader.StartReadTrace();
        }

        /// <summary>
        /// Fills the configuration symbols and returns them in write order. TraceID0 receives 50
        /// values: the character codes of a fixed eight-character string in slots 0 to 7, then
        /// TriggerEvent, TriggerMode and TriggerUseMaxDuration in slots 9 to 11, then zeros from
        /// slot 12 on.
        /// </summary>
        private IList<Symbol> getConfigurationSymbolsToWrite(TraceConfigurationContainer container)
        {
            List<Symbol> symbolsToWrite = new List<Symbol>();
            object[] iSybolValues = new object[50];

            int i = 0;
            foreach (char c in "HSP185V2")
            {
                iSybolValues[i] = Convert.ToUInt16(c);
                i++;
            }

            // Trigger modes 1, 7, 8 and 9 set the trigger symbols. Any other mode leaves them with
            // the values they last held, and they are still added to the batch below.
            switch (container.TriggerMode)
            {
                case 1://Always
                    setSymbols(container, 1);
                    break;

                case 7:
                    setSymbolsforTriggerModeOnVar(container);
                    break;

                // Modes 8 and 9 both write trigger mode 6 on a fixed signal and differ only in the
                // value used as mask and pattern, 8 for one and 128 for the other.
                case 8://OnError
                    setSymbols(container, 6, 8, true);
                    break;

                case 9://OnWarning
                    setSymbols(container, 6, 128, true);
                    break;
            }

            iSybolValues[9] = container.TriggerEvent;
            iSybolValues[10] = container.TriggerMode;
            iSybolValues[11] = Convert.ToUInt16(container.TriggerUseMaxDuration);
            for (int j = 12; j < 50; j++)
            {
                iSybolValues[j] = 0;
            }
            m_TraceID0.CurrentValues = iSybolValues;
            // Cycle, duration and base cycle are written as given, but the pretrigger is negated,
            // so a PreTrigger of 100 is written as -100; each value is followed by one zero.
            m_TraceCycleSymbol.CurrentValues = new object[] { container.TriggerCycle, 0 };
            m_TraceDurationSymbol.CurrentValues = new object[] { container.TriggerDuration, 0 };
            m_TracePretriggerSymbol.CurrentValues = new object[] { container.PreTrigger * -1, 0 };
            m_TraceBaseCycleSymbol.CurrentValues = new object[] { container.TriggerCycleBase, 0 };

            // All twelve symbols are added whatever the trigger mode, so they are always written
            // together.
            symbolsToWrite.Add(m_TraceID0);
            symbolsToWrite.Add(m_TraceDurationSymbol);
            symbolsToWrite.Add(m_TraceBaseCycleSymbol);
            symbolsToWrite.Add(m_TraceCycleSymbol);
            symbolsToWrite.Add(m_TracePretriggerSymbol);
            symbolsToWrite.Add(m_TriggerSignalSymbol);
            symbolsToWrite.Add(m_TriggerModeSymbol);
            symbolsToWrite.Add(m_TriggerSingleThresholdSymbol);
            symbolsToWrite.Add(m_TriggerUpperThresholdSymbol);
            symbolsToWrite.Add(m_TriggerLowerThresholdSymbol);
            symbolsToWrite.Add(m_TriggerBitMaskSymbol);
            symbolsToWrite.Add(m_TriggerBitPatternSymbol);

            return symbolsToWrite;
        }

        /// <summary>
        /// Packs the container's trigger signal in the same way as UpdateSignalsValues, then sets
        /// mode, mask, pattern and thresholds according to TriggerEvent. Events 2 to 6 write their
        /// own number as the mode, with the container's mask and pattern. Events 10 and 11 use mode
        /// 6 with a single-bit mask taken from the signal's bit index. Any other event changes only
        /// the trigger signal.
        /// </summary>
        private void setSymbolsforTriggerModeOnVar(TraceConfigurationContainer container)
        {
            TraceableSymbolIdentification tsi = container.TraceableSymbolIdentification;
            uint triggerSignalHexValue = ((uint)tsi.ParameterNumber) << 16;
            triggerSignalHexValue += ((uint)tsi.DOId) << 10;
            triggerSignalHexValue += (uint)((tsi.ArrayIndex != -1) ? tsi.ArrayIndex : 0);
            m_TriggerSignalSymbol.CurrentValues = new object[] { triggerSignalHexValue, 0, 0, 0, 0, 0 };
            switch (container.TriggerEvent)
            {

                case 2://ok
                    m_TriggerModeSymbol.CurrentValues = new object[] { 2, 0 };
                    m_TriggerBitMaskSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Mask, 0 };
                    m_TriggerBitPatternSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Pattern, 0 };
                    m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
                    m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
                    m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
                    break;

                case 3://ok
                    m_TriggerModeSymbol.CurrentValues = new object[] { 3, 0 };
                    m_TriggerBitMaskSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Mask, 0 };
                    m_TriggerBitPatternSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Pattern, 0 };
                    m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
                    m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
                    m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
                    break;

                case 4://ok
                    m_TriggerModeSymbol.CurrentValues = new object[] { 4, 0 };
                    m_TriggerBitMaskSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Mask, 0 };
                    m_TriggerBitPatternSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Pattern, 0 };
                    m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
                    m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
                    m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
                    break;

                case 5://ok
                    m_TriggerModeSymbol.CurrentValues = new object[] { 5, 0 };
                    m_TriggerBitMaskSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Mask, 0 };
                    m_TriggerBitPatternSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Pattern, 0 };
                    m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
                    m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
                    m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
                    break;


                case 6://ok
                    m_TriggerModeSymbol.CurrentValues = new object[] { 6, 0 };
                    m_TriggerBitMaskSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Mask, 0 };
                    m_TriggerBitPatternSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Pattern, 0 };
                    m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
                    m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
                    m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
                    break;


                // With bit index 3, the mask is 1u << 3 = 8 and the pattern is also 8. When
                // BitIndex is -1, only the mode is written and the other trigger symbols keep
                // their previous values.
                case 10://ok
                    m_TriggerModeSymbol.CurrentValues = new object[] { 6, 0 };
                    TraceableSymbolIdentification tsi1 = container.TraceableSymbolIdentification;
                    if (tsi1.BitIndex > -1)
                    {
                        m_TriggerBitMaskSymbol.CurrentValues = new object[] { 1u << tsi1.BitIndex, 0 };
                        m_TriggerBitPatternSymbol.CurrentValues = new object[] { 1u << tsi1.BitIndex, 0 };
                        m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
                        m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
                        m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
                    }
                    break;

                // Same as event 10 except that the pattern is 0u << index, which is always 0, so
                // bit index 3 gives mask 8 with pattern 0.
                case 11://ok
                    m_TriggerModeSymbol.CurrentValues = new object[] { 6, 0 };
                    TraceableSymbolIdentification tsi2 = container.TraceableSymbolIdentification;
                    if (tsi2.BitIndex > -1)
                    {

                        m_TriggerBitMaskSymbol.CurrentValues = new object[] { 1u << tsi2.BitIndex, 0 };
                        m_TriggerBitPatternSymbol.CurrentValues = new object[] { 0u << tsi2.BitIndex, 0 };
                        m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
                        m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
                        m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
                    }
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Writes the given mode, a trigger signal and the thresholds. With bOnErrorOnWarning, the
        /// signal is a fixed packed address. Otherwise it is packed from the container's symbol
        /// identification as parameter &lt;&lt; 16 plus doId &lt;&lt; 10 plus the array index. A
        /// non-zero BitMaskValue becomes both mask and pattern; zero takes the container's mask and
        /// pattern.
        /// </summary>
        private void setSymbols(TraceConfigurationContainer container, Int16 TriggerModeValue, int BitMaskValue = 0, bool bOnErrorOnWarning = false)
        {
            m_TriggerModeSymbol.CurrentValues = new object[] { TriggerModeValue, 0 };
            uint triggerSignalHexValue;
            if (bOnErrorOnWarning)
            {
                triggerSignalHexValue = 2139 << 16;
                triggerSignalHexValue += 2 << 10;
                triggerSignalHexValue += 0;
            }
            else
            {
                triggerSignalHexValue = ((uint)container.TraceableSymbolIdentification.ParameterNumber) << 16;
                triggerSignalHexValue += ((uint)container.TraceableSymbolIdentification.DOId) << 10;
                triggerSignalHexValue += (uint)((container.TraceableSymbolIdentification.ArrayIndex != -1) ? container.TraceableSymbolIdentification.ArrayIndex : 0);
                m_TriggerSignalSymbol.CurrentValues = new object[] { triggerSignalHexValue, 0, 0, 0, 0, 0 };
            }

            m_TriggerSignalSymbol.CurrentValues = new object[] { triggerSignalHexValue, 0, 0, 0, 0, 0 };
            if (BitMaskValue != 0)
            {
                m_TriggerBitMaskSymbol.CurrentValues = new object[] { BitMaskValue, 0 };
                m_TriggerBitPatternSymbol.CurrentValues = new object[] { BitMaskValue, 0 };
            }
            else
            {
                m_TriggerBitMaskSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Mask, 0 };
                m_TriggerBitPatternSymbol.CurrentValues = new object[] { container.BitMaskAndPattern.Pattern, 0 };
            }
            m_TriggerSingleThresholdSymbol.CurrentValues = new object[] { container.SingleThreshold, 0 };
            m_TriggerUpperThresholdSymbol.CurrentValues = new object[] { container.UpperThreshold, 0 };
            m_TriggerLowerThresholdSymbol.CurrentValues = new object[] { container.LowerThreshold, 0 };
        }

        /// <summary>
        /// Forwards observation changes to OnStateChanged with this strategy as sender, but only if
        /// a handler is set.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (m_OnStateChanged != null)
                m_OnStateChanged.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Reads every configuration symbol and signal slot back from the drive in one synchronous
        /// call, which updates their CurrentValues; the activation, observation and name symbols
        /// are not in this set.
        /// </summary>
        internal void ReadConfigurationSymbols()
        {
            List<Symbol> symbols = new List<Symbol>();
            symbols.Add(m_TriggerModeSymbol);
            symbols.Add(m_TraceID0);
            symbols.Add(m_TriggerSignalSymbol);
            symbols.Add(m_TriggerSingleThresholdSymbol);
            symbols.Add(m_TriggerLowerThresholdSymbol);
            symbols.Add(m_TriggerUpperThresholdSymbol);
            symbols.Add(m_TriggerBitMaskSymbol);
            symbols.Add(m_TriggerBitPatternSymbol);
            symbols.Add(m_TraceCycleSymbol);
            symbols.Add(m_TraceDurationSymbol);
            symbols.Add(m_TracePretriggerSymbol);
            symbols.Add(m_TraceBaseCycleSymbol);

            symbols.Add(m_SignalToRecordSymbol[0]);
            symbols.Add(m_SignalToRecordSymbol[1]);
            symbols.Add(m_SignalToRecordSymbol[2]);
            symbols.Add(m_SignalToRecordSymbol[3]);
            symbols.Add(m_SignalToRecordSymbol[4]);
            symbols.Add(m_SignalToRecordSymbol[5]);
            symbols.Add(m_SignalToRecordSymbol[6]);
            symbols.Add(m_SignalToRecordSymbol[7]);

            SymbolReader.readSync(symbols);
        }

        /// <summary>
        /// Maps the drive data type to the trace type code; CHAR and STRING both map to the string
        /// type, and NONE or any unlisted type maps to the null type.
        /// </summary>
        internal static TraceConfigurationSignalTypeCode getTraceSpecificType(SymbolDescription sd)
        {
            switch (sd.DataType)
            {
                case DriveSpecificType.BOOL: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_BOOL;
                case DriveSpecificType.BYTE: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_BYTE;
                case DriveSpecificType.CHAR: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_STRING;
                case DriveSpecificType.DWORD: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_UINT;
                case DriveSpecificType.DINT: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_DINT;
                case DriveSpecificType.INT: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_INT;
                case DriveSpecificType.WORD: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_WORD;
                case DriveSpecificType.NONE: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_NULL;
                case DriveSpecificType.REAL: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_REAL;
                case DriveSpecificType.STRING: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_STRING;
                default: return TraceConfigurationSignalTypeCode.SIEMENS_TRACE_TYPE_NULL;
            }
        }

        /// <summary>
        /// Chooses the display preset for a drive data type; an unlisted type gets the NONE preset,
        /// the same as DriveSpecificType.NONE.
        /// </summary>
        internal static TraceDisplayFormatPreset getTraceSpecificPresentation(SymbolDescription sd)
        {

            switch (sd.DataType)
            {
                case DriveSpecificType.BOOL: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_BOOL_DEC;
                case DriveSpecificType.BYTE: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_BYTE_DEC;
                case DriveSpecificType.CHAR: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_SBYTE_HEX;
                case DriveSpecificType.DINT: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_BYTE_DEC;
                case DriveSpecificType.DWORD: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_SBYTE_HEX;
                case DriveSpecificType.INT: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_WORD_DEC;
                case DriveSpecificType.WORD: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_SBYTE_HEX;
                case DriveSpecificType.NONE: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_NONE;
                case DriveSpecificType.REAL: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_REAL_DEC;
                case DriveSpecificType.STRING: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_ASCII;
                default: return TraceDisplayFormatPreset.SIEMENS_TRACE_TYPE_NONE;
            }
        }

        #region ITraceDeviceStrategyConfigurationCompare Members

        /// <summary>
        /// Compares the two configurations with a fresh StrategyConfigurationCompare, stores it in
        /// the field and returns its result.
        /// </summary>
        bool ITraceDeviceStrategyConfigurationCompare.ConfigurationEquals(ITraceConfigurationReadOnly configuration1, ITraceConfigurationReadOnly configuration2)
        {
            this.strategyConfigurationCompare = new StrategyConfigurationCompare();
            return this.strategyConfigurationCompare.Compare(configuration1, configuration2);
        }

        #endregion


        /// <summary>
        /// Collection of registered logics, which adapt property containers to respective interface instances
        /// </summary>
        /// Only known this way, object must be registered as property changed handler for the whole tree below
        /// Cannot simply be passed as user data
        private sealed class DeviceLogicCollection<T> : KeyedCollection<IPropertyContainer, T> where T : DeviceLogicGALDAVIA
        {
            /// <summary>
            /// The key is the item itself, so Contains and Remove in DeleteLogic match by logic
            /// instance, and adding the same instance twice throws ArgumentException.
            /// </summary>
            protected override IPropertyContainer GetKeyForItem(T item)
            {
                return item;
            }

        };
    }
}
