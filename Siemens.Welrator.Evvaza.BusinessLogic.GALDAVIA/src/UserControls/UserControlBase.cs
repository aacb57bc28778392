/*
 * Base class for drive property-view user controls. baseInitialize pulls the config object,
 * working context and property container out of the parameter collection. It binds the shared
 * symbol set to two property adapters and hooks view-frame closing and drive-state events.
 * Services such as the online service, icon service, thread synchronizer, command processor and
 * PVC host are loaded lazily through the working context's DlcManager and cached in fields.
 * Subclasses fill PropertyBindings, which StateChanged refreshes online or offline, and which
 * Dispose unwinds again together with the registered handlers.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OnlineHelp;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Dpi;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Resources;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
    using Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost;
    using Siemens.Welrator.HwConfiguration.Model;
    using global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
    using global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;
    using global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online;
    using global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
    using global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
    using global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;



    /// <summary>
    /// Derived controls must supply HelpId and call baseInitialize before touching Symbols,
    /// ConfigObject or WorkingContext, because those fields stay null until it runs.
    /// </summary>
    internal abstract class UserControlBase : global::Siemens.Automation.UI.Controls.UserControl
    {

        #region Members

        /// <summary>
        /// Set only by the constructor that takes a factory; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private IUserControlFactory m_Factory;
        private IConfigBase m_ConfigObject;
        /// <summary>
        /// Resolved lazily by CheckConfigBase from the offline counterpart of m_ConfigObject, and
        /// reset to null by baseInitialize.
        /// </summary>
        private IConfigBase m_RightConfigObject;

        internal IWorkingContext m_WorkingContext;

        /// <summary>
        /// Filled by the subclass through PropertyBindings; loops over it check for null first,
        /// since it may be unset or cleared by Dispose.
        /// </summary>
        private PropertyBinding[] m_PropertyBindings;

        /// <summary>
        /// Set by ReadVariables after its first run so that cyclic reading is started only once;
        /// Dispose sets it back to false.
        /// </summary>
        protected bool Reading;

        private string m_acxPath;

        private int m_DriveTypeId;

        private int m_tabIndex;

        private uint m_PowerModuleTypeId;

        private ISymbols m_Symbols;

        private ISymbols m_OfflineSymbols;

        protected IPropertyContainer m_propertyContainer;

        private int m_ProposedHeight;

        private ITipInfoProvider m_TipInfoProvider;

        /// <summary>
        /// Created on the first read of MastercontrolController and initialized with the symbol
        /// set's controller.
        /// </summary>
        private CanCloseCheck m_CanCloseCheck;

        /// <summary>
        /// Copied from the core persistence service during baseInitialize; it stays false when that
        /// service cannot be obtained.
        /// </summary>
        private bool m_CorePersistanceIsReadOnly;

        private IDictionary<string, Icon> m_StatusIconCache;

        private IOnlineService m_onlineService;

        private IIconService m_iconService;

        private IPropertyViewControlWrapper m_PropertyViewControlWrapper;

        private IEditorFrame m_EditorFrame;

        private ICommandProcessor m_GlobalCommandProcessor;

        private IPVCHost m_PvcHost;

        private ISynchronizeInvoke m_Synchronizer;

        /// <summary>
        /// Text for undo action from members
        /// </summary>
        private string m_Text_UndoTextBox;
        private string m_Text_UndoCheckBoxOn;
        private string m_Text_UndoCheckBoxOff;
        private string m_Text_UndoComboBox;
        private string m_DeviceName;

        private IViewFrame m_ViewFrame;

        /// <summary>
        /// Records that ViewFrame_Closing was also attached to the frame five ParentFrame levels
        /// up, so Dispose detaches it there only when it was really attached.
        /// </summary>
        private bool m_OuterFrameClosingHooked;

        #endregion


        #region Properties

        /// <summary>
        /// Used with HelpFileName when help is requested without modifier keys.
        /// </summary>
        internal abstract int HelpId
        {
            get;
        }

        internal IConfigBase ConfigObject
        {
            get
            {
                return m_ConfigObject;
            }
        }

        internal bool CorePersistanceIsReadOnly
        {
            get
            {
                return m_CorePersistanceIsReadOnly;
            }
        }

        /// <summary>
        /// Loaded on first read and cached; baseInitialize reads it once so that the load happens
        /// during setup.
        /// </summary>
        internal ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                if (m_Synchronizer == null)
                {
                    m_Synchronizer = (ISynchronizeInvoke)WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);
                }
                return m_Synchronizer;
            }
        }

        internal string HelpFileName
        {
            get { return "HSP185V14overview"; }
        }

        internal ICommandProcessor GlobalCommandProcessor
        {
            get
            {
                if (m_GlobalCommandProcessor == null)
                {
                    m_GlobalCommandProcessor = (ICommandProcessor)m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
                }
                return m_GlobalCommandProcessor;
            }
        }

        /// <summary>
        /// Only the Online bit of the drive state flags is tested; any other bits set alongside it
        /// do not change the result.
        /// </summary>
        internal bool IsOnline
        {
            get { return ((StateObserver.DriveState & DriveState.Online) == DriveState.Online); }
        }

        protected IIconService IconService
        {
            get
            {
                if (m_iconService == null)
                {
                    m_iconService = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.IconService") as IIconService;
                }
                return m_iconService;
            }
        }

        internal IPropertyViewControlWrapper PropertyViewControlWrapper
        {
            get
            {
                return m_PropertyViewControlWrapper;
            }
        }

        internal StateObserver StateObserver
        {
            get { return Symbols.StateObserver; }
        }

        /// <summary>
        /// The first read also loads CanCloseCheck and initializes it with the controller. The
        /// value returned on every read comes from Symbols, so this getter needs baseInitialize to
        /// have run.
        /// </summary>
        internal MastercontrolController MastercontrolController
        {
            get
            {
                if (m_CanCloseCheck == null)
                {
                    m_CanCloseCheck = WorkingContext.DlcManager.Load("Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.CanCloseCheck") as CanCloseCheck;
                    m_CanCloseCheck.init(Symbols.MastercontrolController);
                }
                return Symbols.MastercontrolController;
            }
        }

        internal bool MultipeCompare { get { return false; } }

        /// <summary>
        /// Filled once from the symbol description provider's StatusIconCache and reused
        /// afterwards.
        /// </summary>
        internal IDictionary<string, Icon> StatusIconCache
        {
            get
            {
                if (m_StatusIconCache == null)
                {
                    ISymbolDescriptions symbolDesc = WorkingContext.DlcManager.Load("Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescriptionProvider") as ISymbolDescriptions;
                    m_StatusIconCache = symbolDesc.StatusIconCache;
                }
                return m_StatusIconCache;
            }
        }

        internal IOnlineService OnlineService
        {
            get
            {
                if (m_onlineService == null)
                {
                    m_onlineService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineService") as IOnlineService;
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
                    m_PvcHost = WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost") as IPVCHost;
                }
                return m_PvcHost;
            }
        }

        /// <summary>
        /// Queries the active editor service on every read, but caches the active editor only the
        /// first time it matches. A match needs the commissioning editor id with an instance name
        /// containing the config object's core id, or an instance name containing the right config
        /// object's core id. Returns null until such a match has been seen. Once a frame is cached,
        /// it is returned without checking again.
        /// </summary>
        protected IEditorFrame EditorFrame
        {
            get
            {
                IActiveEditorService activeEditorService = WorkingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ActiveEditorService") as IActiveEditorService;
                if (activeEditorService != null)
                {
                    if (activeEditorService.ActiveEditor != null)
                    {
                        if (m_EditorFrame == null)
                        {
                            if ((activeEditorService.ActiveEditor.Id == "Siemens.Welrator.HwConfiguration.EditorSupport.Commissioning") && (activeEditorService.ActiveEditor.InstanceName.Contains(this.ConfigObject.ConfigObject.CoreObject.Id.ToString())))
                            {
                                m_EditorFrame = activeEditorService.ActiveEditor;
                            }
                            else if ((this.RightConfigObject != null) && (activeEditorService.ActiveEditor.InstanceName.Contains(this.RightConfigObject.CoreObject.Id.ToString())))
                            {
                                m_EditorFrame = activeEditorService.ActiveEditor;
                            }
                        }
                    }
                }
                return m_EditorFrame;
            }
        }

        /// <summary>
        /// Cached after the first successful lookup. While RightConfigObject is null the field
        /// stays null, and the lookup is retried on the next read.
        /// </summary>
        internal ISymbols OfflineSymbols
        {
            get
            {
                if (m_OfflineSymbols == null)
                {
                    IConfigBase rightConfigObject = RightConfigObject;
                    if (rightConfigObject != null)
                    {
                        m_OfflineSymbols = rightConfigObject.AcfManager.GetAcfByName("AcfCyvetraV90") as ISymbols;
                    }
                }
                return m_OfflineSymbols;
            }
        }
        
        /// <summary>
        /// CheckConfigBase returns true when no counterpart object can be found, and this getter
        /// then yields null.
        /// </summary>
        internal IConfigBase RightConfigObject
        {
            get
            {
                if (CheckConfigBase())
                {
                    return null;
                }
                else
                {
                    return m_RightConfigObject;
                }
            }
        }

        /// <summary>
        /// Returns false when m_RightConfigObject is already set or has just been resolved. Returns
        /// true when the config object is not in online/offline routing mode, or when the online
        /// service finds no offline object. Throws ConfigException when an offline core object
        /// exists but the facade returns no config object for it. m_ConfigObject must be set by
        /// baseInitialize before this runs.
        /// </summary>
        private bool CheckConfigBase()
        {
            if (m_RightConfigObject == null)
            {
                if (m_ConfigObject.OperationalMode.HasFlag(OperationalModes.ConfigRoutingOnlineOffline))
                {
                    // The result is the offline object found for the current core object, despite
                    // the local variable's name.
                    ICoreObject onlineObject = OnlineService.FindOfflineObject(m_ConfigObject.CoreObject);
                    if (onlineObject == null)
                    {
                        return true;
                    }
                    m_RightConfigObject = m_ConfigObject.EvvazaBasicsFacade.GetConfigObject(onlineObject);
                    if (m_RightConfigObject == null)
                    {
                        throw new ConfigException("HwDiag.OnlineObjectService.GetOnlineConfigObjectInternal: Evvaza Basics Facade did not deliver requested online config object for ");
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This and the following accessors are views of the same m_Symbols object cast with "as",
        /// so each is null when the object does not implement that interface.
        /// </summary>
        protected internal ISettingsProvider SettingsProvider
        {
            get
            {
                return m_Symbols as ISettingsProvider;
            }
        }

        protected internal ISymbols Symbols
        {
            get
            {
                return m_Symbols;
            }
        }

        protected internal ISymbolReader SymbolReader
        {
            get
            {
                return m_Symbols as ISymbolReader;
            }
        }

        protected internal ISymbolWriter SymbolWriter
        {
            get
            {
                return m_Symbols as ISymbolWriter;
            }
        }

        protected internal IDriveCommand CommandInterface
        {
            get
            {
                return m_Symbols as IDriveCommand;
            }
        }


        internal IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        internal int TabIndexId
        {
            get
            {
                return m_tabIndex;
            }
            set
            {
                m_tabIndex = value;
            }
        }

        protected string AcxPath
        {
            get
            {
                return m_acxPath;
            }
        }

        protected int DriveTypeId
        {
            get
            {
                return m_DriveTypeId;
            }
        }

        protected uint PowerModuleTypeId
        {
            get
            {
                return m_PowerModuleTypeId;
            }
        }

        protected IUserControlFactory Factory
        {
            get { return m_Factory; }
        }

        protected PropertyBinding[] PropertyBindings
        {
            get { return m_PropertyBindings; }
            set { m_PropertyBindings = value; }
        }

        /// <summary>
        /// Scans the container's property names linearly for an exact, case-sensitive match.
        /// Returns null when no property has that name, which baseInitialize passes straight to the
        /// symbol set.
        /// </summary>
        protected IPropertyAdapter getPropertyAdapter(string Name)
        {
            foreach (String propName in m_propertyContainer.Properties)
            {
                if (propName == Name)
                {
                    return (m_propertyContainer[Name]);
                }
            }
            return null;
        }

        /// <summary>
        /// Computed once and cached while nonzero, as the largest bottom edge of the binding
        /// controls. For a control inside a GroupBox, the group box's Top is added. For example, a
        /// title bottom of 40 inside a group box at Top 100 gives 140.
        /// </summary>
        protected int ProposedHeight
        {
            get
            {
                if (m_ProposedHeight == 0)
                {
                    for (int i = 0; i < PropertyBindings.Length; i++)
                    {
                        int m_OtherOffset = 0;
                        if (PropertyBindings[i].TitleControl != null)
                        {
                            if (PropertyBindings[i].TitleControl.Parent.GetType() == typeof(global::Siemens.Automation.UI.Controls.GroupBox))
                            {

                                m_OtherOffset = PropertyBindings[i].TitleControl.Parent.Bounds.Top;
                            }
                            m_ProposedHeight = Math.Max(m_ProposedHeight, PropertyBindings[i].TitleControl.Bounds.Bottom + m_OtherOffset);
                        }

                        if (PropertyBindings[i].EditControl != null)
                        {
                            if (PropertyBindings[i].EditControl.Parent.GetType() == typeof(global::Siemens.Automation.UI.Controls.GroupBox))
                            {

                                m_OtherOffset = PropertyBindings[i].TitleControl.Parent.Bounds.Top;
                            }
                            m_ProposedHeight = Math.Max(m_ProposedHeight, PropertyBindings[i].TitleControl.Bounds.Bottom + m_OtherOffset);
                        }
                    }
                }
                // The 5-pixel margin is added to the returned value only, so every read gives the
                // same result. For example, 140 is returned as 145 on each read.
                return m_ProposedHeight + 5;  // Just for better grafical view, avoid too small the distance from last control to the top of space in Property View of Tia, which will be changed with the variable control selection.
            }
        }

        /// <summary>
        /// Dereferences m_Symbols directly, so it throws before baseInitialize has run.
        /// </summary>
        internal ISymbolValueHandler SymbolValueHandler
        {
            get
            {
                return m_Symbols.SymbolValueHandler;
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Disposed in Dispose when set; InitializeComponent does not assign it.
        /// </summary>
        protected global::System.ComponentModel.IContainer components = null;
        /// <summary>
        /// standard constructor (will be used with property page)
        /// </summary>
        /// <param name="factory">UserControl factory, which doesn't know anything about the user control</param>
        protected UserControlBase(IUserControlFactory factory)
        {
            m_Factory = factory;
            InitializeComponent();
            // Only this constructor creates a tip info provider, and Dispose disposes it when
            // present.
            m_TipInfoProvider = TipInfoProviderFactory.Create();
        }

        /// <summary>
        /// standard constructor (will be used fpr view)
        /// </summary>
        protected UserControlBase()
        {
            InitializeComponent();
            m_TipInfoProvider = null;
        }

        /// <summary>
        /// Disables automatic scaling through the DPI helper and sets a fixed design size of 398 by
        /// 101. ResumeLayout(false) restores layout without forcing an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            DpiAwarenessHelper.ApplyAutoScaleMode(this, AutoScaleMode.None);
            Name = "UserControlBase";
            Size = new Size(398, 101);
            ResumeLayout(false);
        }

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A <see cref="T:System.Windows.Forms.Message"></see>, passed by reference, that represents the window message to process.</param>
        /// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys"></see> values that represents the key to process.</param>
        /// <returns>
        /// true if the character was processed by the control; otherwise, false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Catch the 'Enter' key and prevent the 'IsDefault' button from stealing it
            if (Visible && (int)msg.WParam == (int)Keys.Return)
            {
                // Arguments are forward, tab-stop controls only, nested children allowed and wrap
                // around. When no other control can take focus, the active control is focused
                // again, and true is returned so that a default button never receives Enter while
                // the control is visible.
                if (!SelectNextControl(ActiveControl, true /*forward*/, true, true, true))
                {
                    ActiveControl.Focus();
                }
                return true;  // processed
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// After adding or removing the iconic buttons, the edit controls are laid out again for
        /// the current client width.
        /// </summary>
        internal virtual void ShowHideOnOffIconicButtons(bool show)
        {
            if (show)
            {
                AddOnOffIconicButtons();
            }
            else
            {
                RemoveOnOffIconicButtons();
            }
            AdaptEditControlWith(ClientSize.Width);
        }

        internal virtual void RemoveOnOffIconicButtons()
        {
            if (m_PropertyBindings != null)
            {
                foreach (PropertyBinding binding in m_PropertyBindings)
                {
                    binding.RemoveIconicButton();
                }
            }
        }

        internal virtual void AddOnOffIconicButtons()
        {
            if (m_PropertyBindings != null)
            {
                foreach (PropertyBinding binding in m_PropertyBindings)
                {
                    binding.AddOnOffIconicButton();
                }
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the UserControlBase and optionally releases the managed resources.
        /// </summary>
        /// <param name="Disposing">Flag if all resources should be released</param>
        protected override void Dispose(bool Disposing)
        {
            // Buttons and handlers are removed from each binding before cyclic reads are ended.
            // Then both property adapters are detached from the shared symbol set, and the
            // bindings array is cleared.
            if (Disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_PropertyBindings != null)
                {
                    foreach (PropertyBinding binding in m_PropertyBindings)
                    {
                        binding.RemoveIconicButton();
                        binding.RemoveHandlers();
                    }
                    // Collects the cyclic symbols the same way ReadVariables does, so that exactly
                    // those reads are ended.
                    IList<Symbol> cyclicSymbols = new List<Symbol>(PropertyBindings.Length);
                    foreach (PropertyBinding binding in m_PropertyBindings)
                    {
                        if (binding.CyclicRead)
                        {
                            cyclicSymbols.Add(binding.Symbol);
                        }
                    }
                    if (cyclicSymbols.Count > 0)
                        SymbolReader.EndReadCyclic(cyclicSymbols);

                    if (Symbols != null)
                    {
                        Symbols.PropertyAdapter = null;
                        Symbols.MToDoPropertyAdapter = null;
                    }
                    m_PropertyBindings = null;
                }
                Reading = false;

                // Unhooking is guarded by m_ViewFrame, which is set only when a view frame was
                // found during initialization or later in UserControl_ParentChanged.
                if (m_ViewFrame != null)
                {
                    m_ViewFrame.Closing -= new CancelEventHandler(this.ViewFrame_Closing);
                    if (m_OuterFrameClosingHooked)
                    {
                        m_ViewFrame.ParentFrame.ParentFrame.ParentFrame.ParentFrame.ParentFrame.Closing -= new CancelEventHandler(this.ViewFrame_Closing);
                        m_OuterFrameClosingHooked = false;
                    }
                    // Reading MastercontrolController may load and initialize CanCloseCheck as a
                    // side effect.
                    if (MastercontrolController != null)
                    {
                        MastercontrolController.EventHandler -= new EventHandler<EventArgs>(this.MasterControlChanged);
                    }
                    if (StateObserver != null)
                    {
                        StateObserver.StateChangedHandler -= new EventHandler<StateEventArg>(this.StateChanged);
                    }
                }
                if (m_TipInfoProvider != null)
                {
                    ((IDisposable)m_TipInfoProvider).Dispose();
                    m_TipInfoProvider = null;
                }
            }
            base.Dispose(Disposing);
        }
        #endregion

        #region onHelp

        /// <summary>
        /// Help is shown only when no modifier key is pressed; otherwise the request is dropped
        /// without calling the base implementation.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (Control.ModifierKeys == Keys.None)
            {
                showHelp(HelpFileName, HelpId);
            }
        }

        internal void showHelp(string helpFileName, int helpId)
        {
            Utilities.ShowHelp(helpFileName, helpId, m_WorkingContext);
        }
        #endregion

        #region CopyPaste

        /// <summary>
        /// For an online symbol the undo text goes to OfflineSymbols. That set is null when no
        /// offline counterpart exists, and then nothing is written. The text is the device name
        /// followed by a comma and space and the formatted resource string, with title, old value
        /// and new value as arguments 0, 1 and 2, so a device named Drive_1 gives a text starting
        /// with "Drive_1, ".
        /// </summary>
        internal void setUndoTextTextBox(Symbol symbol, string title, string oldvalue, string newvalue)
        {
            ISymbols symbols;
            if (symbol.IsOnline)
            {
                symbols = OfflineSymbols;
            }
            else
            {
                symbols = m_Symbols;
            }

            if (symbols != null)
            {
                string Text = m_DeviceName + ", ";
                Text += string.Format(m_Text_UndoTextBox,
                                      title,
                                      oldvalue,
                                      newvalue);

                symbols.UndoString = Text;
            }
        }

        /// <summary>
        /// Same routing and prefix as the text box variant, using the combo box resource format.
        /// </summary>
        internal void setUndoTextComboBox(Symbol symbol, string title, string oldvalue, string newvalue)
        {
            ISymbols symbols;
            if (symbol.IsOnline)
            {
                symbols = OfflineSymbols;
            }
            else
            {
                symbols = m_Symbols;
            }

            if (symbols != null)
            {
                string Text = m_DeviceName + ", ";
                Text += string.Format(m_Text_UndoComboBox,
                                      title,
                                      oldvalue,
                                      newvalue);

                symbols.UndoString = Text;
            }
        }

        /// <summary>
        /// Only the title is passed to the format, choosing the on or off resource text from
        /// bchecked.
        /// </summary>
        internal void setUndoTextCheckBox(Symbol symbol, string title, bool bchecked)
        {
            ISymbols symbols;
            if (symbol.IsOnline)
            {
                symbols = OfflineSymbols;
            }
            else
            {
                symbols = m_Symbols;
            }

            if (symbols != null)
            {
                string Text = m_DeviceName + ", ";
                if (bchecked)
                {
                    Text += string.Format(m_Text_UndoCheckBoxOn, title);
                }
                else
                {
                    Text += string.Format(m_Text_UndoCheckBoxOff, title);
                }

                symbols.UndoString = Text;
            }
        }
        #endregion

        #region SetUpUserControl
        /// <summary>
        /// Here we get standard members and additional information.
        /// This function will be called from subclass function baseinitialize() with Scope of m_WorkingContext as Parameter.
        /// </summary>
        /// <param name="propertyContainer"> container with pa</param>
        /// <param name="parameters">Info collection of configuration</param>
        protected void baseInitialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Cached services and the right config object are cleared so that a repeated
            // initialization looks them up again for the new config object and working context.
            m_onlineService = null;
            m_PvcHost = null;
            m_EditorFrame = null;

            m_RightConfigObject = null;
            // init tab order if control is used in a tab view (see updateTabViews())
            m_tabIndex = 0;
            // Read with "as", so a missing entry yields null. The casts on the next two entries
            // throw when those entries have another type.
            m_PropertyViewControlWrapper = parameters["SectionChangeNotification"] as IPropertyViewControlWrapper;
            m_ConfigObject = (IConfigBase)parameters["ConfigObject"];
            m_WorkingContext = (IWorkingContext)parameters["WorkingContext"];
            m_propertyContainer = propertyContainer;

            // Reading the property loads and caches the synchronizer now, during initialization;
            // the local itself is not used.
            ISynchronizeInvoke sync = ThreadSynchronizer;
            AttributeAccessCode info = new AttributeAccessCode();
            m_acxPath = m_ConfigObject.AttributeAccess.GetAnyAttribute<String>("CyvetraV90_P_ParameterDescription", info, "");
            m_DriveTypeId = m_ConfigObject.AttributeAccess.GetAnyAttribute<int>("CyvetraV90_P_DriveType", info, 181);
            m_PowerModuleTypeId = m_ConfigObject.AttributeAccess.GetAnyAttribute<UInt32>("CyvetraV90_P_PowerModuleType", info, 5872u);
            // The symbol set must be available here, since the following lines dereference it to
            // attach the adapters and initialize its description texts.
            m_Symbols = m_ConfigObject.AcfManager.GetAcfByName("AcfCyvetraV90") as ISymbols;
            // Either adapter is null when the container has no property of that name.
            m_Symbols.PropertyAdapter = getPropertyAdapter("CyvetraV90_P_Parameters");
            m_Symbols.MToDoPropertyAdapter = getPropertyAdapter("MC_DriveTODOFingerprint");
            m_Symbols.getSymbolDescriptions().initTexts();

            m_DeviceName = m_ConfigObject.AttributeAccess.GetAnyAttribute<String>("Name", info, "");
            m_Text_UndoTextBox = new MultiLanguageString("Text_UndoTextBox", typeof(V90Resources)).ToString();
            m_Text_UndoCheckBoxOn = new MultiLanguageString("Text_UndoCheckBoxOn", typeof(V90Resources)).ToString();
            m_Text_UndoCheckBoxOff = new MultiLanguageString("Text_UndoCheckBoxOff", typeof(V90Resources)).ToString();
            m_Text_UndoComboBox = new MultiLanguageString("Text_UndoComboBox", typeof(V90Resources)).ToString();

            ICorePersistence persistence = ConfigObject.EvvazaBasicsFacade.WorkingContext.GetService("Siemens.Automation.ObjectFrame.CorePersistence") as ICorePersistence;
            if (persistence != null)
            {
                m_CorePersistanceIsReadOnly = persistence.IsReadOnly;
            }

            // Walks up the parent chain to the control directly inside an IView. When one is
            // found, its view frame's Closing event is hooked. Otherwise the control is not yet
            // placed in a view, so the top-most ancestor's ParentChanged is watched and the search
            // is repeated there.
            Control topControl = this;
            while (topControl.Parent != null && !(topControl.Parent is IView))
            {
                topControl = topControl.Parent;
            }
            if (topControl.Parent != null && topControl.Parent is IView)
            {
                IView parentView = topControl.Parent as IView;
                if (parentView != null)
                {
                    if (parentView.ViewFrame != null)
                    {
                        m_ViewFrame = parentView.ViewFrame;
                        m_ViewFrame.Closing += new CancelEventHandler(this.ViewFrame_Closing);
                    }
                }
            }
            else
            {
                topControl.ParentChanged += new EventHandler(this.UserControl_ParentChanged);
            }

            // StateChanged is subscribed whenever a state observer exists. MasterControlChanged is
            // subscribed only when the drive is already online at initialization time.
            if (StateObserver != null)
            {
                StateObserver.StateChangedHandler += new EventHandler<StateEventArg>(this.StateChanged);
            }
            if (IsOnline)
            {
                MastercontrolController.EventHandler += new EventHandler<EventArgs>(this.MasterControlChanged);
            }
            TabStop = true;
        }
        /// <summary>
        /// Forwards editor state changes to StateChanged with null arguments, which the base
        /// StateChanged does not use.
        /// </summary>
        private void EditorFrame_EditorStateChanged(object sender, EditorStateChangedEventArgs e)
        {
            StateChanged(null, null);
        }

        /// <summary>
        /// Lets the control grow and shrink to its content and re-fits the edit controls whenever
        /// the client size changes.
        /// </summary>
        protected void BaseInit()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSizeChanged += new EventHandler(this.UserControl_SizeChanged);
        }

        /// <summary>
        /// Accumulates AdditionalOffset over consecutive bindings whose edit controls share a
        /// parent, and moves each following binding down by the running sum. The sum is reset to 0
        /// when the next binding has another parent. Example: bindings A, B and C in one parent
        /// with offsets 10, 0 and 5. B moves 10, then C moves 10. Finally the last binding moves by
        /// its own offset minus 4, so C moves 1 more, or 0 when its offset is 0. Every binding must
        /// have an edit control.
        /// </summary>
        protected virtual void AdaptVertical()
        {
            if (PropertyBindings == null)
            {
                return;
            }
            SuspendLayout();
            int AdditionalOffset = 0;
            for (int i = 0; i < PropertyBindings.Length; i++)
            {
                Control controlParent = PropertyBindings[i].EditControl.Parent;
                AdditionalOffset += PropertyBindings[i].AdditionalOffset;
                if (AdditionalOffset > 0 && (i + 1) < PropertyBindings.Length)
                {
                    if (PropertyBindings[i + 1].EditControl.Parent != controlParent)
                        AdditionalOffset = 0;
                    else
                    {
                        PropertyBindings[i + 1].MoveDown(AdditionalOffset);
                    }
                }
            }
            AdditionalOffset = PropertyBindings[PropertyBindings.Length - 1].AdditionalOffset;
            PropertyBindings[PropertyBindings.Length - 1].MoveDown(AdditionalOffset == 0 ? 0 : (AdditionalOffset - 4)); // -4 work around for limit layout wuth for u-ctrls
            ResumeLayout(false);
        }
        #endregion

        #region EventHandler






        /// <summary>
        /// Function to react on drive state changed
        /// </summary>
        /// <param name="sender">Source which started the action</param>
        /// <param name="e">Argument of drive state</param>
        protected virtual void StateChanged(object sender, StateEventArg e)
        {
            // Events can still arrive after disposal, so a disposed control ignores them.
            if (IsDisposed)
                return;

            // Online, values are read from the drive; offline, the symbol set re-reads its
            // parameters.
            if (IsOnline)
            {
                ReadVariables();
            }
            else
            {
                m_Symbols.ReadParameters();
            }
            if (PropertyBindings != null)
            {
                foreach (PropertyBinding binding in PropertyBindings)
                {
                    // Each symbol takes the current online flag before its binding refreshes, so
                    // bindings see the new state.
                    binding.Symbol.IsOnline = IsOnline;
                    binding.stateChanged();
                }
            }

            // On/off iconic buttons appear only when online and the working context scope is not
            // LifeList.
            ShowHideOnOffIconicButtons(IsOnline && m_WorkingContext.Scope != "LifeList");
        }

        protected void UserControl_SizeChanged(Object sender, EventArgs e)
        {
            AdaptEditControlWith(ClientSize.Width);
        }

        /// <summary>
        /// This function make the update of UI after the container of own user control changed.
        /// It is only used with m_WorkingContext.scope = "CurrentObject"
        /// </summary>
        /// <param name="sender"> who sends the acteion</param>
        /// <param name="e">event argument</param>
        protected void UserControl_ParentChanged(Object sender, EventArgs e)
        {
            Control tmpControl = (Control)sender;
            tmpControl.ParentChanged -= new EventHandler(this.UserControl_ParentChanged);
            while (tmpControl.Parent != null && !(tmpControl.Parent is IView))
            {
                tmpControl = tmpControl.Parent;
            }
            if (tmpControl.Parent != null && tmpControl.Parent is IView)
            {
                IView parentView = tmpControl.Parent as IView;
                if (parentView != null)
                {
                    if (parentView.ViewFrame != null)
                    {
                        m_ViewFrame = parentView.ViewFrame;
                        m_ViewFrame.Closing += new CancelEventHandler(this.ViewFrame_Closing);
                        m_ViewFrame.ParentFrame.ParentFrame.ParentFrame.ParentFrame.ParentFrame.Closing += new CancelEventHandler(this.ViewFrame_Closing);
                        m_OuterFrameClosingHooked = true;
                    }
                }
            }
            else
            {
                tmpControl.ParentChanged += new EventHandler(this.UserControl_ParentChanged);
            }

        }

        /// <summary>
        /// Empty default for subclasses; it is subscribed only when the drive is online during
        /// baseInitialize.
        /// </summary>
        virtual protected void MasterControlChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// this function handle the ViewFrame.Closing event. It is called when user leave th view without Enter in editor box first.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ViewFrame_Closing(Object sender, CancelEventArgs e)
        {
            // Do basic stuff to close, if necessary cancel it     
            if (!ValidateChildren() == true)
            {
                // ValidateChildren runs validation on the child controls. When any of them fails,
                // closing is cancelled so the user stays on the view with the invalid entry.
                e.Cancel = true;
                return;
            }
        }

        #endregion

        #region Additional Device Informations
        protected int m_BitIndex = -1;

        /// <summary>
        /// Symbols that have no control; ReadVariables always reads them asynchronously along with
        /// the bound symbols.
        /// </summary>
        protected IList<Symbol> PropertyBindingWithoutControl
        {
            get; set;
        } = new List<Symbol>();


        #endregion

        #region hidden and Private functions

        /// <summary>
        /// Sorts bound symbols into cyclic and async lists, with the control-less symbols always
        /// async. For example, three bindings with two cyclic plus one control-less symbol give two
        /// cyclic and two async symbols. Reads are issued only when the core object is of type
        /// MainNonProgrammableOnlineTargetData. Cyclic reading with 1000u as interval starts only
        /// while Reading is false. Reading is set to true even when nothing was read.
        /// </summary>
        protected virtual void ReadVariables()
        {
            if (PropertyBindings != null)
            {
                IList<Symbol> cyclicSymbols = new List<Symbol>(PropertyBindings.Length);
                IList<Symbol> asyncSymbols = new List<Symbol>(PropertyBindings.Length);
                foreach (Symbol symbol in PropertyBindingWithoutControl)
                {
                    asyncSymbols.Add(symbol);
                }
                foreach (PropertyBinding binding in PropertyBindings)
                {
                    if (binding.CyclicRead)
                    {
                        cyclicSymbols.Add(binding.Symbol);
                    }
                    else
                    {
                        asyncSymbols.Add(binding.Symbol);
                    }
                }

                if (ConfigObject.CoreObject.IsTypeOf(typeof(MainNonProgrammableOnlineTargetData)))
                {
                    if (cyclicSymbols.Count > 0 && !Reading)
                    {
                        SymbolReader.readCyclic(cyclicSymbols, 1000u);
                    }
                    if (asyncSymbols.Count > 0)
                    {
                        SymbolReader.readAsync(asyncSymbols);
                    }
                }
            }
            Reading = true;
        }

        /// <summary>
        /// Returns true when the text measured in the control's font is wider than the control,
        /// meaning it does not fit on one line. The Graphics object is disposed by the using block.
        /// </summary>
        internal bool isTwoLine(Control c)
        {
            using (Graphics graphics = c.CreateGraphics())
            {
                if (graphics.MeasureString(c.Text, c.Font).Width > c.Width)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adapt the width of the edit control to the new width of the User Control
        /// </summary>
        protected virtual void AdaptEditControlWith(int width)
        {
            if (PropertyBindings == null)
            {
                return;
            }
            SuspendLayout();
            for (int i = 0; i < PropertyBindings.Length; i++)
            {
                PropertyBindings[i].AdaptHorizontal(width);
            }
            ResumeLayout(true);
        }

        /// <summary>
        /// Moves the label up by the given number of pixels; a positive offset reduces its Top.
        /// </summary>
        internal void MoveLabelUp(Automation.UI.Controls.Label label, int additionaloffset)
        {
            Control controlParent = null;
            if (label != null)
            {
                label.Top -= additionaloffset;
                controlParent = (controlParent != null) ? controlParent : label.Parent;
            }
            if (controlParent.GetType() == typeof(Siemens.Automation.UI.Controls.GroupBox))
            { }
        }
        #endregion
    }
}
