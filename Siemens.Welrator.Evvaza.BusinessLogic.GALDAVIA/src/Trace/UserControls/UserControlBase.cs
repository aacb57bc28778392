using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.FrameApplication.PropertyEditor;
using Siemens.Automation.OnlineHelp;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.UI.Theming;

using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls
{
    /// <summary>
    /// Control that is used as  user interface for this property tab.
    /// </summary>
    abstract class UserControlBase : Siemens.Automation.UI.Controls.UserControl
    {
        private ICommandProcessor m_CommandProcessor;
        protected Int32 m_BitIndex = -1;
        protected System.ComponentModel.IContainer components;
        /// <summary>
        /// CommandProcessor of the working context of the configuration.
        /// </summary>
        internal ICommandProcessor CommandProcessor
        {
            get
            {
                // Loaded lazily through the configuration's working context, not the control's
                // own, and cached; it requires baseInitialize to have set m_ConfigObject first.
                if (this.m_CommandProcessor == null)
                {
                    // We need the command processor in the working context of the configuration, not in the local working context of the UserControl!
                    IDlcManager localDlcManager = ((IConfigObject)this.m_ConfigObject).ConfigObject.EvvazaBasicsFacade.WorkingContext.DlcManager;
                    this.m_CommandProcessor = localDlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                }
                return this.m_CommandProcessor;
            }
        }
        private IConfigBase m_ConfigObject;
        private IWorkingContext m_WorkingContext;
        private IClipboardService m_ClipboardService;
        private ISymbols m_Symbols;
        internal Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces.ISymbols Symbols
        {
            get
            {
                return this.m_Symbols;
            }
        }
        protected IList<IPropertyAdapter> m_propertyAdapters;
        /// <summary>
        /// The help ID of the property view.
        /// </summary>
        internal abstract Int32 HelpId
        {
            get;
        }

        private ITipInfoProvider m_TipInfoProvider;

        private IEvvazaBasicsFacade m_EvvazaBasicsFacade;
        private DeviceLogicGALDAVIA m_deviceLogic;

        private ICommandProcessor m_GlobalCommandProcessor;
        private ISynchronizeInvoke m_Synchronizer;

        /// <summary>
        /// A helper instance to show a RolloutInfo.
        /// </summary>
        private RolloutInfo m_RolloutTipInfo;

        internal IConfigBase ConfigObject
        {
            get
            {
                return this.m_ConfigObject;
            }
        }

        /// <summary>
        /// Gets the Basics facade interface.
        /// </summary>
        public IEvvazaBasicsFacade EvvazaBasicsFacade
        {
            get
            {
                if (this.m_EvvazaBasicsFacade == null)
                {
                    // get facade interface
                    this.m_EvvazaBasicsFacade = m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade") as IEvvazaBasicsFacade;
                }

                return this.m_EvvazaBasicsFacade;
            }
        }

        public IClipboardService ClipboardService
        {
            get
            {
                if (this.m_ClipboardService == null)
                {
                    this.m_ClipboardService = this.m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ClipboardService.Clipboard") as IClipboardService;
                }
                return this.m_ClipboardService;
            }
        }

        internal DeviceLogicGALDAVIA DeviceLogic
        {
            get
            {
                return this.m_deviceLogic;
            }
        }

        public ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                if (m_Synchronizer == null)
                {
                    // The direct cast throws rather than yielding null when the loaded object does
                    // not implement ISynchronizeInvoke.
                    m_Synchronizer = (ISynchronizeInvoke)WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true);
                }
                return m_Synchronizer;
            }
        }

        /// <summary>
        /// Unlike CommandProcessor, this one comes from the control's own working context; the
        /// direct cast throws if the loaded object is not an ICommandProcessor.
        /// </summary>
        internal Siemens.Automation.CommonServices.ICommandProcessor GlobalCommandProcessor
        {
            get
            {
                if (this.m_GlobalCommandProcessor == null)
                {
                    this.m_GlobalCommandProcessor = (Siemens.Automation.CommonServices.ICommandProcessor)this.m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
                }
                return this.m_GlobalCommandProcessor;
            }
        }

        internal Siemens.Automation.Basics.IWorkingContext WorkingContext
        {
            get
            {
                return this.m_WorkingContext;
            }
        }

        /// <summary>
        /// Initializes a new instance of the UserControlBase class. The default instance allows the
        /// creation of controls using designer.
        /// </summary>
        /// <param name="deviceLogic">Device logic needed to access non UI logic</param>
        protected UserControlBase(DeviceLogicGALDAVIA deviceLogic)
        {
            // This call is needed by the Visual Studio Designer.
            InitializeComponent();

            // set the tooltip provider
            this.m_TipInfoProvider = TipInfoProviderFactory.Create();

            this.m_deviceLogic = deviceLogic;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; returns the first match, or null when the
        /// list is null or has no such adapter.
        /// </summary>
        protected IPropertyAdapter getPropertyAdapter(String Name)
        {
            if (this.m_propertyAdapters != null)
            {
                foreach (IPropertyAdapter adapter in this.m_propertyAdapters)
                {
                    if (adapter.PropertyName == Name)
                    {
                        return adapter;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Precondition is that m_propertyAdapters is filled before this runs; otherwise
        /// getPropertyAdapter returns null and the symbols get a null property adapter.
        /// </summary>
        protected void baseInitialize()
        {
            
            // Must run before any other step here: EvvazaBasicsFacade, ThreadSynchronizer and
            // ClipboardService all load through m_WorkingContext, so calling them earlier
            // dereferences null.
            this.m_WorkingContext = this.DeviceLogic.WorkingContext;            
            this.m_ConfigObject = this.EvvazaBasicsFacade.GetConfigObject(((ITraceConfigurationReadOnly)this.DeviceLogic.TraceConfiguration).DeviceCoreObject);
            ISynchronizeInvoke invokeTarget = this.ThreadSynchronizer;
            AttributeAccessCode accessCode = new AttributeAccessCode();    
            
            // The "as" cast yields null when the ACF is missing or of another type, and the next
            // line then throws; Symbols stays null only if this method was never called.
            this.m_Symbols = ((IConfigObject)ConfigObject).AcfManager.GetAcfByName("AcfCyvetraV90") as ISymbols;
            this.m_Symbols.PropertyAdapter = this.getPropertyAdapter("CyvetraV90_P_Parameters");
            this.m_Symbols.getSymbolDescriptions().initTexts();
            this.Invalidated += new InvalidateEventHandler(UserControlBase_Invalidated);
            // Walks up the parent chain to the first ancestor whose type name is "PropertyView";
            // the match is by name only, so a renamed or wrapped view is never found.
            System.Windows.Forms.Control up = this;
            while ((up.Parent != null) && (up.Parent.GetType().Name != "PropertyView"))
            {
                up = up.Parent;
            }
            // When no PropertyView is in the chain yet, the outermost control reached waits for
            // its own parent to change and retries the search from there.
            if ((up.Parent != null) && (up.Parent.GetType().Name == "PropertyView"))
            {
                // Both events feed the same handler, so a single resize of the view may call it
                // twice; overrides of UserControl_SizeChanged1 must tolerate repeated calls.
                up.Parent.ClientSizeChanged += this.UserControl_SizeChanged1;
                up.Parent.SizeChanged += this.UserControl_SizeChanged1;
            }
            else
            {
                up.ParentChanged += this.UserControl_ParentChanged;
            }
            // The property view management relies on each tab panel being a tab stop.
            this.TabStop = true; // needed by propertyviewbase mgmt
        }

        /// <summary>
        /// Initializes components. These are the settings, that have to take place after
        /// the call "InitializeComponent" are done.
        /// </summary>
        protected void BaseInit()
        {
            // GrowAndShrink lets the panel shrink as well as grow to fit its content; BaseInit
            // belongs after InitializeComponent so these settings are not overwritten.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSizeChanged += this.UserControl_SizeChanged;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="Disposing">true if managed resources should be disposed, otherwise false</param>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                // Detaches the property adapter handed to the shared symbols in baseInitialize so
                // they no longer hold this panel's adapter after disposal.
                if (this.Symbols != null)
                {
                    this.Symbols.PropertyAdapter = null;
                }

                if (this.m_TipInfoProvider != null)
                {
                    ((IDisposable)this.m_TipInfoProvider).Dispose();
                    this.m_TipInfoProvider = null;
                }
            }
            base.Dispose(Disposing);
        }

        /// <summary>
        /// Show help topic that is for the selected control
        /// </summary>
        /// <param name="helpFileName">Name of helpfile that contains information</param>
        /// <param name="helpId">Id that could be a key that should be used in helpfile.</param>
        internal void showHelp(string helpFileName, int helpId)
        {
            // Only the first content description is used; when there is none, no help is shown and
            // no error is raised.
            IEnumerator<IPvcContentDescriptionEx> enumerator = this.m_deviceLogic.PvcContentDescriptions.GetEnumerator();
            if (enumerator.MoveNext())
            {
                IWorkingContext galdaviaViewContext = (enumerator.Current as PvcContentDescription).ViewWorkingContext;
                Siemens.Automation.CommonServices.ICommandProcessor cmdProcessor = galdaviaViewContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as Siemens.Automation.CommonServices.ICommandProcessor;
                Siemens.Automation.CommonServices.ICommand command = cmdProcessor.CreateCommand("OnlineHelp.ShowHelp");
                Siemens.Automation.CommonServices.ICommandTarget helpTarget = galdaviaViewContext.DlcManager.Load("Siemens.Automation.OnlineHelp.HelpProviderManagerDlc") as Siemens.Automation.CommonServices.ICommandTarget;
                command.CommandTarget = helpTarget;
                command.Arguments = new NameObjectCollection(2);
                command.Arguments.Add("HelpFile", helpFileName);
                // The help id is passed as its decimal string, e.g. 4711 becomes "4711".
                command.Arguments.Add("HelpId", helpId.ToString());
                cmdProcessor.Execute(command);
            }

        }
        /// <summary>
        /// Shows the tooltip on specified control if message is not empty. If 
        /// necessary the background will be highlighted and a nonwriteable state
        /// will be taken into account.
        /// </summary>
        /// <param name="message">Message as tooltip in the form of RolloutTipInfo. If string is empty, RolloutTipInfo will be hided. 
        /// The normal backcolor will be set.</param>
        /// <param name="control">Control that toolkit will be shown on if message is not empty</param>
        /// <param name="IsReadOnly">readonly state for considering readonly background</param>
        internal void ShowRolloutTipInfo(String message, Control control, Boolean IsReadOnly)
        {
            // Only the empty string clears the warning; a null message is unequal to "" and takes
            // the warning branch.
            if (message != "")
            {
                // Only the back colour changes on a warning; the fore colour is reset in the
                // clearing branch alone.
                control.BackColor = ThemeManager.Instance.GetTheme().Color.RolloutWarningInput;
                if (this.m_RolloutTipInfo == null)
                {
                    this.m_RolloutTipInfo = new RolloutInfo();
                }
                // A single RolloutInfo is reused across calls, so showing a tip on another control
                // replaces the text of the previous one.
                this.m_RolloutTipInfo.ErrorText = (MultiLanguageString)message;
                this.m_RolloutTipInfo.ErrorState = Automation.Basics.DataBinding.ErrorState.Error;
                this.m_RolloutTipInfo.RolloutWidth = 200;
                this.m_RolloutTipInfo.ShowRollOutTip(control);
            }
            else
            {
                // Clearing restores the read-only or normal back colour and drops the RolloutInfo,
                // so the next warning creates a fresh one.
                this.getStateConditionatedBackColor(control, IsReadOnly);
                control.ForeColor = ThemeManager.Instance.GetTheme().Color.Font;
                if (this.m_RolloutTipInfo != null)
                {
                    this.m_RolloutTipInfo.HideRollOutTip();
                    this.m_RolloutTipInfo = null;
                }
            }
        }    
        private void getStateConditionatedBackColor(Control control, Boolean IsReadOnly)
        {
            if (IsReadOnly == true)
            {
                control.BackColor = ThemeManager.Instance.GetTheme().Color.TabReadonly;
            }
            else
            {
                control.BackColor = ThemeManager.Instance.GetTheme().Color.White;
            }
        }

        protected virtual void UserControlBase_Invalidated(object sender, System.Windows.Forms.InvalidateEventArgs e)
        {
            // nichts tun
        }

        /// <summary>
        /// Set all sizes with respect to current available vertical client space.
        /// Size ajustment is done in both directions, but in real vertical adaption
        /// the horizontal adaption is triggerered by the vertical one.
        /// </summary>
        protected virtual void AdaptVertical()
        {
            // Suspending and resuming without a forced layout does nothing by itself; overrides
            // place their size changes between the two calls.
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Adapts size when full size is set.
        /// </summary>
        /// <param name="sender">The event sender object</param>
        /// <param name="e">The event arguments</param>
        protected void UserControl_SizeChanged(object sender, System.EventArgs e)
        {
            // Hooked to this control's ClientSizeChanged in BaseInit, so each width change reaches
            // AdaptEditControlWith with the new client width.
            this.AdaptEditControlWith(this.ClientSize.Width);
        }

        protected virtual void UserControl_SizeChanged1(object sender, System.EventArgs e)
        {
            // nothing to do
        }

        protected void UserControl_ParentChanged(object sender, System.EventArgs e)
        {
            // The handler is removed first so each control triggers at most one search; if the
            // search fails again, it is attached to the new outermost control instead.
            System.Windows.Forms.Control up = (System.Windows.Forms.Control)sender;
            up.ParentChanged -= this.UserControl_ParentChanged;
            // Same search as in baseInitialize; both must stay in step so the hook lands on the
            // same view either way.
            while ((up.Parent != null) && (up.Parent.GetType().Name != "PropertyView"))
            {
                up = up.Parent;
            }
            if ((up.Parent != null) && (up.Parent.GetType().Name == "PropertyView"))
            {
                up.Parent.ClientSizeChanged += this.UserControl_SizeChanged1;
                up.Parent.SizeChanged += this.UserControl_SizeChanged1;
            }
            else
            {
                up.ParentChanged += this.UserControl_ParentChanged;
            }
        }

        /// <summary>
        /// Explicitly adapt all dependent sizes with respect to the new total width.
        /// </summary>
        /// <param name="width">The new total width</param>
        protected virtual void AdaptEditControlWith(int width)
        {
            // Ending with ResumeLayout(true) forces a layout pass so overrides see dependent
            // controls placed for the new width.
            this.SuspendLayout();
            this.ResumeLayout(true);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlBase
            // 
            DpiAwarenessHelper.ApplyAutoScaleMode(this, AutoScaleMode.None);
            this.Name = "UserControlBase";
            this.Size = new System.Drawing.Size(398, 101);
            this.ResumeLayout(false);
        }
    }
}
