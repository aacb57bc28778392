/*
 * Shows live drive diagnostics in three panels (operating mode, enables, status) whose LEDs and
 * fields are driven by symbol values read from the base control's symbol table. After construction
 * the host calls ICustomControlInitialize.Initialize, which resets LED states, creates the
 * property bindings, localizes captions and wires the symbol-change and click events; with null
 * parameters none of that happens. While online, a change of symbol 2669 or of the online state
 * re-runs the refresh path. That path first derives label enablement and the setup/positioning
 * LEDs from the 2669 value, then sets the enable LEDs from symbols 2640, 2641 and r2. The four
 * arrow pictures open editor pages through the standard location navigator, and Dispose detaches
 * the handlers that Initialize attached.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Goto;
using Siemens.Automation.UI.Dpi;


using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
using Panel = Siemens.Automation.UI.Controls.Panel;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Diagnostics
{
    internal partial class DiagnosticsCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Cached symbol (2, 2669) whose ValueChangedEvent is subscribed in Initialize. It stays
        /// null until Initialize runs with non-null parameters, which is why Dispose checks it
        /// before unsubscribing.
        /// </summary>
        private Symbol m_P2669Symbol = null;
        /// <summary>
        /// Fixed help identifier 160006 handed to the base control for this page.
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160006;
            }
        }

        /// <summary>
        /// Parameterless constructor. It applies DpiAwarenessHelper.ApplyAutoScaleMode rather than
        /// the DpiWrapper scaling used by the factory constructor, then creates the designer
        /// controls and calls BaseInit inside one suspended layout pass.
        /// </summary>
        internal DiagnosticsCtl()
            : base()
        {
            this.SuspendLayout();
            // DPI adaptation for not base constructor controls
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleMode(this);

            InitializeComponent();
            base.BaseInit();
            this.ResumeLayout();
        }

        /// <summary>
        /// Factory constructor with the same sequence as the parameterless one, but it scales
        /// through DpiWrapper.ApplyDpiScaling.
        /// </summary>
        internal DiagnosticsCtl( IUserControlFactory factory ) : base(factory)
        {
            this.SuspendLayout();
            Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();
            base.BaseInit();
            this.ResumeLayout();
        }

        /// <summary>
        /// With null parameters this only suspends and resumes layout, so bindings, label texts and
        /// event handlers stay unset. Otherwise it runs in this order: LED states are reset before
        /// any binding exists, the bindings are created before the label texts are assigned, and
        /// StateChanged runs last so the current online state is applied on top.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.SuspendLayout();
            if (parameters != null)
            {
                base.baseInitialize(propertyContainer, parameters);
                // The array holds exactly 22 bindings, indexes 0 through 21: the first uses count
                // 0 and each of the 21 later ones pre-increments count. Adding a binding without
                // enlarging the array throws IndexOutOfRangeException.
                this.PropertyBindings = new PropertyBinding[22];
                int count = 0;
                // Fetched before any use of m_P2669Symbol below; the event subscription further
                // down dereferences it without a null check.
                this.m_P2669Symbol = base.Symbols.getSymbol(2, 2669);

                // These three calls reset LED states and label enablement. When online,
                // UpdateStatusModeLedStatus already runs the same 2669 and enable-LED refresh that
                // EnablesControls runs just below.
                UpdateStatusModeLedStatus();  //Initializes LED's
                UpdateEnablesModeLedStatus(); //Initializes LED's               
                UpdateOperationModeLedStatus();

                // Online, the refresh derives label enablement from 2669 and reads 2640, 2641 and
                // r2. Offline, each of the three panels is disabled as a whole instead of control
                // by control.
                if (base.IsOnline)
                    EnablesControls();
                else
                {
                    // Check and disable panels...
                    panelEnables.Enabled = false;
                    panelOperatingMode.Enabled = false;
                    panelStatus.Enabled = false;                    
                }

                // Clears IsHelpLinkRequired on nine symbol descriptions, each fetched with first
                // argument 2. Other bound symbols such as 2665, 2521, 2050, 2669 and the r2 symbol
                // fetched with first argument 1 keep their setting.
                base.Symbols.getSymbol(2, 2).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 54).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 899).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 2522).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 2565).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 2666).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 2682).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 2683).SymbolDescription.IsHelpLinkRequired = false;
                base.Symbols.getSymbol(2, 2684).SymbolDescription.IsHelpLinkRequired = false;

                // Binds 2669 to the hidden text field EditField2669 with Label2669_0. The four
                // operating-mode LEDs have no binding and get their state only from
                // UpdateOperationModeLedStatus.
                this.PropertyBindings[count] = PropertyBinding.CreatePropertyBinding(true, this,
                    m_P2669Symbol, Label2669_0, EditField2669, true);
                // LED rows pass false, -1 and a trailing number. Symbols 2683 and 2684 each feed
                // several LEDs that are told apart only by that trailing number, so each row must
                // pair the right LED with the right number.
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2683), Label2683_2, EditField2683_2, false, -1, 3);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2684), Label2684_15, EditField2684_15, false, -1, 15);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2684), Label2684_1, EditField2684_1, false, -1, 1);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2683), Label2683_1, EditField2683_1, false, -1, 1);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2684), Label2684_6, EditField2684_6, false, -1, 6);
                // Symbol 54 is bound to the 0054_10 fields, whose designer Name strings read
                // "EditField2654_10" and "Label2654_10". The binding uses the field references,
                // not those strings.
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 54), Label0054_10, EditField0054_10, false, -1, 10);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2683), Label2683_0, EditField2683_0, false, -1, 0);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2683), Label2683_7, EditField2683_7, false, -1, 7);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2683), Label2683_6, EditField2683_6, false, -1, 6);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2684), Label2684_14, EditField2684_14, false, -1, 14);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2684), Label2684_13, EditField2684_13, false, -1, 13);
                // LabelSet is passed for both 2666 here and 2521 below, and LabelAct for both 2665
                // and 2522, so each of these captions is shared by two bindings.
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2666), LabelSet, EditField2666, true);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2665), LabelAct, EditField2665);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2521), LabelSet, EditField2521, false, 0);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2522), LabelAct, EditField2522, true, 0);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2682), Label2682, EditField2682);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2565), Label2565, EditField2565);
                // This is the only binding fetched with first argument 1. Its LED, EditFieldr2, is
                // also set directly from the same symbol by HandlingLedStatusForEnableControls.
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(1, 2), Labelr2, EditFieldr2);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 899), Label0899_2, EditField0899_2, false, -1, 2);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2684), Label2684_11, EditField2684_11, false, -1, 11);
                // Label2565 is passed again here for 2050, so it is shared with the 2565 binding.
                // The designer sets EditField2050_4 up as a hexadecimal field that shows unit
                // text; that unit text is assigned a few lines below.
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(true, this,
                    base.Symbols.getSymbol(2, 2050), Label2565, EditField2050_4, true, 4);
                // Suffix built once and appended to the Set, Act, 2682 and 2565 captions.
                string defaultUnitTxt = new Automation.Basics.MultiLanguageString("Text_DoubleDot", typeof(V90PNResources)).ToString();
                Label2669_0.Text = new Automation.Basics.MultiLanguageString("Text_Label2669_0", typeof(V90PNResources)).ToString();
                Label2669_1.Text = new Automation.Basics.MultiLanguageString("Text_Label2669_1", typeof(V90PNResources)).ToString();
                Label2669_2.Text = new Automation.Basics.MultiLanguageString("Text_Label2669_2", typeof(V90PNResources)).ToString();
                Label2669_3.Text = new Automation.Basics.MultiLanguageString("Text_Label2669_3", typeof(V90PNResources)).ToString();
                LabelSet.Text = new Automation.Basics.MultiLanguageString("Text_LabelSet", typeof(V90PNResources)).ToString() + defaultUnitTxt;
                LabelAct.Text = new Automation.Basics.MultiLanguageString("Text_LabelAct", typeof(V90PNResources)).ToString() + defaultUnitTxt;
                Label2683_2.Text = new Automation.Basics.MultiLanguageString("Text_Label2683_3", typeof(V90PNResources)).ToString();                
                Label2669_Setup.Text = new Automation.Basics.MultiLanguageString("Text_Label2669_Setup", typeof(V90PNResources)).ToString();
                Label2669_Positioning.Text = new Automation.Basics.MultiLanguageString("Text_Label2669_Positioning", typeof(V90PNResources)).ToString();
                Label2684_14.Text = new Automation.Basics.MultiLanguageString("Text_Label2684_14", typeof(V90PNResources)).ToString();
                Label2684_13.Text = new Automation.Basics.MultiLanguageString("Text_Label2684_13", typeof(V90PNResources)).ToString();
                LabelVelocity.Text = new Automation.Basics.MultiLanguageString("Text_LabelVelocity", typeof(V90PNResources)).ToString();
                LabelPosition.Text = new Automation.Basics.MultiLanguageString("Text_LabelPosition", typeof(V90PNResources)).ToString();
                Label2682.Text = new Automation.Basics.MultiLanguageString("Text_Label2682", typeof(V90PNResources)).ToString() + defaultUnitTxt;
                Label2565.Text = new Automation.Basics.MultiLanguageString("Text_Label2565", typeof(V90PNResources)).ToString() + defaultUnitTxt;
                Labelr2.Text = new Automation.Basics.MultiLanguageString("Text_Labelr002", typeof(V90PNResources)).ToString();
                Label2641.Text = new Automation.Basics.MultiLanguageString("Text_Label2641", typeof(V90PNResources)).ToString();
                Label2640.Text = new Automation.Basics.MultiLanguageString("Text_Label2640", typeof(V90PNResources)).ToString();
                Label2646.Text = new Automation.Basics.MultiLanguageString("Text_Label2646", typeof(V90PNResources)).ToString();
                OperatingModeCaption.Text = new Automation.Basics.MultiLanguageString("Text_Diag_OperatingMode", typeof(V90PNResources)).ToString();
                EnablesCaption.Text = new Automation.Basics.MultiLanguageString("Text_Diag_Enables", typeof(V90PNResources)).ToString();
                StatusCaption.Text = new Automation.Basics.MultiLanguageString("Text_Diag_Status", typeof(V90PNResources)).ToString();
                // Unit text for the hexadecimal field, which the designer sets to show its unit.
                EditField2050_4.UnitText = new MultiLanguageString("Text_HexUnit", typeof(V90PNResources)).ToString();
                // Event hanling for Symbol...
                this.m_P2669Symbol.ValueChangedEvent += new EventHandler(P2669Symbol_ValueChangedEvent);

                // Connects callbacks for hyperlink
                this.PictureBoxJog.Click += new EventHandler(PictureBoxJog_Click);
                // Dispose detaches the four click handlers attached here. Each one only calls
                // NavigateToSpecificPage with a fixed section.
                this.PictureBoxReferencing.Click += new EventHandler(PictureBoxReferencing_Click);
                this.PictureBoxTraversingBlock.Click += new EventHandler(PictureBoxTraversingBlock_Click);
                this.PictureBoxDirectSetpoint.Click += new EventHandler(PictureBoxDirectSetpoint_Click);

                // Add Tooltip for hyperlink button..
                Common.Utility.GetToolTip(this.PictureBoxJog, new Automation.Basics.MultiLanguageString("Text_TooltipText_JogLinkButton", typeof(V90PNResources)).ToString());
                Common.Utility.GetToolTip(this.PictureBoxReferencing, new Automation.Basics.MultiLanguageString("Text_TooltipText_ReferencingLinkButton", typeof(V90PNResources)).ToString());
                Common.Utility.GetToolTip(this.PictureBoxDirectSetpoint, new Automation.Basics.MultiLanguageString("Text_TooltipText_SetPointLinkButton", typeof(V90PNResources)).ToString());
                Common.Utility.GetToolTip(this.PictureBoxTraversingBlock, new Automation.Basics.MultiLanguageString("Text_TooltipText_TraversingBlockLinkButton", typeof(V90PNResources)).ToString());

                AdaptVertical();
                // Calls the override with null arguments to apply the current online state once at
                // the end of setup. It refreshes the LEDs when online, sets the 2646 LED and the
                // velocity and position headers, then passes the nulls on to the base.
                StateChanged(null, null);
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Raised when symbol 2669 changes. Offline it does nothing, so the LEDs keep their last
        /// state. Online it recomputes the operating-mode LEDs first, then the status and enable
        /// LEDs.
        /// </summary>
        private void P2669Symbol_ValueChangedEvent(object sender, EventArgs e)
        {
            if (!base.IsOnline)
                return;

            UpdateOperationModeLedStatus();
            EnablesControls();
        }

        #region Event Handler for Go To Command
        /// <summary>
        /// Each picture-box handler passes a section path, a detail name and the same command ID
        /// for the parameterization editor.
        /// </summary>
        private void PictureBoxDirectSetpoint_Click(object sender, EventArgs e)
        {
            NavigateToSpecificPage("Basic_PositionerSettings.DirectSetPointSpecification", "DirectSetPointSpecification", "BasicsBrowsing.PnvStarterObjectParameterizationEditor");
        }

        private void PictureBoxTraversingBlock_Click(object sender, EventArgs e)
        {
            NavigateToSpecificPage("Basic_PositionerSettings.TraversingBlocks", "TraversingBlocks", "BasicsBrowsing.PnvStarterObjectParameterizationEditor");
        }

        private void PictureBoxReferencing_Click(object sender, EventArgs e)
        {
            NavigateToSpecificPage("Basic_PositionerSettings.Referencing.ActiveReferencingMenu", "Referencing", "BasicsBrowsing.PnvStarterObjectParameterizationEditor");
        }

        private void PictureBoxJog_Click(object sender, EventArgs e)
        {
            NavigateToSpecificPage("Basic_PositionerSettings.Jog.ConfigureJogSetPointsMenu", "Jog", "BasicsBrowsing.PnvStarterObjectParameterizationEditor");
        }
        /// <summary>
        /// Runs on online state changes. The LED refresh happens only when online, but the 2646
        /// LED, its label and the velocity/position headers follow IsOnline in both directions, so
        /// going offline turns the 2646 LED off.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            if (base.IsOnline)
            {
                UpdateOperationModeLedStatus();
                EnablesControls();
            }
            this.EditField2646.State = base.IsOnline;
            Label2646.Enabled = base.IsOnline;
            LabelVelocity.Enabled = LabelPosition.Enabled = base.IsOnline;

            base.StateChanged(sender, e);
        }


        /// <summary>
        /// Packs the section and detail into the named arguments "SectionName" and "DetailInfo" and
        /// navigates with a Goto in the working context. The target is the right config object's
        /// core object when RightConfigObject is set; otherwise ConfigObject is dereferenced and
        /// must be non-null.
        /// </summary>
        private void NavigateToSpecificPage(string SectionName, string DetailsInfo, string CommanId)
        {
            NameObjectCollection namedArgs = new NameObjectCollection();
            namedArgs["SectionName"] = SectionName;
            namedArgs["DetailInfo"] = DetailsInfo;
            StandardLocationNavigatorData sData = new StandardLocationNavigatorData();
            sData.CommandId = CommanId;
            object coreObj = (this.RightConfigObject != null) ? this.RightConfigObject.CoreObject : this.ConfigObject.CoreObject;
            sData.CommandObjects = new System.Collections.ArrayList() { coreObj };
            sData.CommandArguments = namedArgs;

            StandardLocationNavigator.Create(sData).Goto(base.WorkingContext, null);
        }
        #endregion

        /// <summary>
        /// Updates the OperationMode Leds based on the Symbol 2669(P2669) - corresponding EditField's LED Status is changes
        /// </summary>
        private void UpdateOperationModeLedStatus()
        {
            // The LEDs are enabled on every call because the designer creates them disabled, while
            // the labels follow the online state.
            EditField2669_0.Enabled = EditField2669_1.Enabled =
                                EditField2669_2.Enabled = EditField2669_3.Enabled = true;
            Label2669_0.Enabled = Label2669_1.Enabled =
                Label2669_2.Enabled = Label2669_3.Enabled = base.IsOnline;
            // Offline the method returns before touching State, so the LEDs keep whatever they
            // showed last.
            if (!base.IsOnline)
                return;
            // Reads 2669 afresh from the symbol table rather than through m_P2669Symbol.
            // Convert.ToInt32 turns a null value into 0 and throws on text that is not a number.
            object symbolCurrentValue = Convert.ToInt32(base.Symbols.getSymbol(2, 2669).CurrentValue);
            // The four LEDs take getBit of the same value at positions 0 to 3, in order.
            EditField2669_0.State = SymbolDescription.getBit(symbolCurrentValue, 0);
            EditField2669_1.State = SymbolDescription.getBit(symbolCurrentValue, 1);
            EditField2669_2.State = SymbolDescription.getBit(symbolCurrentValue, 2);
            EditField2669_3.State = SymbolDescription.getBit(symbolCurrentValue, 3);
        }

        /// <summary>
        /// Updates the Status and Enables LEDs with respect to Symbol 2669(P2669), Symbol 2640, Symbol 2641 and r2
        /// </summary>
        private void EnablesControls()
        {
            // This order is required. InitializeP2669LedStateForOnline sets the Enabled flags of
            // Label2640 and Label2641, and HandlingLedStatusForEnableControls then checks those
            // flags to decide whether to read 2640 and 2641.
            InitializeP2669LedStateForOnline();
            HandlingLedStatusForEnableControls();
        }

        /// <summary>
        /// Resets the 2640 and 2641 LEDs to enabled and off and enables their labels. No binding in
        /// Initialize covers 2646, so its LED and label only reflect the online state.
        /// </summary>
        private void UpdateEnablesModeLedStatus()
        {
            EditField2641.Enabled = true;
            EditField2640.Enabled = true;
            this.EditField2640.State = this.EditField2641.State = false;
            this.Label2641.Enabled = this.EditField2641.Enabled;
            this.Label2640.Enabled = this.EditField2640.Enabled;            
            EditField2646.Enabled = true;
            this.EditField2646.State = base.IsOnline;
            Label2646.Enabled = base.IsOnline;
        }

        /// <summary>
        /// Updates the Status Mode Leds based on the Symbol 2669(P2669) - corresponding EditField's LED Status is changes
        /// </summary>
        private void UpdateStatusModeLedStatus()
        {
            // Resets both status LEDs to enabled and off and enables their labels. When offline
            // this is the final state, because the method returns before the 2669 refresh.
            this.EditField2669_Positioning.Enabled = true;
            this.EditField2669_Setup.Enabled = true;
            this.EditField2669_Setup.State = this.EditField2669_Positioning.State = false;
            Label2669_Setup.Enabled = EditField2669_Setup.Enabled;
            Label2669_Positioning.Enabled = EditField2669_Positioning.Enabled;
            LabelVelocity.Enabled = LabelPosition.Enabled = base.IsOnline;
            if (!base.IsOnline)
                return;
            // Same two steps, in the same order, as EnablesControls.
            InitializeP2669LedStateForOnline();
            HandlingLedStatusForEnableControls();
        }

        /// <summary>
        /// MethodUsed to Initialize the Led State for Status and Enables Control when Online
        /// </summary>
        private void InitializeP2669LedStateForOnline()
        {
            // A null current value converts to 0, which falls into the default branch.
            int p2669Value = Convert.ToInt32(base.Symbols.getSymbol(2, 2669).CurrentValue);
            // All four LEDs start off, so each case only has to switch one on.
            EditField2640.State = this.EditField2641.State = this.EditField2669_Setup.State = this.EditField2669_Positioning.State = false;
            switch (p2669Value)
            {
                // Values 4 and 36 enable only Label2641. Label2640 and the setup/positioning
                // labels keep the Enabled state they already had, for example true from the reset
                // in Initialize, so 2640 may still be read afterwards.
                case 36:
                case 4:
                    this.Label2641.Enabled = true;
                    break;
                // Value 48 enables all four labels but lights no LED.
                case 48:
                    this.EnableStatusForLabelControl(true);
                    break;
                // Values 8 and 40 light the positioning LED and value 16 lights the setup LED;
                // both cases also enable all four labels.
                case 8:
                case 40:
                    this.EditField2669_Positioning.State = true;
                    this.EnableStatusForLabelControl(true);
                    break;
                case 16:
                    this.EditField2669_Setup.State = true;
                    this.EnableStatusForLabelControl(true);
                    break;
                // Any other value, such as 0 from a null reading, disables all four labels, which
                // also stops HandlingLedStatusForEnableControls from reading 2640 and 2641. The
                // LED reset here repeats the one done before the switch.
                default:
                    this.EnableStatusForLabelControl(false);
                    this.EditField2640.State = this.EditField2641.State = this.EditField2669_Setup.State
                        = this.EditField2669_Positioning.State = false;
                    break;
            }
        }

        /// <summary>
        /// The Enabled state of Label2640 and Label2641 acts as the gate: a disabled label means
        /// its symbol is not read and its LED keeps the off state set earlier in the same refresh.
        /// A read LED lights only when the value is exactly 0; for example, 2640 reading 0 lights
        /// EditField2640 and any other value leaves it off. r2 is read on every call, with first
        /// argument 1.
        /// </summary>
        private void HandlingLedStatusForEnableControls()
        {
            if (Label2640.Enabled)
            {
                int p2640data = Utility.GetCurrentValue(base.Symbols, base.SymbolReader, 2, 2640, base.IsOnline);
                EditField2640.State = (p2640data == 0);
            }
            if (Label2641.Enabled)
            {
                int p2641data = Utility.GetCurrentValue(base.Symbols, base.SymbolReader, 2, 2641, base.IsOnline);
                EditField2641.State = (p2641data == 0);
            }
            EditFieldr2.State = (Utility.GetCurrentValue(base.Symbols, base.SymbolReader, 1, 2, base.IsOnline) == 0);
        }

        /// <summary>
        /// One flag sets the setup, positioning, 2640 and 2641 labels together.
        /// </summary>
        private void EnableStatusForLabelControl(bool status)
        {
            Label2669_Setup.Enabled = Label2669_Positioning.Enabled = status;
            Label2641.Enabled = Label2640.Enabled = status;
        }

        #region Unregistering Gobal Events for Symbols
        /// <summary>
        /// Removes the 2669 handler and the four click handlers added in Initialize. A new delegate
        /// to the same method and target compares equal, so each -= removes the earlier
        /// subscription. Removing a handler that was never attached does nothing, so only the
        /// symbol, which is null if Initialize never ran, needs a check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_P2669Symbol != null)
                    m_P2669Symbol.ValueChangedEvent -= new EventHandler(this.P2669Symbol_ValueChangedEvent);
                this.PictureBoxJog.Click -= new EventHandler(PictureBoxJog_Click);
                this.PictureBoxReferencing.Click -= new EventHandler(PictureBoxReferencing_Click);
                this.PictureBoxTraversingBlock.Click -= new EventHandler(PictureBoxTraversingBlock_Click);
                this.PictureBoxDirectSetpoint.Click -= new EventHandler(PictureBoxDirectSetpoint_Click);
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
