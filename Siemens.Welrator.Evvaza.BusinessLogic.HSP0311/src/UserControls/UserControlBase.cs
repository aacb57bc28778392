/*
 * Provides an abstract base for drive parameter panels: a derived control calls baseInitialize
 * with a property container and a parameter collection, which wires up the config object, working
 * context, symbol interface, undo texts and event subscriptions. State changes reported by the
 * state observer reach StateChanged, which either starts cyclic reads or rereads offline
 * parameters, then refreshes each PropertyBindingMDD and its on/off buttons. The editor view
 * frames that host these panels sit in static slots, one per editor and scope, so all instances
 * share them, as they share the current and previous PVC section names. Dispose undoes the
 * subscriptions and ends cyclic reads, and static helpers position, style and draw labels, boxes,
 * buttons, points and connection lines.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls
{
    #region Using directives

    using Siemens.Automation.Basics.Goto;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;

    using Siemens.Automation.CommonServices;
    using Siemens.Automation.FrameApplication;

    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Theming;



    using Siemens.Automation.DomainServices;

    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Automation.OnlineHelp;

    using Siemens.Automation.ObjectFrame;



    using Siemens.Automation.UI.Controls.Grid;

    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

    using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
    using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
    using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online;
    using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
    using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
    using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

    using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization;

    using Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost;
    using Siemens.Welrator.HwConfiguration.Model;

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;

    using System.Windows.Forms;

    using System.IO;
    using System.Collections.Generic;
    





    using UserControl = Siemens.Automation.UI.Controls.UserControl;
    using Label = Siemens.Automation.UI.Controls.Label;
    using LinkLabel = Siemens.Automation.UI.Controls.LinkLabel;
    using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
    using TextBox = Siemens.Automation.UI.Controls.TextBox;
    using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
    using Button = Siemens.Automation.UI.Controls.Button;
    #endregion

    /// <summary>
    /// <b>UserControlBase</b><br></br>
    /// Is a base userControl class.<br></br>
    /// This class raised to genereted properties, methods and functionl.<br></br>
    /// </summary>
    internal abstract class UserControlBase : UserControl // UserControl
    {
        /// <summary>Layout of the panels in pixels: distances and standard sizes of controls.</summary>
        internal const int nControlToControlDistance = 6;
        internal const int nControlToLabelDistance = 3;
        internal const int nGroupboxLeftBorderDistance = 13;
        internal const int nSmallTextBoxWidth = 60;
        /// <summary>
        /// The standard heights and widths below are in pixels, like the distances above, and are
        /// meant for placing controls by hand in derived panels, next to the anchor helpers in the
        /// static region.
        /// </summary>
        internal const int nStandardButtonHeight = 23;
        internal const int nStandardLabelHeight = 13;
        internal const int nStandardTextBoxHeight = 20;
        internal const int nStandardTextBoxWidth = 100;
        internal const int nMiddleWidthButtons = 180;
        internal const int nGroupBoxBottomBuffer = 10;

        #region Properties

        /// <summary>
        /// The Help united identifier
        /// </summary>
        internal abstract int HelpId { get; }

        /// <summary>
        /// Set only by the constructor that takes a factory; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private UserControlFactory m_Factory;

        /// <summary>
        /// Component id handed to DlcManager.Load by the OnlineService getter; a failing load is
        /// swallowed there and the service stays null.
        /// </summary>
        private const String OnlineServiceId =
            "Siemens.Automation.DomainServices.OnlineService";

        /// <summary>
        /// Codes passed to OnPostEditorSupportDiagnosticEditorState together with an editor name:
        /// EditorActivated when a frame is registered while online, and by the diagnostic state
        /// handler; EditorDeactivating only from that handler; EditorClosingStarted when an online
        /// diagnostic editor frame starts closing.
        /// </summary>
        private const uint EditorActivated = 65540u;
        private const uint EditorDeactivating = 65537u;
        private const uint EditorClosingStarted = 131076u;

        /// <summary>
        /// Editor names act as keys in GetViewFrameforEditor and NavigateToEditorItem and are the
        /// names reported along with the editor state codes.
        /// </summary>
        private const string ParameterEditorName = "ParameterizationEditor";
        private const string DiagnosticEditorName = "DiagnosticEditor";
        private const string CommissioningEditorName = "CommissioningEditor";

        /// <summary>
        /// View ids compared in the switch of SetEditorViewFrame to choose which static frame slot
        /// a view frame goes into; a frame whose id matches none of the three is ignored.
        /// </summary>
        private const string ParameterViewId = "Siemens.Welrator.HwConfiguration.EditorSupport.Parameterization.ParameterView";
        private const string DiagnosticViewId = "Siemens.Welrator.HwConfiguration.Diagnostic.ModuleStateViewId";
        private const string CommissioningViewId = "Siemens.Welrator.HwConfiguration.EditorSupport.Commissioning.CommissioningView";
        /// <summary>
        /// Compared with the id of the active editor in CommissioningEditorFrame to spot the
        /// commissioning editor that shows this device.
        /// </summary>
        private const string CommissioningEditorFrameId = "Siemens.Welrator.HwConfiguration.EditorSupport.Commissioning";

        /// <summary>
        /// Current active PVC section.
        /// </summary>
        protected String PvcSection { get; private set; }

        /// <summary>
        /// The device's config object, taken from parameters["ConfigObject"] in baseInitialize;
        /// most members dereference it without a null check, so it must be set before they run.
        /// </summary>
        IConfigBase m_ConfigObject;
        /// <summary>
        /// Cached offline counterpart of an online config object; baseInitialize clears it, and
        /// RightConfigObject fills it only in online mode.
        /// </summary>
        private IConfigBase m_RightConfigObject;
        IWorkingContext m_WorkingContext;

        /// <summary>
        /// True while cyclic reads for this panel are running, or once ReadVariables has run;
        /// ReadVariables and a visible frame set it, a hidden frame and Dispose clear it, so the
        /// same read is not started twice.
        /// </summary>
        protected bool Reading;
        private string m_acxPath;
        private int m_tabIndex;
        protected IPropertyContainer m_propertyContainer;
        private ITipInfoProvider m_TipInfoProvider;
        /// <summary>
        /// Stays false unless baseInitialize finds the core persistence service and copies its
        /// IsReadOnly value.
        /// </summary>
        private bool m_CorePersistanceIsReadOnly;
        private IOnlineService m_onlineService;
        private IIconService m_iconService;
        private IPropertyViewControlWrapper m_PropertyViewControlWrapper;
        /// <summary>
        /// Static, so the last frame registered for each editor and scope is shared by every panel
        /// instance; the LifeList slots take frames whose working context scope is "LifeList", the
        /// Project slots take all others.
        /// </summary>
        private static IViewFrame m_ViewFrameParamEdit_LifeList;
        private static IViewFrame m_ViewFrameParamEdit_Project;
        private static IViewFrame m_ViewFrameDiagnoseEdit_LifeList;
        private static IViewFrame m_ViewFrameDiagnoseEdit_Project;
        private static IViewFrame m_ViewFrameCommissioningEdit_LifeList;
        private static IViewFrame m_ViewFrameCommissioningEdit_Project;
        private IEditorFrame m_EditorFrame;
        private IPVCHost m_PvcHost;
        private ISynchronizeInvoke m_Synchronizer;
        /// <summary>
        /// Format templates for undo texts, loaded from resources in baseInitialize; the text box
        /// and combo box ones take title, old value and new value as arguments 0, 1 and 2, the
        /// check box ones only the title.
        /// </summary>
        private string m_Text_UndoTextBox;
        private string m_Text_UndoCheckBoxOn;
        private string m_Text_UndoCheckBoxOff;
        private string m_Text_UndoComboBox;
        /// <summary>
        /// The config object's "Name" attribute, placed in front of every undo text followed by ",
        /// ".
        /// </summary>
        private string m_DeviceName;
        protected System.ComponentModel.IContainer components;

        /// <summary>
        /// The EvvazaNavigator Object.
        /// </summary>
        internal IConfigBase ConfigObject
        {
            get { return m_ConfigObject; }
            set { m_ConfigObject = value; }
        }

        /// <summary>
        /// The core persistence is readonly.
        /// </summary>
        internal bool CorePersistanceIsReadOnly
        {
            get { return m_CorePersistanceIsReadOnly; }
        }

        /// <summary>
        /// One binding per edit control on the panel; null until a derived panel assigns
        /// PropertyBindingsMDD, and every loop over it checks for null first.
        /// </summary>
        private PropertyBindingMDD[] m_PropertyBindingsMDD;

        /// <summary>
        /// Thread SynchronizeProxy implementation.
        /// </summary>
        internal ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                // Loaded lazily on first use through the working context's DlcManager; the result
                // is cached only if it implements ISynchronizeInvoke, otherwise the load is tried
                // again on the next access.
                if (m_Synchronizer == null)
                {
                    m_Synchronizer =
                        WorkingContextBase.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true) as ISynchronizeInvoke;
                }
                return m_Synchronizer;
            }
        }
        /// <summary>
        /// The Help file name
        /// </summary>
        internal string HelpFileName
        {
            // A fixed name passed to showHelp together with the panel's HelpId when F1 is pressed.
            get { return "HSP311V14overview"; }
        }

        ICommandProcessor m_GlobalCommandProcessor;
        /// <summary>
        /// The global command processor Proxy for loading a command Proxy 'Area.Command' without any local command 
        /// processor implementation. It should be used within goto navigators.
        /// </summary>
        internal ICommandProcessor GlobalCommandProcessor
        {
            get
            {
                if (m_GlobalCommandProcessor == null)
                {
                    // Reads m_WorkingContext directly, so it needs baseInitialize or the
                    // WorkingContextBase setter to have run first; the cast throws if the loaded
                    // component is not an ICommandProcessor.
                    m_GlobalCommandProcessor = (ICommandProcessor)m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
                }
                return m_GlobalCommandProcessor;
            }
        }

        /// <summary>
        /// Is a driveunit online true otherwise false.
        /// </summary>
        internal Boolean IsOnline
        {
            get
            {
                Boolean value = false;
                // Without symbols there is no state observer and the drive counts as offline.
                if (StateObserver != null)
                {
                    // A mask test: with DriveState holding Online together with other flags, the
                    // AND leaves just Online and the result is true; any state lacking Online
                    // gives false.
                    value = (StateObserver.DriveState & DriveState.Online) == DriveState.Online;

                }

                return value;
            }
        }

        /// <summary>
        /// Inverts whatever CheckDriveState reports for the combined ReadyToRun and Running flags;
        /// with no state observer the value is false before inversion, so the property returns
        /// true.
        /// </summary>
        internal bool IsDriveNotRun
        {
            get
            {
                bool value = false;
                if (StateObserver != null)
                {
                    value = this.StateObserver.CheckDriveState(DriveState.ReadyToRun | DriveState.Running);
                }

                return !value;
            }
        }

        /// <summary>
        /// Is a context for the Life List.
        /// </summary>
        internal bool IsWorkingContextLifeList
        {
            get
            {
                // An exact, case-sensitive match of the scope string against "LifeList"; all other
                // scopes count as project context.
                return WorkingContextBase.Scope.Equals("LifeList");
            }
        }


        /// <summary>
        /// Gets the icon service.
        /// </summary>
        protected IIconService IconService
        {
            get
            {
                if (m_iconService == null)
                {
                    // Cached only when the loaded object implements IIconService; a failed cast
                    // leaves the field null and reloads on the next call.
                    m_iconService = WorkingContextBase.DlcManager.Load("Siemens.Automation.CommonServices.IconService") as IIconService;
                }
                    return m_iconService;
            }
        }

        /// <summary>
        /// Gets the Property View Control Wrapper.
        /// </summary>
        internal IPropertyViewControlWrapper PropertyViewControlWrapper
        {
            get
            {
                return m_PropertyViewControlWrapper;
            }
        }

        /// <summary>
        /// Gets the PVC Section actual.
        /// </summary>
        internal string PvcSectionActual
        {
            get
            {
                // Backed by a static field that PVCWrapper_SectionChanged updates, so every panel
                // instance sees the section most recently reported by any wrapper.
                return m_PvcSectionActual;
            }
        }

        /// <summary>
        /// Gets the PVC Section old.
        /// </summary>
        internal string PvcSectionOld
        {
            get
            {
                // Static like PvcSectionActual; keeps the section that was active before the last
                // change and starts as an empty string.
                return m_PvcSectionOld;
            }
        }

        /// <summary>
        /// Gets the value of the state observer.
        /// </summary>
        internal StateObserver StateObserver
        {
            get
            {
                // The state observer, DriveLogic and DrvMCP are all forwarded from Symbols, so
                // each of them is null until baseInitialize has assigned the symbol interface.
                if (Symbols != null)
                {
                    return Symbols.StateObserver;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the value of the drive logic.
        /// </summary>
        internal DriveLogic DriveLogic
        {
            get
            {
                if (Symbols != null)
                {
                    return Symbols.DriveLogic;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the MCP of the drive.
        /// </summary>
        internal MCP DrvMCP
        {
            get
            {
                if (Symbols != null)
                {
                    return Symbols.DrvMCP;
                }
                return null;
            }
        }


        internal bool MultipeCompare
        {
            get
            {
                // Always returns false; no branch reads any state.
                return false;
            }
        }


        /// <summary>
        /// The Online Service
        /// </summary>
        internal IOnlineService OnlineService
        {
            get
            {
                if (m_onlineService == null)
                {
                    // A failing load is swallowed, the field stays null and the load is tried
                    // again on the next access; callers must cope with a null service.
                    try
                    {
                        m_onlineService =
                            m_WorkingContext.DlcManager.Load(OnlineServiceId) as IOnlineService;
                    }
                    catch (Exception)
                    {
                        // online service not available
                    }
                }
                return m_onlineService;
            }
        }

        protected IPVCHost PVCHost
        {
            get
            {
                if (m_PvcHost == null)
                {
                    // Loaded lazily and cached only if the result implements IPVCHost;
                    // baseInitialize clears the cache so a new working context loads it again.
                    m_PvcHost = WorkingContextBase.DlcManager.Load("Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost") as IPVCHost;
                }
                return m_PvcHost;
            }
        }

        protected IEditorFrame CommissioningEditorFrame
        {
            get
            {
                // Looks up the active editor on each call but caches only the first match: the
                // active editor is taken when its id is the commissioning frame id and its
                // instance name contains this config object's core id, or when its instance name
                // contains the right config object's core id, whatever its id. Once cached, the
                // frame is returned without checking again until baseInitialize clears it.
                IActiveEditorService activeEditor = WorkingContextBase.DlcManager.Load("Siemens.Automation.FrameApplication.ActiveEditorService") as IActiveEditorService;
                if (activeEditor != null && activeEditor.ActiveEditor != null && m_EditorFrame == null)
                {
                    if ((activeEditor.ActiveEditor.Id == CommissioningEditorFrameId &&
                        activeEditor.ActiveEditor.InstanceName.Contains(ConfigObject.ConfigObject.CoreObject.Id.ToString())) ||
                        (RightConfigObject != null && activeEditor.ActiveEditor.InstanceName.Contains(RightConfigObject.CoreObject.Id.ToString())))
                    {
                        m_EditorFrame = activeEditor.ActiveEditor;

                    }

                }
                return m_EditorFrame;
            }
        }


        internal ISymbols OfflineSymbols
        {
            get
            {
                // Resolved from RightConfigObject's ACF manager under the same name baseInitialize
                // uses for m_Symbols, and cached once found; while RightConfigObject is null the
                // lookup is retried on each access.
                if (m_OfflineSymbols == null)
                {
                    IConfigBase rightConfigObject = RightConfigObject;
                    if (rightConfigObject != null)
                    {
                        m_OfflineSymbols = rightConfigObject.AcfManager.GetAcfByName("AcfGaNDrive") as ISymbols;
                    }
                }
                return m_OfflineSymbols;
            }
        }
        internal IConfigBase RightConfigObject
        {
            get
            {
                if (m_RightConfigObject == null)
                {
                    // Offline mode returns the config object itself without caching it; online
                    // mode asks the online service for the offline core object and caches the
                    // config object built from it. Example: an online object whose offline twin
                    // exists yields that twin's config object; if the online service finds no twin
                    // the result is null, and if the facade cannot build one a ConfigException is
                    // thrown.
                    if (m_ConfigObject.OperationalMode.HasFlag(OperationalModes.Offline))
                    {
                        //good candidate as rightconfigobject is still zero
                        return m_ConfigObject;
                    }
                    else if (m_ConfigObject.OperationalMode.HasFlag(OperationalModes.Online))
                    {
                        // Goes through the lazy OnlineService getter; if that service could not be
                        // loaded, the property is null at this point.
                        ICoreObject core = this.OnlineService.FindOfflineObject(m_ConfigObject.CoreObject);
                        //Check if its null or not.
                        if (core == null)
                        {
                            return null;
                        }
                        m_RightConfigObject = m_ConfigObject.EvvazaBasicsFacade.GetConfigObject(core);
                        //check if it returned correct or wrong config obj.
                        if (m_RightConfigObject == null)
                        {
                            throw new ConfigException("HwDiag.OnlineObjectService.GetOnlineConfigObjectInternal: Evvaza Basics Facade did not deliver requested online config object for ");
                        }
                        return m_RightConfigObject;
                    }
                    else
                    {
                        return null;
                    }
                }
                return m_RightConfigObject;
            }
        }
        

        /// <summary>
        /// The Symbols interface.
        /// </summary>
        protected internal ISymbols Symbols
        {
            get { return m_Symbols; }
            set { m_Symbols = value; }
        }

        /// <summary>
        /// The SymbolReader interface.
        /// </summary>
        protected internal ISymbolReader SymbolReader
        {
            // SymbolReader, SymbolWriter and CommandInterface are casts of the same m_Symbols
            // object, so each is null when no symbols are set or when the symbol object lacks that
            // interface.
            get { return m_Symbols as ISymbolReader; }
        }


        /// <summary>
        /// The SymbolWriter interface.
        /// </summary>
        protected internal ISymbolWriter SymbolWriter
        {
            get { return m_Symbols as ISymbolWriter; }
        }

        protected internal IDriveCommand CommandInterface
        {
            get { return m_Symbols as IDriveCommand; }
        }

        /// <summary>
        /// The working context.
        /// </summary>
        internal Siemens.Automation.Basics.IWorkingContext WorkingContextBase
        {
            get { return m_WorkingContext; }
            set { m_WorkingContext = value; }
        }
        /// <summary>
        /// Both hold the same interface: m_Symbols serves this panel's config object,
        /// m_OfflineSymbols the offline twin found through RightConfigObject.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces.ISymbols m_Symbols;
        private Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces.ISymbols m_OfflineSymbols;
        /// <summary>
        /// TabIndex-Id.
        /// </summary>
        internal int TabIndexId
        {
            get { return m_tabIndex; }
            set { m_tabIndex = value; }
        }

        /// <summary>
        /// Get the Acx Path.
        /// </summary>
        protected string AcxPath
        {
            get { return m_acxPath; }
        }

        /// <summary>
        /// Get the Drives collection.
        /// </summary>
        protected Drives Drives
        {
            // Dereferences m_Symbols, so it can only be read after baseInitialize has set the
            // symbols; Dispose checks m_Symbols before using it for that reason.
            get { return m_Symbols.Drives; }
        }
        /// <summary>
        /// PropertyBindings for MDD.
        /// </summary>
        protected PropertyBindingMDD[] PropertyBindingsMDD
        {
            get { return m_PropertyBindingsMDD; }
            set { m_PropertyBindingsMDD = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Resolve a VIPA property with the give name.
        /// </summary>
        /// <param name="Name">Name of the property.</param>
        /// <returns>PropertyAdapter if found else null.</returns>
        protected IPropertyAdapter getPropertyAdapter(string Name)
        {
            // Scans the container's property names for an exact, case-sensitive match and only
            // then uses the indexer, so a name that is not present gives null instead of an
            // indexer lookup.
            if (m_propertyContainer != null && m_propertyContainer.Properties != null)
            {
                foreach (string proparr in m_propertyContainer.Properties)
                {
                    if (proparr == Name)
                        return m_propertyContainer[Name];
                }
            }
            return null;
        }
        
        /// <summary>
        /// Resolve a VIPA property with the give name and arraylength.
        /// </summary>
        /// <param name="attributeName">Name of the property.</param>
        /// <returns>PropertyAdapter if found else null.</returns>
        protected List<IPropertyAdapter> getPropertyAdapter(String attributeName, ushort arrayIndex, ushort arrayLength)
        {
            // Builds indexed names and keeps all of them or none. Example: attributeName "P",
            // arrayIndex 3, arrayLength 2 looks up "P[3]" and "P[4]"; if "P[4]" is missing the
            // list is cleared and comes back empty. A length of 0 also gives an empty list, and
            // arrayIndex + i is computed as int, so it cannot wrap past the ushort range.
            List<IPropertyAdapter> propertyAdapters = new List<IPropertyAdapter>();
            for (int i = 0; i < arrayLength; i++)
            {
                IPropertyAdapter p = getPropertyAdapter(attributeName + "[" + Convert.ToString(arrayIndex + i) + "]");
                if (p != null)
                {
                    propertyAdapters.Add(p);
                }
                else
                {
                    propertyAdapters.Clear();
                    break;
                }
            }
            return propertyAdapters;
        }

        private List<Symbol> m_UpdateSymbols = new List<Symbol>();
#endregion

        /// <summary>
        /// Constructor
        /// </summary>
        protected UserControlBase(UserControlFactory factory)
        {
            // Keeps the factory, applies the base layout from InitializeComponent and creates the
            // tip info provider that Dispose later releases.
            m_Factory = factory;
            InitializeComponent();
            if (m_TipInfoProvider == null)
            {
                m_TipInfoProvider = TipInfoProviderFactory.Create();
            }
        }

        /// <summary>
        /// Same as the factory constructor, except that m_Factory stays null.
        /// </summary>
        protected UserControlBase()
        {
            InitializeComponent();
            if (m_TipInfoProvider == null)
            {
                m_TipInfoProvider = TipInfoProviderFactory.Create();
            }
        }


        #region MESSAGEPROCESSING

        /// <summary>
        /// Return moves focus to the next tab stop, nested controls included and wrapping at the
        /// end, instead of reaching the focused control; the key is consumed by returning true. The
        /// check reads the raw key code from WParam, so Return held with modifier keys is handled
        /// the same way, and a hidden panel passes every key on to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Visible == true)
            {
                if (msg.WParam.ToInt32() == (int)Keys.Return)
                {
                    // When no next control can be selected, focus is set back on the active
                    // control.
                    if (!this.SelectNextControl(this.ActiveControl, true, true, true, true))
                        // avoid Exception 'The HWND parameter is invalid or zero.'
                        ActiveControl.Focus();

                    return true; // return true instead of false. 
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// Adding or removing the on/off buttons changes how much room each row has, so edit
        /// control widths are recomputed for the current client width afterwards.
        /// </summary>
        internal virtual void ShowHideOnOffIconicButtons(Boolean show)
        {
            if (show) AddOnOffIconicButtons(); else RemoveOnOffIconicButtons();
            AdaptEditControlWith(ClientSize.Width);
        }

        /// <summary>
        /// Removes the iconic button from each binding; does nothing while no bindings are
        /// assigned.
        /// </summary>
        internal virtual void RemoveOnOffIconicButtons()
        {
            if (m_PropertyBindingsMDD != null)
            {
                foreach (PropertyBindingMDD propertyBindingMDD in m_PropertyBindingsMDD)
                    propertyBindingMDD.RemoveIconicButton();
            }
        }

        /// <summary>
        /// Adds the on/off iconic button to each binding; does nothing while no bindings are
        /// assigned.
        /// </summary>
        internal virtual void AddOnOffIconicButtons()
        {
            if (m_PropertyBindingsMDD != null)
            {
                foreach (PropertyBindingMDD propertyBindingMDD in m_PropertyBindingsMDD)
                    propertyBindingMDD.AddOnOffIconicButton();
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            // Managed cleanup only: first every binding loses its button and handlers, then the
            // adapters of cyclically read bindings are gathered and their reads ended in a single
            // call, and only after that are the symbols' property adapter, the Reading flag and
            // the state, section and drive setup subscriptions released. base.Dispose runs in
            // every case.
            if (Disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                List<IPropertyAdapter> readVariables = new List<IPropertyAdapter>();
                if (m_PropertyBindingsMDD != null)
                {
                    foreach (PropertyBindingMDD propertyBindingMDD in m_PropertyBindingsMDD)
                    {
                        propertyBindingMDD.RemoveIconicButton();
                        propertyBindingMDD.RemoveHandlers();
                    }
                    foreach (PropertyBindingMDD propertyBindingMDD in m_PropertyBindingsMDD)
                    {
                        if (propertyBindingMDD.CyclicRead)
                        {
                            readVariables.Add(propertyBindingMDD.PropAdapt);
                        }
                    }
                    // Dropping the array makes later StateChanged, ReadVariables or layout calls
                    // skip all binding work.
                    m_PropertyBindingsMDD = null;
                }
                if (readVariables.Count > 0)
                {
                    SymbolReader.EndReadCyclic(readVariables);
                }

                if (Symbols != null)
                {
                    Symbols.PropertyAdapter = null;
                }
                this.Reading = false;
                if (StateObserver != null)
                {
                    StateObserver.StateChangedHandler -= StateChanged;
                }


                if (m_TipInfoProvider != null)
                {
                    m_TipInfoProvider.Dispose();
                    m_TipInfoProvider = null;
                }
                if (m_PropertyViewControlWrapper != null)
                    m_PropertyViewControlWrapper.SectionChanged -=
                        new PVCSectionChangedEventHandler(PVCWrapper_SectionChanged);
                m_PropertyViewControlWrapper = null;
                // Drives dereferences the symbols, which are only set once baseInitialize has
                // run.
                if (m_Symbols != null)
                    Drives.DriveSetupChanged -= DriveSetupChanged;
            }
            base.Dispose(Disposing);
        }

        /// <summary>
        /// On help requested (F1)
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
           // F1 shows help only when no modifier key is held.
           if (ModifierKeys == Keys.None)
           {
                showHelp(HelpFileName, HelpId);
           }
        }

        /// <summary>
        /// Show help command.
        /// </summary>
        /// <param name="helpFileName">The help file name</param>
        /// <param name="helpId">The help unified identifier</param>
        internal void showHelp(string helpFileName, int helpId)
        {
            // The help command carries two arguments, the help file name and the help id turned
            // into a string, and runs on the global command processor, which is loaded on first
            // use.
            ICommand command = GlobalCommandProcessor.CreateCommand("OnlineHelp.ShowHelp");
            command.Arguments = new NameObjectCollection(2);
            command.Arguments.Add("HelpFile", helpFileName);
            command.Arguments.Add("HelpId", helpId.ToString());
            GlobalCommandProcessor.Execute(command);
        }

        /// <summary>
        /// Does nothing for a missing or hidden frame, or one without a view. The state is changed
        /// only when the view offers IViewSessionState and the target state differs from the
        /// current one.
        /// </summary>
        public static void SetEditorState(IViewFrame editorframe, EditorState editorstate)
        {
            if (editorframe == null || editorframe.Visible == false || editorframe.View == null)
                return;

            // force commit of pending updates (if any) for current PVC tab
            IViewSessionState viewSessionState = editorframe.View.GetService(typeof(IViewSessionState)) as IViewSessionState;
            if (viewSessionState != null)
            {
                // Taking the session and restoring it straight away, both with ContextIsLeaving,
                // runs the view's leave logic before the editor state changes.
                object session = viewSessionState.GetSession(SessionReason.ContextIsLeaving);
                viewSessionState.RestoreSession(session, SessionReason.ContextIsLeaving);

                IEditorFrame iEditorFrame = (IEditorFrame)editorframe.GetService(typeof(IEditorFrame));
                if (iEditorFrame != null)
                {
                    if (iEditorFrame.EditorState != editorstate)
                    {
                        iEditorFrame.EditorState = editorstate;
                    }
                }
            }
        }

        /// <summary>
        /// Picks one of the six static frame slots by editor name and by whether the scope is
        /// "LifeList". An unknown editor name, or a slot that was never registered, gives null.
        /// </summary>
        public static IViewFrame GetViewFrameforEditor(String editor, IWorkingContext workContext)
        {
            IViewFrame viewFrame = null;
            if (editor.Equals(ParameterEditorName))
            {
                if (workContext.Scope.Equals("LifeList"))
                {
                    viewFrame = m_ViewFrameParamEdit_LifeList; //LifeList
                }
                else
                {
                    viewFrame = m_ViewFrameParamEdit_Project;
                }
            }
            else if (editor.Equals(DiagnosticEditorName))
            {
                if (workContext.Scope.Equals("LifeList"))
                {
                    viewFrame = m_ViewFrameDiagnoseEdit_LifeList; //LifeList
                }
                else
                {
                    viewFrame = m_ViewFrameDiagnoseEdit_Project;
                }
            }
            else if (editor.Equals(CommissioningEditorName))
            {
                if (workContext.Scope.Equals("LifeList"))
                {
                    viewFrame = m_ViewFrameCommissioningEdit_LifeList; //LifeList
                }
                else
                {
                    viewFrame = m_ViewFrameCommissioningEdit_Project;
                }
            }
            return viewFrame;
        }

        /// <summary>
        /// Static, so all panel instances share them; they start empty, which IsInPVCTreeSelected
        /// treats as no selection.
        /// </summary>
        private static string m_PvcSectionActual = string.Empty;
        private static string m_PvcSectionOld = string.Empty;

        /// <summary>
        /// Registers the view frame of the parameterization, diagnostic or commissioning editor.
        /// </summary>
        /// <param name="actualViewFrame"></param>
        internal void SetEditorViewFrame(IViewFrame actualViewFrame)
        {
            // Each view id and scope has a single static slot. Registering the frame a slot
            // already holds does nothing, which keeps handlers from being attached twice. A
            // different frame replaces the old one; the old frame's handlers are removed only if
            // it reports IsClosed, so an old frame still open keeps its subscriptions. While
            // online the drive is told the editor has become active.
            if (actualViewFrame != null)
            {
                switch (actualViewFrame.ViewId)
                {
                    case ParameterViewId:
                        if (actualViewFrame.WorkingContext.Scope.Equals("LifeList"))
                        {

                            if (m_ViewFrameParamEdit_LifeList != actualViewFrame)//LifeList
                            {
                                if (m_ViewFrameParamEdit_LifeList != null && m_ViewFrameParamEdit_LifeList.IsClosed)
                                {
                                    m_ViewFrameParamEdit_LifeList.Closed -= ViewFrame_Closed;
                                    m_ViewFrameParamEdit_LifeList.VisibleChanged -= ViewFrame_VisibleChanged;
                                }
                                m_ViewFrameParamEdit_LifeList = actualViewFrame;
                                // CommandInterface is only touched while online, when the symbols
                                // are expected to provide IDriveCommand.
                                if (IsOnline)
                                    CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorActivated, ParameterEditorName);
                                m_ViewFrameParamEdit_LifeList.Closed += ViewFrame_Closed;
                                m_ViewFrameParamEdit_LifeList.VisibleChanged += ViewFrame_VisibleChanged;
                            }
                        }
                        else
                        {
                            if (m_ViewFrameParamEdit_Project != actualViewFrame)
                            {
                                if (m_ViewFrameParamEdit_Project != null && m_ViewFrameParamEdit_Project.IsClosed)
                                {
                                    m_ViewFrameParamEdit_Project.Closed -= ViewFrame_Closed;
                                    m_ViewFrameParamEdit_Project.VisibleChanged -= ViewFrame_VisibleChanged;
                                }
                                m_ViewFrameParamEdit_Project = actualViewFrame;
                                if (IsOnline)
                                    CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorActivated, ParameterEditorName);
                                m_ViewFrameParamEdit_Project.Closed += ViewFrame_Closed;
                                m_ViewFrameParamEdit_Project.VisibleChanged += ViewFrame_VisibleChanged;
                            }
                        }
                        break;

                    case DiagnosticViewId:
                        if (actualViewFrame.WorkingContext.Scope.Equals("LifeList"))
                        {
                            if (m_ViewFrameDiagnoseEdit_LifeList != actualViewFrame)//LifeList
                            {
                                if (m_ViewFrameDiagnoseEdit_LifeList != null && m_ViewFrameDiagnoseEdit_LifeList.IsClosed)
                                {
                                    m_ViewFrameDiagnoseEdit_LifeList.Closed -= ViewFrame_Closed;
                                    m_ViewFrameDiagnoseEdit_LifeList.VisibleChanged -= ViewFrame_VisibleChanged;
                                }
                                m_ViewFrameDiagnoseEdit_LifeList = actualViewFrame;
                                if (IsOnline)
                                    CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorActivated, DiagnosticEditorName);

                                // Only diagnostic frames also listen to their editor frame's state
                                // changes and closing, so the drive can be told about diagnostic
                                // editor transitions.
                                IEditorFrame editorFrame = (IEditorFrame)m_ViewFrameDiagnoseEdit_LifeList.GetService(typeof(IEditorFrame));
                                editorFrame.EditorStateChanged += DiagnoseEditorFrame_StateChanged;
                                editorFrame.Closing += DiagnoseEditorFrame_Closing;

                                m_ViewFrameDiagnoseEdit_LifeList.Closed += ViewFrame_Closed;
                                m_ViewFrameDiagnoseEdit_LifeList.VisibleChanged += ViewFrame_VisibleChanged;

                            }
                        }
                        else
                        {
                            if (m_ViewFrameDiagnoseEdit_Project != actualViewFrame)
                            {
                                if (m_ViewFrameDiagnoseEdit_Project != null && m_ViewFrameDiagnoseEdit_Project.IsClosed)
                                {
                                    m_ViewFrameDiagnoseEdit_Project.Closed -= ViewFrame_Closed;
                                    m_ViewFrameDiagnoseEdit_Project.VisibleChanged -= ViewFrame_VisibleChanged;
                                }
                                m_ViewFrameDiagnoseEdit_Project = actualViewFrame;
                                if (IsOnline)
                                    CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorActivated, DiagnosticEditorName);

                                IEditorFrame editorFrame = (IEditorFrame)m_ViewFrameDiagnoseEdit_Project.GetService(typeof(IEditorFrame));
                                editorFrame.EditorStateChanged += DiagnoseEditorFrame_StateChanged;
                                editorFrame.Closing += DiagnoseEditorFrame_Closing;

                                m_ViewFrameDiagnoseEdit_Project.Closed += ViewFrame_Closed;
                                m_ViewFrameDiagnoseEdit_Project.VisibleChanged += ViewFrame_VisibleChanged;

                            }
                        }
                        break;

                    case CommissioningViewId:
                        if (actualViewFrame.WorkingContext.Scope.Equals("LifeList"))
                        {
                            if (m_ViewFrameCommissioningEdit_LifeList != actualViewFrame)//LifeList
                            {
                                if (m_ViewFrameCommissioningEdit_LifeList != null && m_ViewFrameCommissioningEdit_LifeList.IsClosed)
                                {
                                    m_ViewFrameCommissioningEdit_LifeList.Closed -= ViewFrame_Closed;
                                    m_ViewFrameCommissioningEdit_LifeList.VisibleChanged -= ViewFrame_VisibleChanged;
                                }
                                m_ViewFrameCommissioningEdit_LifeList = actualViewFrame;
                                if (IsOnline)
                                    CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorActivated, CommissioningEditorName);
                                m_ViewFrameCommissioningEdit_LifeList.Closed += ViewFrame_Closed;
                                m_ViewFrameCommissioningEdit_LifeList.VisibleChanged += ViewFrame_VisibleChanged;

                            }
                        }
                        else
                        {
                            if (m_ViewFrameCommissioningEdit_Project != actualViewFrame)
                            {
                                if (m_ViewFrameCommissioningEdit_Project != null && m_ViewFrameCommissioningEdit_Project.IsClosed)
                                {
                                    m_ViewFrameCommissioningEdit_Project.Closed -= ViewFrame_Closed;
                                    m_ViewFrameCommissioningEdit_Project.VisibleChanged -= ViewFrame_VisibleChanged;
                                }
                                m_ViewFrameCommissioningEdit_Project = actualViewFrame;
                                if (IsOnline)
                                    CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorActivated, CommissioningEditorName);
                                m_ViewFrameCommissioningEdit_Project.Closed += ViewFrame_Closed;
                                m_ViewFrameCommissioningEdit_Project.VisibleChanged += ViewFrame_VisibleChanged;
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// DiagnoseEditorFrameStateChanged event.
        /// responds to diagnostic editor state change transitions
        /// </summary>
        private void DiagnoseEditorFrame_StateChanged(object sender, EditorStateChangedEventArgs e)
        {
            // Posts by editor state group: entering ColdActivation, HotDeactivation or Activated
            // posts EditorDeactivating, and leaving one of them posts EditorActivated. Example:
            // ColdActivation to Activated posts both, deactivating first; a move from a state
            // outside the group into Activated posts only EditorDeactivating. Unlike the closing
            // handler, this one does not check IsOnline.
            EditorState newState = e.CurrentState;
            EditorState oldState = e.PreviousState;
            if ((newState == EditorState.ColdActivation ||
                 newState == EditorState.HotDeactivation ||
                 newState == EditorState.Activated) &&
                 newState != oldState)
            {
                CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorDeactivating, DiagnosticEditorName);
            }
            if ((oldState == EditorState.ColdActivation ||
                 oldState == EditorState.HotDeactivation ||
                 oldState == EditorState.Activated) &&
                 newState != oldState)
            {
                CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorActivated, DiagnosticEditorName);
            }
        }

        /// <summary>
        /// DiagnoseEditorFrame closing.
        /// </summary>
        protected virtual void DiagnoseEditorFrame_Closing(object sender, EventArgs e)
        {
            // Reported only while online.
            if (IsOnline)
                CommandInterface.OnPostEditorSupportDiagnosticEditorState(EditorClosingStarted, DiagnosticEditorName);
        }
        /// <summary>
        /// Marked Pipelineblocks in Tree UI online
        /// </summary>
        /// <param name="controlName"></param>
        internal bool IsInPVCTreeSelected(string controlName)
        {
            // Compares the part after the last dot of the current PVC section with the control
            // name, case-sensitively. Example: section "A.B.Panel1" matches controlName "Panel1";
            // a section without a dot is compared as a whole, because LastIndexOf returns -1 and
            // Substring(0) keeps everything. Null or empty inputs give false.
            if (controlName == null ||
                PvcSectionActual == null ||
                controlName.Equals(string.Empty) ||
                PvcSectionActual.Equals(string.Empty))
            {
                return false;
            }
            if (PvcSectionActual.Substring(PvcSectionActual.LastIndexOf(".") + 1).Equals(controlName))
            {
                return true;
            }

            return false;
        }


        internal void setUndoTextTextBox(Symbol symbol, string title, string oldvalue, string newvalue)
        {
            // An undo text for an online symbol goes to the offline symbols, so undo is recorded
            // against the offline twin; otherwise it goes to this panel's own symbols. The text is
            // the device name, ", ", then the template filled with title, old and new value.
            // Nothing is written when the chosen symbols are null.
            ISymbols interfaceUndo = symbol.IsOnline ? OfflineSymbols : this.m_Symbols;
            if (interfaceUndo != null)
            {
                string undoString = m_DeviceName + ", ";
                undoString += string.Format(this.m_Text_UndoTextBox, title, oldvalue, newvalue);
                interfaceUndo.UndoString = undoString;
            }
        }
        /// <summary>
        /// Same as setUndoTextTextBox, except that the binding's IsOnline flag decides between
        /// offline and own symbols.
        /// </summary>
        internal void setUndoTextTextBoxMDD(PropertyBindingMDD PropBindMDD, string title, string oldvalue, string newvalue)
        {
            ISymbols interfaceUndo = PropBindMDD.IsOnline ? OfflineSymbols : this.m_Symbols;
            if (interfaceUndo != null)
            {
                string undoString = m_DeviceName + ", ";
                undoString += string.Format(this.m_Text_UndoTextBox, title, oldvalue, newvalue);
                interfaceUndo.UndoString = undoString;
            }
        }
        /// <summary>
        /// Same shape as the text box version, but filled from the combo box template.
        /// </summary>
        internal void setUndoTextComboBox(Symbol symbol, string title, string oldvalue, string newvalue)
        {
            ISymbols interfaceUndo = symbol.IsOnline ? OfflineSymbols : this.m_Symbols;
            if (interfaceUndo != null)
            {
                string undoString = m_DeviceName + ", ";
                undoString += string.Format(this.m_Text_UndoComboBox, title, oldvalue, newvalue);
                interfaceUndo.UndoString = undoString;
            }
        }
        /// <summary>
        /// Picks the "on" or "off" template from the new check state; both templates take only the
        /// title.
        /// </summary>
        internal void setUndoTextCheckBox(Symbol symbol, string title, bool bchecked)
        {
            ISymbols interfaceUndo = symbol.IsOnline ? OfflineSymbols : this.m_Symbols;
            if (interfaceUndo != null)
            {
                string undoString = m_DeviceName + ", ";
                if (bchecked)
                {
                    undoString += string.Format(this.m_Text_UndoCheckBoxOn, title);
                }
                else
                {
                    undoString += string.Format(this.m_Text_UndoCheckBoxOff, title);
                }
                interfaceUndo.UndoString = undoString;
            }
        }

        /// <summary>
        /// Must run before the panel is used, since most members depend on what it sets. The
        /// parameters need "CurrentSection", "SectionChangeNotification" with a non-null wrapper,
        /// "ConfigObject" and "WorkingContext". The config object must provide the "AcfGaNDrive"
        /// symbols as ISymbols, or the adapter assignment below throws.
        /// </summary>
        protected void baseInitialize(IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
        {

            // Clears the lazily filled caches so that a repeated initialization resolves the
            // services, editor frame and right config object again for the new context.
            m_onlineService = null;
            m_PvcHost = null;
            this.m_EditorFrame = null;
            this.m_RightConfigObject = null;

            this.PvcSection = parameters["CurrentSection"] as String;
            
            this.m_tabIndex = 0;
            this.m_PropertyViewControlWrapper = parameters["SectionChangeNotification"] as IPropertyViewControlWrapper;
            // The handler keeps the static section fields up to date; Dispose removes it again.
            this.m_PropertyViewControlWrapper.SectionChanged += new PVCSectionChangedEventHandler(this.PVCWrapper_SectionChanged);
            this.m_ConfigObject = (IConfigBase)parameters["ConfigObject"];
            this.m_WorkingContext = (IWorkingContext)parameters["WorkingContext"];
            this.m_propertyContainer = propertyContainer;
            // One access code object is passed to both attribute reads; an attribute that is
            // missing falls back to the empty default "".
            AttributeAccessCode att = new AttributeAccessCode();
            this.m_acxPath = m_ConfigObject.AttributeAccess.GetAnyAttribute<string>("GaNDrive_ParameterDescription", att, "");

            this.m_Symbols = m_ConfigObject.AcfManager.GetAcfByName("AcfGaNDrive") as Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces.ISymbols;
            // Uses getPropertyAdapter, which searches m_propertyContainer, so the container has to
            // be assigned first as done above.
            this.m_Symbols.PropertyAdapter = getPropertyAdapter("GaNDrive_Parameters");
            // Loads the symbol description texts once the symbols have their property adapter.
            this.m_Symbols.GetSymbolDescriptions().InitTexts();

            this.m_DeviceName = this.m_ConfigObject.AttributeAccess.GetAnyAttribute<string>("Name", att, "");
            this.m_Text_UndoTextBox = (new MultiLanguageString("Text_UndoTextBox", typeof(GaNResources))).ToString();
            this.m_Text_UndoCheckBoxOn = (new MultiLanguageString("Text_UndoCheckBoxOn", typeof(GaNResources))).ToString();
            this.m_Text_UndoCheckBoxOff = (new MultiLanguageString("Text_UndoCheckBoxOff", typeof(GaNResources))).ToString();
            this.m_Text_UndoComboBox = (new MultiLanguageString("Text_UndoComboBox", typeof(GaNResources))).ToString();

            ICorePersistence corePersistence = ConfigObject.EvvazaBasicsFacade.WorkingContext.GetService("Siemens.Automation.ObjectFrame.CorePersistence") as ICorePersistence;
            if (corePersistence != null)
            {
                // Without the core persistence service the flag keeps its earlier value, false on
                // a new instance.
                this.m_CorePersistanceIsReadOnly = corePersistence.IsReadOnly;
            }

            // get viewframe from parent
            Control c = this;
            // Walks up the parents until one of them is an IView; if none is found, c ends at the
            // topmost control reached.
            while (c.Parent != null)
            {
                if (c.Parent is IView) break;
                c = c.Parent;
            }

            // If the control is already hosted in a view its frame is registered now. Otherwise
            // the topmost control gets a ParentChanged handler that retries once the tree is
            // attached to a view.
            if (c.Parent != null && c.Parent is IView)
            {
                IView view = c.Parent as IView;
                if (view != null && view.ViewFrame != null)
                {
                    SetEditorViewFrame(view.ViewFrame);
                }
            }
            else
            {
                c.ParentChanged += new EventHandler(UserControl_ParentChanged);
            }

            // StateChanged is subscribed only when symbols supply a state observer; Dispose
            // unsubscribes it.
            if (this.StateObserver != null)
            {
                this.StateObserver.StateChangedHandler += StateChanged;
            }

            if (Drives != null)
            {
                // Drives reads m_Symbols, which was assigned above, so it is safe at this point in
                // the sequence.
                Drives.DriveSetupChanged += DriveSetupChanged;
            }

            this.TabStop = true;
        }

        /// <summary>
        /// Null values are ignored, so an event that reports only one side leaves the other static
        /// field unchanged.
        /// </summary>
        private void PVCWrapper_SectionChanged(object sender, PVCSectionChangedEventArgs e)
        {
            if (e.OldSection != null)
            {
                m_PvcSectionOld = e.OldSection;
            }
            if (e.NewSection != null)
            {
                m_PvcSectionActual = e.NewSection;
            }
        }

        /// <summary>
        /// Lets the panel grow and shrink to its content and recomputes edit control widths each
        /// time the client size changes.
        /// </summary>
        protected void BaseInit()
        {
            AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSizeChanged += UserControl_SizeChanged;
        }

        /// <summary>
        /// Gathers the adapters of bindings that read cyclically. A cycle with the drive logic's
        /// call time starts only for core objects of type MainNonProgrammableOnlineTargetData, with
        /// at least one adapter, and only when no read is running yet, so ViewFrame_VisibleChanged
        /// and this method never both start one. Reading becomes true even when no cycle was
        /// started.
        /// </summary>
        protected virtual void ReadVariables()
        {
            List<IPropertyAdapter> readVariables = new List<IPropertyAdapter>();
            if (PropertyBindingsMDD != null)
            {
                foreach (PropertyBindingMDD propertyBindingMDD in PropertyBindingsMDD)
                {
                    if (propertyBindingMDD.CyclicRead)
                    {
                        readVariables.Add(propertyBindingMDD.PropAdapt);
                    }
                }
            }
            if (this.ConfigObject.CoreObject.IsTypeOf(typeof(MainNonProgrammableOnlineTargetData)) &&
                readVariables.Count > 0 && this.Reading == false) // call only if not yet done by ViewFrame_VisibleChanged
            {
                this.SymbolReader.ReadCyclic(readVariables, DriveLogic.CyclicCallTime);
            }
            this.Reading = true;
        }

        /// <summary>
        /// Adapts the controls
        /// </summary>
        protected virtual void AdaptVertical()
        {
            // Pushes later bindings down by the running total of AdditionalOffset while they share
            // the same parent. Example with one parent and offsets 10, 0, 5: binding 1 moves 10,
            // binding 2 moves 10, then the last binding moves its own 5 minus 4, so 1. A change of
            // parent resets the total and skips moving that next binding.
            this.SuspendLayout();
            if (PropertyBindingsMDD != null)
            {
                Int32 offset = 0;
                for (Int32 i = 0; i < PropertyBindingsMDD.Length; i++)
                {
                    Control myParent = PropertyBindingsMDD[i].EditControl.Parent;
                    offset += PropertyBindingsMDD[i].AdditionalOffset;
                    if (offset > 0)
                    {
                        if (i + 1 < this.PropertyBindingsMDD.Length)
                        {
                            if (PropertyBindingsMDD[i + 1].EditControl.Parent != myParent)
                            {
                                offset = 0;
                                continue;
                            }
                            PropertyBindingsMDD[i + 1].MoveDown(offset);
                        }
                    }
                }
                // The last binding gets its own AdditionalOffset less 4 pixels, or no move when
                // that offset is 0.
                offset = PropertyBindingsMDD[PropertyBindingsMDD.Length - 1].AdditionalOffset;
                PropertyBindingsMDD[PropertyBindingsMDD.Length - 1].MoveDown(offset == 0 ? 0 : offset - 4);
                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Subscribed to Drives.DriveSetupChanged in baseInitialize and removed in Dispose; the
        /// base body only reads IsDisposed and changes nothing.
        /// </summary>
        protected virtual void DriveSetupChanged(Object sender, EventArgs e)
        {
            Boolean canceled = base.IsDisposed;
        }

        /// <summary>
        /// Ignored once the control is disposed. Online, cyclic reads start through ReadVariables;
        /// offline, the symbols reread their parameters. Then each binding updates its state, and
        /// the on/off buttons are shown only when online outside the LifeList scope. Any exception
        /// stops the observer and detaches it from the symbols, so later state events and the
        /// StateObserver property are gone.
        /// </summary>
        protected virtual void StateChanged(Object sender, StateEventArg e)
        {
            try
            {
                Boolean canceled = base.IsDisposed;
                if (!canceled)
                {
                    if (IsOnline)
                    {
                        ReadVariables();
                    }
                    else if (m_Symbols != null)
                    {
                        m_Symbols.ReadParameters();
                    }

                    if (PropertyBindingsMDD != null)
                    {
                        foreach (PropertyBindingMDD propertyBindingMDD in PropertyBindingsMDD)
                        {
                            propertyBindingMDD.setState();
                            propertyBindingMDD.stateChanged();
                        }
                    }

                    ShowHideOnOffIconicButtons(IsOnline && m_WorkingContext.Scope != "LifeList");
                }
            }
            catch
            {
                // Cancel has to come first: once Symbols.StateObserver is set to null, the
                // StateObserver property returns null.
                this.StateObserver.Cancel();
                this.Symbols.StateObserver = null;
            }
        }

        /// <summary>
        /// Event handler that adapt the control(s) horizontal.
        /// </summary>
        protected void UserControl_SizeChanged(Object sender, EventArgs e)
        {
            // Passes the new client width to each binding through AdaptEditControlWith.
            AdaptEditControlWith(this.ClientSize.Width);
        }

        /// <summary>
        /// The sender is the control that got the handler, which is removed first so it fires only
        /// once per attach. The walk then goes up from there; if a view is still missing, the
        /// handler is attached to the topmost control now reached, which can differ from the
        /// sender.
        /// </summary>
        protected void UserControl_ParentChanged(object sender, EventArgs e)
        {
            // get viewframe from parent
            Control c = (Control)sender;
            c.ParentChanged -= UserControl_ParentChanged;
            while (c.Parent != null)
            {
                if (c.Parent is IView) break;
                c = c.Parent;
            }

            if (c.Parent != null && c.Parent is IView)
            {
                IView view = c.Parent as IView;
                if (view != null && view.ViewFrame != null)
                {
                    SetEditorViewFrame(view.ViewFrame);
                }
            }
            else
            {
                c.ParentChanged += UserControl_ParentChanged;
            }

        }


        /// <summary>
        /// Attached to every registered frame. It acts only for LifeList frames, only when the
        /// command interface's OnlineNotificationState is false and the observer has online access;
        /// it then ends the observer's read cycle and all cyclic reads and writes of the symbols.
        /// </summary>
        protected virtual void ViewFrame_Closed(object sender, EventArgs e)
        {
            if ((sender as IViewFrame).WorkingContext.Scope.Equals("LifeList"))
            {
                if (!this.CommandInterface.OnlineNotificationState )
                {
                    if (StateObserver.OnlineAccess != null)
                    {
                        StateObserver.EndReadCycle();
                        this.SymbolReader.EndAllReadCyclic();
                        this.SymbolWriter.EndAllWriteCyclic();
                    }
                }
            }
        }


        /// <summary>
        /// Every frame visibility change refreshes the frame's toolbar. While online with bindings,
        /// showing the frame starts a cyclic read with a fixed 500 cycle value if none is running;
        /// hiding it ends the reads of the cyclic adapters and clears Reading, so the next show
        /// starts them again.
        /// </summary>
        private void ViewFrame_VisibleChanged(object sender, EventArgs e)
        {
            IViewFrame editorFrame = sender as IViewFrame;
            if(editorFrame != null)
            {
                ViewBlock block = new ViewBlock(editorFrame);
                block.UpdateToolbar();
            }
            
            if (editorFrame != null && PropertyBindingsMDD != null)
            {
                if (IsOnline)
                {
                    List<IPropertyAdapter> readVariables = new List<IPropertyAdapter>();
                    if (PropertyBindingsMDD != null)
                    {
                        foreach (PropertyBindingMDD propertyBindingMDD in PropertyBindingsMDD)
                        {
                            if (propertyBindingMDD.CyclicRead)
                            {
                                readVariables.Add(propertyBindingMDD.PropAdapt);
                            }
                        }
                    }
                    if (editorFrame.Visible)
                    {
                        if (!this.Reading &&
                            this.ConfigObject.CoreObject.IsTypeOf(typeof(MainNonProgrammableOnlineTargetData)) &&
                            readVariables.Count > 0)
                        {
                            this.SymbolReader.ReadCyclic(readVariables, 500);
                            this.Reading = true;
                        }
                    }
                    else
                    {
                        // Reading is cleared even when there were no adapters to stop, which keeps
                        // the flag in line with the hidden frame.
                        if (this.Reading)
                        {
                            if (readVariables.Count > 0)
                            {
                                this.SymbolReader.EndReadCyclic(readVariables);
                            }
                            this.Reading = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adapts the edit control width
        /// </summary>
        /// <param name="width">Control width in pixel</param>
        protected virtual void AdaptEditControlWith(Int32 width)
        {
            // ResumeLayout(true) makes the new widths lay out at once; nothing changes while no
            // bindings are assigned.
            this.SuspendLayout();
            if (PropertyBindingsMDD != null)
            {
                for (int i = 0; i < PropertyBindingsMDD.Length; i++)
                    PropertyBindingsMDD[i].AdaptHorizontal(width);

                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// The command id is "BasicsBrowsing.PnvStarterObject" plus an editor suffix. Example: the
        /// parameterization editor gives "BasicsBrowsing.PnvStarterObjectParameterizationEditor"
        /// with SectionName and DetailInfo set to itemName; the diagnostic editor adds the
        /// "DiagnosticsEditor" suffix and DoeStartCategory; an unknown editor keeps the bare id
        /// with only SectionName.
        /// </summary>
        protected void NavigateToEditorItem(string editorName, string itemName)
        {
            NameObjectCollection commandArguments = new NameObjectCollection();
            commandArguments["SectionName"] = itemName;
            string commandId = "BasicsBrowsing.PnvStarterObject";
            if (editorName.Equals(ParameterEditorName))
            {
                commandArguments["DetailInfo"] = itemName;
                commandId += editorName;
            }
            else if (editorName.Equals(CommissioningEditorName))
            {
                commandId += editorName;
            }
            else if (editorName.Equals(DiagnosticEditorName))
            {
                commandArguments["DoeStartCategory"] = itemName;
                commandId += "DiagnosticsEditor";
            }
            StandardLocationNavigatorData data = new StandardLocationNavigatorData();
            data.CommandId = commandId;
            // Navigates on the offline twin's core object when RightConfigObject resolves, and
            // otherwise on the panel's own config object.
            data.CommandObjects = new ArrayList() { RightConfigObject != null ? RightConfigObject.CoreObject : ConfigObject.CoreObject };
            data.CommandArguments = commandArguments;
            StandardLocationNavigator navigator = StandardLocationNavigator.Create(data);
            navigator.Goto(WorkingContextBase, null);
        }

        /// <summary>
        /// set the BackColor property of the sent object
        /// </summary>
        /// <param name="error"> a bool value indicating if there is an error or not </param>
        /// <returns>the color of the BackColor</returns>
        protected System.Drawing.Color GetEnabledControlBackColor(bool error)
        {
            {
                // The error colour takes priority over the online colour; only an offline control
                // without errors gets the plain white background.
                if (error)
                {
                    return ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
                }
                else if (IsOnline)
                {
                    return ThemeManager.Instance.GetTheme().Color.GridCellOnline;
                }
                else
                {
                    return ThemeManager.Instance.GetTheme().Color.White;
                }
            }
        }

        /// <summary>
        /// Chooses the online read-only grid colour while the drive is online and the offline
        /// read-only grid colour otherwise.
        /// </summary>
        protected System.Drawing.Color GetDisabledControlBackColor()
        {
            {
                if (IsOnline)
                {
                    return ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly;
                }
                else
                {
                    return ThemeManager.Instance.GetTheme().Color.GridReadonly;
                }
            }
        }

        /// <summary>
        /// Runs when the drive reports that the settings calculation has finished. In LifeList
        /// scope the listed parameters are only reread from the drive. In project scope a modal
        /// dialog is shown and the parameters are reread whatever the result; only on OK is each
        /// value copied to the offline symbol with the same parameter number and index 2, followed
        /// by one commit for all of them.
        /// </summary>
        internal void OnCalcControlSettingsFinished(Object sender, CommandEventArg e)
        {
            try
            {
                List<Symbol> inputSymbols = new List<Symbol>()
                {
                     Symbols.GetSymbol(1371, 2)
                    ,Symbols.GetSymbol(1372, 2)
                    ,Symbols.GetSymbol(1460, 2)
                    ,Symbols.GetSymbol(1462, 2)
                    ,Symbols.GetSymbol(1467, 2)
                    ,Symbols.GetSymbol(1416, 2)
                    ,Symbols.GetSymbol(1441, 2)
                    ,Symbols.GetSymbol(1715, 2)
                    ,Symbols.GetSymbol(1717, 2)
                    ,Symbols.GetSymbol(1720, 2)
                    ,Symbols.GetSymbol(1735, 2)
                    ,Symbols.GetSymbol(1736, 2)
                    ,Symbols.GetSymbol(1737, 2)
                    ,Symbols.GetSymbol(1726, 2)
                    ,Symbols.GetSymbol(1395, 2)
                    ,Symbols.GetSymbol(1398, 2)
                    ,Symbols.GetSymbol(1375, 2)
                    ,Symbols.GetSymbol(1376, 2)
                    ,Symbols.GetSymbol(1377, 2)
                    ,Symbols.GetSymbol(1380, 2)
                    ,Symbols.GetSymbol(1391, 2)
                    ,Symbols.GetSymbol(1390, 2)
                    ,Symbols.GetSymbol(352, 2)
                    ,Symbols.GetSymbol(353, 2)
                    ,Symbols.GetSymbol(1371, 2)
                    ,Symbols.GetSymbol(1372, 2)
                };

                if (IsWorkingContextLifeList)
                {
                    // Read the current settings from online. This is important when consistency check has changed the settings 
                    SymbolReader.ReadSync(inputSymbols);
                }
                else
                {
                    using (Dialog_RegConfig dlg = new Dialog_RegConfig(this))
                    {
                        dlg.ShowDialog(this.TopLevelControl);

                        SymbolReader.ReadSync(inputSymbols);


                        // Update the symbols only if OK was pressed 
                        if (dlg.DialogResult == DialogResult.OK)
                        {
                            foreach (Symbol sym in inputSymbols)
                            {
                                // Copy the changed Online parameter to OFFLINE
                                OfflineSymbols.GetSymbol(sym.ParameterNumber, 2).CurrentValue = sym.CurrentValue;
                            }
                            OfflineSymbols.Commit();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Swallow. GUI Settings remain unchanged and we give up.
            }
        }

        /// <summary>
        /// Finds a binding by its edit control using Equals; returns the first match, or null when
        /// no bindings are set, the control is null or none matches.
        /// </summary>
        public PropertyBindingMDD GetPropertyBindingMDDForEdititControl(Control editControl)
        // simple function to obtain PropertyBindingMDD instance from Edit control
        {
            PropertyBindingMDD propMdd = null;
            if (this.PropertyBindingsMDD != null && editControl != null)
            {
                foreach (PropertyBindingMDD propertyBindingMDD in this.PropertyBindingsMDD)
                {
                    if (propertyBindingMDD.EditControl.Equals(editControl))
                    {
                        propMdd = propertyBindingMDD;
                        break;
                    }
                }
            }
            return propMdd;
        }

        #region STATIC METHODS

        /// <summary>
        /// Helper for alignment
        /// </summary>
        /// <param name="control"></param>
        /// <param name="anchor"></param>
        /// <param name="alignment"></param>
        /// <param name="gap"></param>
        public static void AnchorControl(Control control, Control anchor, ContentAlignment alignment, int gap = 2)
        {
            // Places control next to anchor, spaced by gap. Example: anchor at (100,50) sized
            // 80x20, control 40x10, gap 2: BottomCenter gives x = 100+40-20 = 120, y = 50+20+2 =
            // 72, and MiddleLeft gives x = 100-40-2 = 58, y = 50+(20-10)/2 = 55. Halves use
            // integer division, and negative results are clamped to 0 so the control stays inside
            // its parent's origin.
            int x = 0; //start
            int y = 0;
            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    x = anchor.Location.X + anchor.Width / 2 - control.Width / 2;
                    y = anchor.Location.Y + anchor.Height + gap;
                    break;
                case ContentAlignment.BottomLeft:
                    x = anchor.Location.X;
                    y = anchor.Location.Y + anchor.Height + gap;
                    break;
                case ContentAlignment.BottomRight:
                    x = anchor.Location.X + anchor.Width - control.Width;
                    y = anchor.Location.Y + anchor.Height + gap;
                    break;
                case ContentAlignment.MiddleCenter:
                    x = anchor.Location.X + anchor.Width / 2 - control.Width / 2;
                    y = anchor.Location.Y + (anchor.Height - control.Height) / 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    x = anchor.Location.X - control.Width - gap;
                    y = anchor.Location.Y + (anchor.Height - control.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    x = anchor.Location.X + anchor.Width + gap;
                    y = anchor.Location.Y + (anchor.Height - control.Height) / 2;
                    break;
                case ContentAlignment.TopCenter:
                    x = anchor.Location.X + anchor.Width / 2 - control.Width / 2;
                    y = anchor.Location.Y - control.Height - gap;
                    break;
                case ContentAlignment.TopLeft:
                    x = anchor.Location.X;
                    y = anchor.Location.Y - control.Height - gap;
                    break;
                case ContentAlignment.TopRight:
                    x = anchor.Location.X + anchor.Width - control.Width;
                    y = anchor.Location.Y - control.Height - gap;
                    break;
            }
            x = x < 0 ? 0 : x;
            y = y < 0 ? 0 : y;

            control.Location = new Point(x, y);
        }

        /// <summary>
        /// Mirrors the text alignment so the text faces the anchor: a label placed MiddleLeft of
        /// its anchor is right-aligned, and one placed below it is top-aligned. AutoSize is
        /// switched off before the size is set, so the fixed size, 150x16 by default, is kept.
        /// </summary>
        public static void InitializeAnchorLabel(Label label, Control anchor, ContentAlignment alignment, int with = 150, int height = 16, int gap = 2)
        {
            ContentAlignment alignmentText = alignment;
            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    alignmentText = ContentAlignment.TopCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    alignmentText = ContentAlignment.TopLeft;
                    break;
                case ContentAlignment.BottomRight:
                    alignmentText = ContentAlignment.TopRight;
                    break;
                case ContentAlignment.MiddleCenter:
                    alignmentText = ContentAlignment.MiddleCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    alignmentText = ContentAlignment.MiddleRight;
                    break;
                case ContentAlignment.MiddleRight:
                    alignmentText = ContentAlignment.MiddleLeft;
                    break;
                case ContentAlignment.TopCenter:
                    alignmentText = ContentAlignment.BottomCenter;
                    break;
                case ContentAlignment.TopLeft:
                    alignmentText = ContentAlignment.BottomLeft;
                    break;
                case ContentAlignment.TopRight:
                    alignmentText = ContentAlignment.BottomRight;
                    break;
            }
            label.AutoSize = false;
            label.Size = new Size(with, height);
            AnchorControl(label, anchor, alignment, gap);
            label.LabelLines = LabelLine.Single;
            label.SchemaType = SchemaType.Normal;
            label.Style = LabelStyle.Normal;
            label.TextAlign = alignmentText;
            label.TabIndex = 0;
        }

        /// <summary>
        /// Same placement and mirrored text alignment as InitializeAnchorLabel, for a link label,
        /// without the line, schema type and style settings specific to labels.
        /// </summary>
        public static void InitializeAnchorLinkLabel(LinkLabel label, Control anchor, ContentAlignment alignment, int with = 150, int height = 16, int gap = 2)
        {
            ContentAlignment alignmentText = alignment;
            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    alignmentText = ContentAlignment.TopCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    alignmentText = ContentAlignment.TopLeft;
                    break;
                case ContentAlignment.BottomRight:
                    alignmentText = ContentAlignment.TopRight;
                    break;
                case ContentAlignment.MiddleCenter:
                    alignmentText = ContentAlignment.MiddleCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    alignmentText = ContentAlignment.MiddleRight;
                    break;
                case ContentAlignment.MiddleRight:
                    alignmentText = ContentAlignment.MiddleLeft;
                    break;
                case ContentAlignment.TopCenter:
                    alignmentText = ContentAlignment.BottomCenter;
                    break;
                case ContentAlignment.TopLeft:
                    alignmentText = ContentAlignment.BottomLeft;
                    break;
                case ContentAlignment.TopRight:
                    alignmentText = ContentAlignment.BottomRight;
                    break;
            }
            label.AutoSize = false;
            label.Size = new Size(with, height);
            AnchorControl(label, anchor, alignment, gap);
            label.Style = LabelStyle.Normal;
            label.TextAlign = alignmentText;
            label.TabIndex = 0;
        }

        /// <summary>
        /// Sets a read-only drop-down list with an auto-width list, at most 12 visible items, and
        /// no prompt, unit or multi-language text.
        /// </summary>
        public static void InitializeComboBox(ComboBox comboBox, int x, int y, int width = 120, int height = 18)
        {
            comboBox.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.Auto;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.DisplayContextMenu = true;
            comboBox.FormattingEnabled = true;
            comboBox.ImageList = null;
            comboBox.ItemHeight = 9;
            comboBox.Location = new Point(x, y);
            comboBox.MaxDropDownItems = 12;
            comboBox.MouseHover = false;
            comboBox.MultiLanguageText = null;
            comboBox.PromptText = null;
            comboBox.ShowPromptText = false;
            comboBox.ShowUnitText = false;
            comboBox.Size = new Size(width, height);
            comboBox.UnitText = null;
        }

        public static void InitializeTextBox(TextBox textBox, int x, int y, int width = 120, int height = 18)
        {
            textBox.Location = new Point(x, y);
            textBox.ShouldValidateValue = true; // Offline TextBox not showing text/values because of not validated value!
            textBox.Size = new Size(width, height);
            textBox.TabStop = true;
        }

        /// <summary>
        /// Only sets position, size (18x18 by default) and tab stop.
        /// </summary>
        public static void InitializeCheckBox(CheckBox checkBox, int x, int y, int width = 18, int height = 18)
        {
            checkBox.Location = new Point(x, y);
            checkBox.Size = new Size(width, height);
            checkBox.TabStop = true;
        }

        /// <summary>
        /// Sizes the text box first and then anchors it, since AnchorControl needs the final width
        /// and height. Note that gap comes before height in this parameter list.
        /// </summary>
        public static void InitializeAnchorTextBox(TextBox textBox, Control anchor, ContentAlignment alignment, int width = 120, int gap = 2, int height = 18)
        {
            InitializeTextBox(textBox, 0, 0, width, height);
            AnchorControl(textBox, anchor, alignment, gap);
        }

        /// <summary>
        /// Creates a black bordered square, 11 pixels by default, and places it relative to the
        /// anchor with AnchorControl.
        /// </summary>
        public static Control CreateAnchorPoint(Control anchor, ContentAlignment alignment, int gap = 2, int size = 11)
        {
            Control control = CreatePoint(0, 0, size);
            AnchorControl(control, anchor, alignment, gap);
            return control;
        }

        /// <summary>
        /// AutoSize is set to true after the size, so the label then sizes itself to its text and
        /// the given size is only a starting value.
        /// </summary>
        public static void InitializeLabel(Label label, int x, int y, int width = 120, int height = 18, bool Transparent = true)
        {
            label.Location = new Point(x, y);
            label.Size = new Size(width, height);
            label.TabStop = false;
            label.AutoSize = true;
            if (Transparent)
                label.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Uses the same bitmap for the normal, pressed and hover icons, so the button looks the
        /// same in all three states.
        /// </summary>
        public static void InitializeIconicButton(IconicButton iconicButton, int x, int y, Bitmap image, int width = 110, int height = 23)
        {
            iconicButton.IconNormal = image;
            iconicButton.IconDown = image;
            iconicButton.IconOver = image;
            iconicButton.ShowIcon = ShowIcon.Bitmap;
            iconicButton.Location = new Point(x, y);
            iconicButton.Size = new Size(width, height);
            iconicButton.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// The icon is set only when an image is given; without one the button shows text only,
        /// with the image-before-text relation still set.
        /// </summary>
        public static void InitializeButton(Button button, int x, int y, Bitmap image, int width = 100, int height = 24)
        {
            if (image != null)
            {
                button.IconDisabled = image;
                button.IconNormal = image;
                button.ShowIcon = ShowIcon.Bitmap;
            }
            button.Location = new Point(x, y);
            button.Size = new Size(width, height);
            button.UseVisualStyleBackColor = false;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
        }


        /// <summary>
        /// Integer halves truncate: a control at Left 10 and Width 25 has its centre x at 10 + 12 =
        /// 22.
        /// </summary>
        public static Point CenterOf(Control c)
        {
            int xCenter = c.Left + c.Width / 2;
            int yCenter = c.Top + c.Height / 2;
            return new Point(xCenter, yCenter);
        }

        /// <summary>
        /// Returns an L-shaped connector made of a vertical line at c1's centre x and a horizontal
        /// line at c2's centre y, plus an optional 8x8 start square on c1's centre and a 6x6 end
        /// square on c2's centre. The caller has to add the returned controls to a container.
        /// </summary>
        public static List<Control> CreateConnectionLine(Control c1, Control c2, bool start = false, bool end = false)
        {
            List<Control> connection = new List<Control>();
            connection.Add(CreateLine_h(c1, c2));
            connection.Add(CreateLine_v(c1, c2));
            if (start)
            {
                Label label = new Label();
                label.BorderStyle = BorderStyle.FixedSingle;
                label.Size = new Size(8, 8);
                label.BackColor = Color.Black;

                label.Top = CenterOf(c1).Y - label.Height / 2;
                label.Left = CenterOf(c1).X - label.Width / 2;
                connection.Add(label);
                label.BringToFront();
            }
            if (end)
            {
                Label label = new Label();
                label.BorderStyle = BorderStyle.FixedSingle;
                label.Size = new Size(6, 6);
                label.BackColor = Color.Black;

                label.Top = CenterOf(c2).Y - label.Height / 2;
                label.Left = CenterOf(c2).X - label.Width / 2;
                connection.Add(label);
                label.BringToFront();
            }
            return connection;
        }
        public static Control CreateLine_v(Control c1, Control c2)
        {

            Label label = new Label();
            // The height is the distance between the two centre y values, and the line starts at
            // the higher centre. Example: centres at y 40 and 100 give a 1x60 line with Top 40.
            int height = Math.Abs(c1.Top + c1.Height / 2 - (c2.Top + c2.Height / 2));
            label.Size = new Size(1, height);
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Left = CenterOf(c1).X;
            if (CenterOf(c1).Y < CenterOf(c2).Y)
                label.Top = CenterOf(c1).Y;
            else
                label.Top = CenterOf(c2).Y;
            return label;
        }

        /// <summary>
        /// Draws 5-pixel dashes every 10 pixels, starting at the higher centre, while offset + 5 is
        /// below the height. Example: height 25 gives dashes at offsets 0 and 10, height 30 adds a
        /// third at 20. Both branches use c1's centre x.
        /// </summary>
        public static List<Control> CreateDashedLine_v(Control c1, Control c2)
        {
            List<Control> list = new List<Control>();
            int height = Math.Abs(c1.Top + c1.Height / 2 - (c2.Top + c2.Height / 2));
            if (CenterOf(c1).Y < CenterOf(c2).Y)
            {
                int top = CenterOf(c1).Y;
                for (int offset = 0; offset + 5 < height; offset = offset + 10)
                {
                    Label label = new Label();
                    label.BorderStyle = BorderStyle.FixedSingle;
                    label.Top = top;
                    label.Size = new Size(1, 5);
                    label.Left = CenterOf(c1).X;

                    list.Add(label);
                    top = top + 10;
                }
            }
            else
            {
                int top = CenterOf(c2).Y;
                for (int offset = 0; offset + 5 < height; offset = offset + 10)
                {
                    Label label = new Label();
                    label.BorderStyle = BorderStyle.FixedSingle;
                    label.Top = top;
                    label.Size = new Size(1, 5);
                    label.Left = CenterOf(c1).X;

                    list.Add(label);
                    top = top + 10;
                }
            }
            return list;
        }

        public static Control CreateLine_h(Control c1, Control c2)
        {

            Label label = new Label();
            // The width is the distance between the centre x values; the line runs along c2's
            // centre y from the centre further left, which is where CreateConnectionLine needs it
            // to meet the vertical line.
            int width = Math.Abs(c1.Left + c1.Width / 2 - (c2.Left + c2.Width / 2));
            label.Size = new Size(width, 1);
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Top = CenterOf(c2).Y;

            if (CenterOf(c1).X < CenterOf(c2).X)
                label.Left = CenterOf(c1).X;
            else
                label.Left = CenterOf(c2).X;
            return label;
        }

        /// <summary>
        /// Black, bordered square at (x, y), 10 pixels by default.
        /// </summary>
        public static Control CreatePoint(int x, int y, int size = 10)
        {
            Label point = new Label()
            {
                BorderStyle = BorderStyle.FixedSingle,
                Size = new Size(size, size),
                BackColor = Color.Black,
                Location = new Point(x, y)
            };
            return point;
        }

        /// <summary>
        /// A square without a border, filled with the given colour, which is set as both fore and
        /// back colour.
        /// </summary>
        public static Control CreatePoint(int x, int y, Color color, int size = 10)
        {
            Label point = new Label()
            {
                Size = new Size(size, size),
                ForeColor = color,
                BackColor = color,
                Location = new Point(x, y)
            };
            return point;
        }

        /// <summary>
        /// Static form of the background colour choice: read-only controls get the read-only grid
        /// colours and editable ones the online cell colour or white; the error colour is not
        /// handled here.
        /// </summary>
        public static Color GetControlOnlineColor(bool isOnline, bool isReadonly)
        {
            Color color;
            if (isReadonly)
            {
                color = isOnline ?
                    ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly :
                    ThemeManager.Instance.GetTheme().Color.GridReadonly;
            }
            else
            {
                color = isOnline ?
                    ThemeManager.Instance.GetTheme().Color.GridCellOnline :
                    ThemeManager.Instance.GetTheme().Color.White;
            }
            return color;
        }
        #endregion

        /// <summary>
        /// Runs first in both constructors: fills the parent, turns off automatic scaling and sets
        /// a 398x101 starting size before any derived layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Dock = DockStyle.Fill;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "UserControlBase";
            this.Size = new Size(398, 101);
            this.ResumeLayout(false);
        }
    }
}
