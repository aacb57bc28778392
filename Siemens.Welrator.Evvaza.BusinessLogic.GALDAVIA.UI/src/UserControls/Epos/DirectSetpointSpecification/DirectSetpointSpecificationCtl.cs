/*
 * Builds a Windows Forms panel that binds fourteen symbols, fetched by number, to labels, edit
 * fields and LEDs, and keeps the LEDs and a switch picture in step with live values. The
 * constructors only create and place the child controls. Initialize then fetches the symbols,
 * builds the property bindings, sets translated texts and subscribes one change handler to every
 * symbol. Any change on any symbol makes HandlingLEDs reread five words while online, set each LED
 * from one bit or a pair of bits, and then choose the switch image from the LED for bit 12 of word
 * 2091. A button opens a modal dialog with the container and parameters stored by Initialize, and
 * Dispose removes the handler from each symbol that was fetched.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.DirectSetpointSpecification
{
    using Automation;
    using Automation.UI.Controls;
    using Resources;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Panel for direct setpoint input. Online drive words drive its LEDs and switch picture, and a
    /// button opens the fixed-setpoint dialog. Initialize must run before any symbol field is used,
    /// because every field stays null until then.
    /// </summary>
    internal class DirectSetpointSpecificationCtl : UserControlBase, ICustomControlInitialize
	{
		/// <summary>
		/// Fetched as symbol 2091. HandlingLEDs reads this word by number for six LED bits (8, 9,
		/// 10, 12, 14, 15), and the bindings attach the same six bits to their labels.
		/// </summary>
		private SymbolProvider.Symbol m_R2091Symbol;

		/// <summary>
		/// Symbol 2060 backs the hexadecimal edit fields for indexes 5 and 7. No LED reads it, yet
		/// its changes still cause a full LED refresh.
		/// </summary>
		private SymbolProvider.Symbol m_R2060Symbol;

		/// <summary>
		/// Symbol 2050 backs three hexadecimal edit fields, whose bindings pass the numbers 4, 9
		/// and 10.
		/// </summary>
		private SymbolProvider.Symbol m_R2050Symbol;

		/// <summary>
		/// Symbols 2671 and 2672 each back one edit field through the short binding form, without
		/// the unit flag, and both have their help links turned off.
		/// </summary>
		private SymbolProvider.Symbol m_R2671Symbol;

		/// <summary>
		/// Bound like 2671 through the short form, and its help link is also turned off.
		/// </summary>
		private SymbolProvider.Symbol m_R2682Symbol;

		/// <summary>
		/// Bound with the unit flag and 0. Unlike the eight symbols whose help links are turned
		/// off, it keeps its description's help-link setting.
		/// </summary>
		private SymbolProvider.Symbol m_R2521Symbol;

		private SymbolProvider.Symbol m_R2672Symbol;

		/// <summary>
		/// Bound with the unit flag and 0 like 2521, but its help link is turned off.
		/// </summary>
		private SymbolProvider.Symbol m_R2522Symbol;

		private SymbolProvider.Symbol m_R2681Symbol;

		/// <summary>
		/// HandlingLEDs reads this word for bits 4, 5 and 6, and each bit lights one LED.
		/// </summary>
		private SymbolProvider.Symbol m_R2090Symbol;

		/// <summary>
		/// HandlingLEDs reads this symbol's CurrentValue straight from the field instead of through
		/// the shared reader. It is also the only symbol bound through the positional overload.
		/// </summary>
		private SymbolProvider.Symbol m_P2575Symbol;

		/// <summary>
		/// HandlingLEDs reads this word for bits 1, 10, 11 and 15, and each bit drives its own LED.
		/// </summary>
		private SymbolProvider.Symbol m_R2684Symbol;

		/// <summary>
		/// Only bit 2 of this word is used, for the fixed-setpoint LED.
		/// </summary>
		private SymbolProvider.Symbol m_R2683Symbol;

		/// <summary>
		/// Its bindings carry no bit index. HandlingLEDs sets the four mode LEDs from bits 0 to 5
		/// of this word.
		/// </summary>
		private SymbolProvider.Symbol m_P2669Symbol;

		/// <summary>
		/// Assigned only when Initialize gets non-null parameters. It is read only when the
		/// fixed-setpoint dialog is opened.
		/// </summary>
		private IPropertyContainer m_propertyContainers;

        /// <summary>
        /// Stored next to the property container so that the dialog is built from the same
        /// parameters the panel received.
        /// </summary>
        private NameObjectCollection m_parameters;

		/// <summary>
		/// Starts with the image switch_1_0_oben from InitializeComponent. Only
		/// UpdateSwitchBasedOnTransferTypeSelection changes it afterwards.
		/// </summary>
		private Siemens.Automation.UI.Controls.PictureBox Picture_Switch;

		/// <summary>
		/// S1 to S5 are solid lines drawn near the switch picture and its two LEDs. No code outside
		/// InitializeComponent touches them.
		/// </summary>
		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl S1_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl S2_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl S3_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl S4_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl S5_Line;

		/// <summary>
		/// Besides showing bit 12 of word 2091, this LED's State is the value the switch picture
		/// reads.
		/// </summary>
		private Siemens.Automation.UI.Controls.LED LED_R2091_12;

		private Siemens.Automation.UI.Controls.LED LED_R2090_6;

		private Siemens.Automation.UI.Controls.Label Label_TransferType_Selection;

		private Siemens.Automation.UI.Controls.Label Label_Setpoint_acceptance_SignalEdge;

		private Siemens.Automation.UI.Controls.Label Label_Continuous;

		/// <summary>
		/// InitializeComponent wires this button to open the fixed-setpoint dialog. It shows only
		/// its icon and has empty text.
		/// </summary>
		private Siemens.Automation.UI.Controls.IconicButton ConfigureFixedSetpointsButton;

		/// <summary>
		/// The Rectangle lines are dashed LineControls that form a frame. They are layout only, and
		/// no other method reads them.
		/// </summary>
		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Horizon_Up_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Verticle_Left_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Verticle_Right_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Horizon_Down_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Horizon_Small_Left_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Verticle_Small_Left_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Horizon_Small_Right_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Rectangle_Verticle_Big_Right_Line;

		/// <summary>
		/// Each line here is drawn beside a bound field or LED. The Circle_Line variants start with
		/// a circle anchor instead of a round one.
		/// </summary>
		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2060_5_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2060_7_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2050_4_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2050_9_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2050_10_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2091_15_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2090_5_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2090_4_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2091_8_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2091_14_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2091_9_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2091_10_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl P2575_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2684_15_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2683_02_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2684_10_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2684_11_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2684_01_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2671_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2682_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2521_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2672_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2522_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2681_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2060_5_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2060_7_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2050_4_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2050_9_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2050_10_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2671_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2682_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2521_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2672_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2522_Circle_Line;

		private Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl R2681_Circle_Line;

		/// <summary>
		/// Each LED below copies one bit of a word read in HandlingLEDs, with three exceptions.
		/// LED_P2575 compares a whole value, and LED_2669_1 and LED_2669_3 each combine two bits.
		/// </summary>
		private Siemens.Automation.UI.Controls.LED LED_R2091_15;

		private Siemens.Automation.UI.Controls.LED LED_R2090_5;

		private Siemens.Automation.UI.Controls.LED LED_R2090_4;

		private Siemens.Automation.UI.Controls.LED LED_R2091_8;

		private Siemens.Automation.UI.Controls.LED LED_R2091_14;

		private Siemens.Automation.UI.Controls.LED LED_R2091_9;

		private Siemens.Automation.UI.Controls.LED LED_R2091_10;

		private Siemens.Automation.UI.Controls.LED LED_P2575;

		private Siemens.Automation.UI.Controls.LED LED_R2684_15;

		private Siemens.Automation.UI.Controls.LED LED_R2683_2;

		private Siemens.Automation.UI.Controls.LED LED_R2684_10;

		private Siemens.Automation.UI.Controls.LED LED_R2684_11;

		private Siemens.Automation.UI.Controls.LED LED_R2684_1;

		/// <summary>
		/// Mode LEDs: 0 and 2 follow one bit each of word 2669, while 1 and 3 each light on an OR
		/// of two bits.
		/// </summary>
		private Siemens.Automation.UI.Controls.LED LED_2669_0;

		private Siemens.Automation.UI.Controls.LED LED_2669_1;

		private Siemens.Automation.UI.Controls.LED LED_2669_2;

		private Siemens.Automation.UI.Controls.LED LED_2669_3;

		/// <summary>
		/// Each label starts with its control name as text and gets its translated text in
		/// Initialize. Most are also passed to the binding of their field or LED.
		/// </summary>
		private Siemens.Automation.UI.Controls.Label Label_Selection;

		private Siemens.Automation.UI.Controls.Label Label_Intermediate_Stop_Low_active;

		private Siemens.Automation.UI.Controls.Label Label_Reject_Traversing_task_low_active;

		private Siemens.Automation.UI.Controls.Label Label_Position_Type;

		private Siemens.Automation.UI.Controls.Label Label_Setting_up_Selection;

		private Siemens.Automation.UI.Controls.Label Label_Direct_Selection_Positive;

		private Siemens.Automation.UI.Controls.Label Label_Direct_Selection_Negative;

		private Siemens.Automation.UI.Controls.Label Label_Jerk_limiting_Activation;

		private Siemens.Automation.UI.Controls.Label Label_Position_Setpoint;

		private Siemens.Automation.UI.Controls.Label Label_Velocity_Setpoint;

		private Siemens.Automation.UI.Controls.Label Label_Velocity_override;

		private Siemens.Automation.UI.Controls.Label Label_Acceleration_override;

		private Siemens.Automation.UI.Controls.Label Label_Deceleration_override;

		private Siemens.Automation.UI.Controls.Label Label_Traversing_command_active;

		private Siemens.Automation.UI.Controls.Label Label_Setpoint_Fixed;

		private Siemens.Automation.UI.Controls.Label Label_Target_Position_reached;

		private Siemens.Automation.UI.Controls.Label Label_Reference_point_set;

		private Siemens.Automation.UI.Controls.Label Label_Flying_Reference_active;

		private Siemens.Automation.UI.Controls.Label Label_Actual_Position_Setpoint;

		private Siemens.Automation.UI.Controls.Label Label_Residual_Distance;

		private Siemens.Automation.UI.Controls.Label Label_Position_Actual_Value;

		private Siemens.Automation.UI.Controls.Label Label_Actual_Velocity_Setpoint;

		private Siemens.Automation.UI.Controls.Label Label_Velocity_Actual_Value;

		private Siemens.Automation.UI.Controls.Label Label_Velocity_override_Effective;

		private Siemens.Automation.UI.Controls.Label Label_Positioning_MDI;

		private Siemens.Automation.UI.Controls.Label Label_Configure_Fixed_Setpoints;

		private Siemens.Automation.UI.Controls.Label Label_Operating_mode_active;

		private Siemens.Automation.UI.Controls.Label Label_Jog;

		private Siemens.Automation.UI.Controls.Label Label_Homing;

		private Siemens.Automation.UI.Controls.Label Label_Traversing;

		/// <summary>
		/// Text only: no binding or LED refers to this label.
		/// </summary>
		private Siemens.Automation.UI.Controls.Label Label_Blocks;

		private Siemens.Automation.UI.Controls.Label Label_MDI;

		/// <summary>
		/// The five 2060 and 2050 fields are hexadecimal with value checking off. The six
		/// right-hand fields keep checking on.
		/// </summary>
		private Siemens.Automation.UI.Controls.TextBox EditField_R2060_5;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2060_7;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2050_4;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2050_9;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2050_10;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2671;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2682;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2521;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2672;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2522;

		private Siemens.Automation.UI.Controls.TextBox EditField_R2681;

        /// <summary>
        /// This is the fixed help identifier returned for this panel.
        /// </summary>
        internal override int HelpId => 160012;

        /// <summary>
        /// Creates the controls without a factory and without BaseInit. Symbols, bindings and texts
        /// still wait for Initialize.
        /// </summary>
        internal DirectSetpointSpecificationCtl()
		{
            // DPI scaling is applied before InitializeComponent, so the designer sizes below are
            // set on an already scaled control.
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            // Layout resumes once every child control has been added, so the panel is laid out in
            // one pass.
            ResumeLayout();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one also calls BaseInit with the factory.
        /// </summary>
        internal DirectSetpointSpecificationCtl(IUserControlFactory factory) : base(factory)
        {
            // The base constructor has already received the factory before this body runs. The
            // steps then follow the same order as the parameterless constructor.
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            // BaseInit runs after InitializeComponent, so every child control exists when it is
            // called, and it runs before layout resumes.
            BaseInit();
            ResumeLayout();
        }

		/// <summary>
		/// Sets the panel up in a fixed order: base initialization, symbol fetch, help-link flags,
		/// bindings, texts, vertical adaptation, event subscription, then a state pass.
		/// </summary>
		public void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			// Paired with the ResumeLayout at the end. It holds layout during the many text and
			// binding assignments, including the null-parameters path.
			SuspendLayout();
			// With null parameters the whole set-up is skipped. The symbol fields, the stored
			// container and the bindings stay unset, and only the state pass and the layout resume
			// run.
			if (parameters != null)
			{
				// Runs before the two references are stored and before any symbol is fetched
				// through Symbols.
				base.baseInitialize(propertyContainer, parameters);
				// Only the fixed-setpoint button handler reads these two fields back.
				m_parameters = parameters;
				m_propertyContainers = propertyContainer;
				// Every symbol is fetched with the same first argument, 2. The fields stay null
				// when parameters is null, which is why Dispose checks each one.
				m_R2091Symbol = Symbols.getSymbol(2, 2091);
				m_R2060Symbol = Symbols.getSymbol(2, 2060);
				m_R2050Symbol = Symbols.getSymbol(2, 2050);
				m_R2671Symbol = Symbols.getSymbol(2, 2671);
				m_R2682Symbol = Symbols.getSymbol(2, 2682);
				m_R2521Symbol = Symbols.getSymbol(2, 2521);
				m_R2672Symbol = Symbols.getSymbol(2, 2672);
				m_R2522Symbol = Symbols.getSymbol(2, 2522);
				m_R2681Symbol = Symbols.getSymbol(2, 2681);
				m_R2090Symbol = Symbols.getSymbol(2, 2090);
				m_P2575Symbol = Symbols.getSymbol(2, 2575);
				m_R2684Symbol = Symbols.getSymbol(2, 2684);
				m_R2683Symbol = Symbols.getSymbol(2, 2683);
				m_P2669Symbol = Symbols.getSymbol(2, 2669);
				// These help-link flags are set on the symbol descriptions before any binding is
				// created from the symbols.
				m_R2522Symbol.SymbolDescription.IsHelpLinkRequired = false;
				// Eight of the fourteen symbols lose the help link. 2091, 2060, 2050, 2521, 2090
				// and P2575 keep whatever their descriptions already hold.
				m_R2682Symbol.SymbolDescription.IsHelpLinkRequired = false;
				m_R2683Symbol.SymbolDescription.IsHelpLinkRequired = false;
				m_R2684Symbol.SymbolDescription.IsHelpLinkRequired = false;
				m_P2669Symbol.SymbolDescription.IsHelpLinkRequired = false;
				m_R2671Symbol.SymbolDescription.IsHelpLinkRequired = false;
				m_R2672Symbol.SymbolDescription.IsHelpLinkRequired = false;
				m_R2681Symbol.SymbolDescription.IsHelpLinkRequired = false;
				int index = 0;
				// The array holds 30 slots. The chain below starts at index 0 and pre-increments,
				// filling indexes 0 through 28, so the order of the lines sets each binding's
				// slot.
				PropertyBindings = new Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding[30];
				// Bindings for hexadecimal fields pass hasUnit and a number equal to the suffix of
				// the field name, here 4 for EditField_R2050_4.
				PropertyBindings[index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2050Symbol, Label_Velocity_override, EditField_R2050_4, hasUnit: true, 4);
				// The short form, with only validation, owner, symbol, label and field, is used
				// for 2671, 2682, 2672 and 2681.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2671Symbol, Label_Actual_Position_Setpoint, EditField_R2671);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2682Symbol, Label_Residual_Distance, EditField_R2682);
				// 2521 and 2522 pass hasUnit with 0 instead of a field suffix.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2521Symbol, Label_Position_Actual_Value, EditField_R2521, hasUnit: true, 0);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2672Symbol, Label_Actual_Velocity_Setpoint, EditField_R2672);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2522Symbol, Label_Velocity_Actual_Value, EditField_R2522, hasUnit: true, 0);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2681Symbol, Label_Velocity_override_Effective, EditField_R2681);
				// LED bindings pass -1 where field bindings pass their number, then the bit index.
				// Here it is 5, the same bit HandlingLEDs reads for LED_R2090_5.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2090Symbol, Label_Intermediate_Stop_Low_active, LED_R2090_5, hasUnit: true, -1, 5);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2090Symbol, Label_Reject_Traversing_task_low_active, LED_R2090_4, hasUnit: true, -1, 4);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2684Symbol, Label_Traversing_command_active, LED_R2684_15, hasUnit: true, -1, 15);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2683Symbol, Label_Setpoint_Fixed, LED_R2683_2, hasUnit: true, -1, 2);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2684Symbol, Label_Target_Position_reached, LED_R2684_10, hasUnit: true, -1, 10);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2684Symbol, Label_Reference_point_set, LED_R2684_11, hasUnit: true, -1, 11);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2684Symbol, Label_Flying_Reference_active, LED_R2684_1, hasUnit: true, -1, 1);
				// The four mode LEDs are bound without a bit index. Their State comes only from
				// HandlingLEDs.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_P2669Symbol, Label_Jog, LED_2669_0);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_P2669Symbol, Label_Homing, LED_2669_1);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_P2669Symbol, Label_Traversing, LED_2669_2);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_P2669Symbol, Label_MDI, LED_2669_3);
				// This is the only binding built through the positional overload, with a null list
				// and both trailing indexes -1.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, m_P2575Symbol, Label_Jerk_limiting_Activation, LED_P2575, (IList)null, true, false, -1, -1);
				// Bit 12 of 2091 drives LED_R2091_12, whose State later chooses the switch
				// picture.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2091Symbol, Label_TransferType_Selection, LED_R2091_12, hasUnit: true, -1, 12);
				// From here to the R2060 rows the bit is the one HandlingLEDs reads for the LED.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2090Symbol, Label_Setpoint_acceptance_SignalEdge, LED_R2090_6, hasUnit: true, -1, 6);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2091Symbol, Label_Selection, LED_R2091_15, hasUnit: true, -1, 15);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2091Symbol, Label_Position_Type, LED_R2091_8, hasUnit: true, -1, 8);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2091Symbol, Label_Setting_up_Selection, LED_R2091_14, hasUnit: true, -1, 14);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2091Symbol, Label_Direct_Selection_Positive, LED_R2091_9, hasUnit: true, -1, 9);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2091Symbol, Label_Direct_Selection_Negative, LED_R2091_10, hasUnit: true, -1, 10);
				// The last four slots bind the hexadecimal fields of 2060 and 2050, each with its
				// field-name suffix as the number.
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2060Symbol, Label_Position_Setpoint, EditField_R2060_5, hasUnit: true, 5);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2060Symbol, Label_Velocity_Setpoint, EditField_R2060_7, hasUnit: true, 7);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2050Symbol, Label_Acceleration_override, EditField_R2050_9, hasUnit: true, 9);
				PropertyBindings[++index] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(validation: true, this, m_R2050Symbol, Label_Deceleration_override, EditField_R2050_10, hasUnit: true, 10);
				// Each label gets the string form of a MultiLanguageString built from its
				// resource. This replaces the control name that InitializeComponent used as
				// placeholder text.
				Label_Intermediate_Stop_Low_active.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Intermediate_Stop_Low_active).ToString();
				Label_Reject_Traversing_task_low_active.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Reject_Traversing_task_low_active).ToString();
				Label_Jerk_limiting_Activation.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Jerk_limiting_Activation).ToString();
				Label_Velocity_override.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Velocity_override).ToString();
				Label_Traversing_command_active.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Traversing_command_active).ToString();
				Label_Setpoint_Fixed.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Setpoint_Fixed).ToString();
				Label_Target_Position_reached.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Target_Position_reached).ToString();
				Label_Reference_point_set.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Reference_point_set).ToString();
				Label_Flying_Reference_active.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Flying_Reference_active).ToString();
				Label_Actual_Position_Setpoint.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Actual_Position_Setpoint).ToString();
				Label_Residual_Distance.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Residual_Distance).ToString();
				Label_Position_Actual_Value.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Position_Actual_Value).ToString();
				Label_Actual_Velocity_Setpoint.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Actual_Velocity_Setpoint).ToString();
				Label_Velocity_Actual_Value.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Velocity_Actual_Value).ToString();
				Label_Velocity_override_Effective.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Velocity_override_Effective).ToString();
				// This label gets text only and is in no binding.
				Label_Operating_mode_active.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Operating_mode_active).ToString();
				Label_Jog.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Jog).ToString();
				// The homing label takes its text from the resource Text_Label2669_1, not from one
				// named after the label.
				Label_Homing.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label2669_1).ToString();
				Label_Traversing.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Traversing).ToString();
				// Label_Blocks gets text here but, like Label_Continuous, is passed to no binding.
				Label_Blocks.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Label_Blocks).ToString();
				Label_MDI.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_MDI).ToString();
				// Only the five hexadecimal edit fields get the hex unit text. They are the ones
				// InitializeComponent marks Hexadecimal with validation off.
				EditField_R2050_4.UnitText = new MultiLanguageString(UI.Resources.V90PNResources.Text_HexUnit).ToString();
				EditField_R2060_5.UnitText = new MultiLanguageString(UI.Resources.V90PNResources.Text_HexUnit).ToString();
				EditField_R2050_9.UnitText = new MultiLanguageString(UI.Resources.V90PNResources.Text_HexUnit).ToString();
				EditField_R2050_10.UnitText = new MultiLanguageString(UI.Resources.V90PNResources.Text_HexUnit).ToString();
				EditField_R2060_7.UnitText = new MultiLanguageString(UI.Resources.V90PNResources.Text_HexUnit).ToString();
				Label_TransferType_Selection.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_TransferType_Selection).ToString();
				Label_Setpoint_acceptance_SignalEdge.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Setpoint_acceptance_SignalEdge).ToString();
				Label_Continuous.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Continuous).ToString();
				Label_Selection.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Selection).ToString();
				Label_Position_Type.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Position_Type).ToString();
				Label_Setting_up_Selection.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Setting_up_Selection).ToString();
				Label_Direct_Selection_Positive.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Direct_Selection_Positive).ToString();
				Label_Direct_Selection_Negative.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Direct_Selection_Negative).ToString();
				Label_Position_Setpoint.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Position_Setpoint).ToString();
				Label_Velocity_Setpoint.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Velocity_Setpoint).ToString();
				Label_Acceleration_override.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Acceleration_override).ToString();
				Label_Deceleration_override.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Deceleration_override).ToString();
				Label_Positioning_MDI.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Positioning_MDI).ToString();
				Label_Configure_Fixed_Setpoints.Text = new MultiLanguageString(UI.Resources.V90PNResources.Text_Label_Configure_Fixed_Setpoints).ToString();
				// This is called after every label text is assigned, so it sees the final
				// translated texts.
				AdaptVertical();
				// One handler serves all fourteen symbols. A change on any of them, even one
				// HandlingLEDs never reads, triggers a full refresh of every LED. Each
				// subscription here is paired with an unsubscription in Dispose.
				m_R2050Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2671Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2682Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2521Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2672Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2522Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2681Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2090Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_P2575Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2684Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2683Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_P2669Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2091Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
				m_R2060Symbol.ValueChangedEvent += LEDStatus_ValueChangedEvent;
			}
			// This runs even when parameters is null, so the control gets a state pass without
			// bindings or symbols. StateChanged must therefore tolerate null symbol fields.
			StateChanged(sender: null, (Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.StateEventArg)null);
			// Layout resumes after the state pass, so anything that pass changes is laid out
			// together with the texts set above.
			ResumeLayout();
		}

		/// <summary>
		/// Refreshes every LED and the switch picture from live values, and is reached only through
		/// the shared value-changed handler. Words are read by number through
		/// Utility.GetCurrentValue, not through the symbol fields, except for P2575.
		/// </summary>
		private void HandlingLEDs()
		{
			// Offline, nothing here runs, so every LED and the switch picture keep whatever state
			// they last had.
			if (base.IsOnline)
			{
				// All five words are reread on every call, whichever symbol raised the event. The
				// LEDs are therefore always set from one consistent read.
				int r2090Value = Common.Utility.GetCurrentValue(Symbols, base.SymbolReader, 2, 2090, base.IsOnline);
				// base.IsOnline is passed again, although this branch already requires it to be
				// true.
				int r2684Value = Common.Utility.GetCurrentValue(Symbols, base.SymbolReader, 2, 2684, base.IsOnline);
				int r2683Value = Common.Utility.GetCurrentValue(Symbols, base.SymbolReader, 2, 2683, base.IsOnline);
				int p2669Value = Common.Utility.GetCurrentValue(Symbols, base.SymbolReader, 2, 2669, base.IsOnline);
				int r2091Value = Common.Utility.GetCurrentValue(Symbols, base.SymbolReader, 2, 2091, base.IsOnline);
				// Each flag below tests one bit index of a word read above. The same word feeds
				// several LEDs, so one read serves them all.
				bool setpointAcceptanceEdge = SymbolDescription.getBit(r2090Value, 6);
				// For example, r2090Value 0x60 (96) sets bits 5 and 6 and clears bit 4. The edge
				// and stop LEDs light, and the reject LED stays off.
				bool intermediateStop = SymbolDescription.getBit(r2090Value, 5);
				bool rejectTraversingTask = SymbolDescription.getBit(r2090Value, 4);
				// For example, r2684Value 0x8C02 sets bits 15, 11, 10 and 1, which lights all four
				// LEDs fed from that word.
				bool traversingCommandActive = SymbolDescription.getBit(r2684Value, 15);
				bool setpointFixed = SymbolDescription.getBit(r2683Value, 2);
				bool targetPositionReached = SymbolDescription.getBit(r2684Value, 10);
				bool referencePointSet = SymbolDescription.getBit(r2684Value, 11);
				bool flyingReferenceActive = SymbolDescription.getBit(r2684Value, 1);
				bool jogActive = SymbolDescription.getBit(p2669Value, 0);
				bool homingActive = SymbolDescription.getBit(p2669Value, 1);
				// Bit 5 is read only to widen the homing LED. No LED of its own shows it.
				bool homingBit5Active = SymbolDescription.getBit(p2669Value, 5);
				bool traversingActive = SymbolDescription.getBit(p2669Value, 2);
				bool mdiActive = SymbolDescription.getBit(p2669Value, 3);
				// Bit 4 likewise only widens the MDI LED.
				bool mdiBit4Active = SymbolDescription.getBit(p2669Value, 4);
				// For example, r2091Value 0x1000 (4096) sets only bit 12. LED_R2091_12 lights and
				// the other five 2091 LEDs stay off.
				bool transferTypeSelected = SymbolDescription.getBit(r2091Value, 12);
				bool selectionActive = SymbolDescription.getBit(r2091Value, 15);
				bool positionTypeActive = SymbolDescription.getBit(r2091Value, 8);
				bool settingUpSelected = SymbolDescription.getBit(r2091Value, 14);
				bool directPositiveSelected = SymbolDescription.getBit(r2091Value, 9);
				bool directNegativeSelected = SymbolDescription.getBit(r2091Value, 10);
				// This LED lights only when the raw value is exactly 65536. Any other value,
				// including other nonzero ones, leaves it off. Convert.ToInt32 turns a null
				// CurrentValue into 0, so a missing value also shows off.
				LED_P2575.State = Convert.ToInt32(m_P2575Symbol.CurrentValue) == 65536;
				// With p2669Value 0x0A (binary 1010), bit 0 is clear so jog is off, bit 1 lights
				// homing, bit 2 leaves traversing off and bit 3 lights MDI.
				LED_2669_0.State = jogActive;
				// The homing LED is an OR of two bits of the same word. For example, with bit 5
				// set and bit 1 clear it still lights.
				LED_2669_1.State = (homingActive || homingBit5Active);
				LED_2669_2.State = traversingActive;
				// The MDI LED is likewise an OR of bits 3 and 4 of p2669Value. Either one alone
				// turns it on.
				LED_2669_3.State = (mdiActive || mdiBit4Active);
				// The LEDs below each copy one flag, so their order among themselves does not
				// matter. Only LED_R2091_12 has to come before the picture update.
				LED_R2090_6.State = setpointAcceptanceEdge;
				LED_R2090_5.State = intermediateStop;
				LED_R2090_4.State = rejectTraversingTask;
				LED_R2684_15.State = traversingCommandActive;
				LED_R2683_2.State = setpointFixed;
				LED_R2684_10.State = targetPositionReached;
				LED_R2684_11.State = referencePointSet;
				LED_R2684_1.State = flyingReferenceActive;
				LED_R2091_12.State = transferTypeSelected;
				LED_R2091_15.State = selectionActive;
				LED_R2091_8.State = positionTypeActive;
				LED_R2091_14.State = settingUpSelected;
				LED_R2091_9.State = directPositiveSelected;
				LED_R2091_10.State = directNegativeSelected;
				// This must stay after the LED_R2091_12 assignment, because the switch picture
				// reads that LED's State, not the bit. Moving it earlier would show the previous
				// cycle's switch position.
				UpdateSwitchBasedOnTransferTypeSelection();
			}
		}

		/// <summary>
		/// Chooses one of two images from the State of LED_R2091_12. HandlingLEDs calls it only
		/// while online, so offline the picture keeps its last image, as the LEDs do.
		/// </summary>
		private void UpdateSwitchBasedOnTransferTypeSelection()
		{
			// The switch shows the picture for bit 12 of r2091 through the LED state. Both
			// branches load a DPI-scaled image, matching the default set in InitializeComponent.
			if (LED_R2091_12.State)
			{				
                // switch_1_1_oben is shown while the LED is on. The off case returns to the image
                // InitializeComponent starts with.
                Picture_Switch.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(UI.Resources.V90PNResources.switch_1_1_oben);
			}
			else
			{
                Picture_Switch.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(UI.Resources.V90PNResources.switch_1_0_oben);
			}
		}

		/// <summary>
		/// All fourteen symbols share this handler. Sender and event data are ignored because
		/// HandlingLEDs rereads every value itself.
		/// </summary>
		private void LEDStatus_ValueChangedEvent(object sender, EventArgs e)
		{
			HandlingLEDs();
		}

		/// <summary>
		/// The dialog is modal and receives the same property container and parameters this panel
		/// was initialized with. Both are null if Initialize was skipped.
		/// </summary>
		private void MDIFixedSetpointConfig_Click(object sender, EventArgs e)
		{
            // Both arguments come from Initialize, and no owner window is passed to the dialog.
            MDIFixedSetpointConfigDlgWindow dialog = new MDIFixedSetpointConfigDlgWindow(m_propertyContainers, m_parameters);
            // ShowDialog blocks until the dialog closes. Its result is not used, so the panel does
            // nothing different based on how the dialog ends.
            dialog.ShowDialog();
		}

		/// <summary>
		/// Each unsubscription is guarded because the symbol fields are null when Initialize never
		/// ran or got null parameters.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers are removed only on explicit disposal, but base.Dispose runs on both paths.
			if (disposing)
			{
				// Removal follows the same symbol order as the subscriptions in Initialize, one
				// guarded block per symbol.
				if (m_R2050Symbol != null)
				{
					m_R2050Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2671Symbol != null)
				{
					m_R2671Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2682Symbol != null)
				{
					m_R2682Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2521Symbol != null)
				{
					m_R2521Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2672Symbol != null)
				{
					m_R2672Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2522Symbol != null)
				{
					m_R2522Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2681Symbol != null)
				{
					m_R2681Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2090Symbol != null)
				{
					m_R2090Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_P2575Symbol != null)
				{
					m_P2575Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2684Symbol != null)
				{
					m_R2684Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2683Symbol != null)
				{
					m_R2683Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_P2669Symbol != null)
				{
					m_P2669Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2091Symbol != null)
				{
					m_R2091Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
				if (m_R2060Symbol != null)
				{
					m_R2060Symbol.ValueChangedEvent -= LEDStatus_ValueChangedEvent;
				}
			}
			// Base disposal runs only after every handler has been removed.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every child control, places it at fixed design coordinates, gives it placeholder
		/// text equal to its name and adds it to Controls. It also sets the default switch image,
		/// marks the five 2060 and 2050 fields hexadecimal and wires the button click to
		/// MDIFixedSetpointConfig_Click. It ends with ResumeLayout(false), and each constructor
		/// still calls its own ResumeLayout afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectSetpointSpecificationCtl));
			this.Picture_Switch = new Siemens.Automation.UI.Controls.PictureBox();
			this.S1_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.S2_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.S3_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.S4_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.S5_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.LED_R2091_12 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2090_6 = new Siemens.Automation.UI.Controls.LED();
			this.Label_TransferType_Selection = new Siemens.Automation.UI.Controls.Label();
			this.Label_Setpoint_acceptance_SignalEdge = new Siemens.Automation.UI.Controls.Label();
			this.Label_Continuous = new Siemens.Automation.UI.Controls.Label();
			this.ConfigureFixedSetpointsButton = new Siemens.Automation.UI.Controls.IconicButton();
			this.Rectangle_Horizon_Up_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Rectangle_Verticle_Left_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Rectangle_Verticle_Right_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Rectangle_Horizon_Down_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Rectangle_Horizon_Small_Left_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Rectangle_Verticle_Small_Left_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Rectangle_Horizon_Small_Right_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Rectangle_Verticle_Big_Right_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2060_5_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2060_7_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2050_4_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2050_9_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2050_10_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2091_15_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2090_5_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2090_4_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2091_8_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2091_14_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2091_9_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2091_10_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.P2575_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2684_15_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2683_02_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2684_10_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2684_11_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2684_01_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2671_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2682_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2521_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2672_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2522_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2681_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2060_5_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2060_7_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2050_4_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2050_9_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2050_10_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2671_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2682_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2521_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2672_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2522_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.R2681_Circle_Line = new Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.LED_R2091_15 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2090_5 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2090_4 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2091_8 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2091_14 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2091_9 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2091_10 = new Siemens.Automation.UI.Controls.LED();
			this.LED_P2575 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2684_15 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2683_2 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2684_10 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2684_11 = new Siemens.Automation.UI.Controls.LED();
			this.LED_R2684_1 = new Siemens.Automation.UI.Controls.LED();
			this.LED_2669_0 = new Siemens.Automation.UI.Controls.LED();
			this.LED_2669_1 = new Siemens.Automation.UI.Controls.LED();
			this.LED_2669_2 = new Siemens.Automation.UI.Controls.LED();
			this.LED_2669_3 = new Siemens.Automation.UI.Controls.LED();
			this.Label_Selection = new Siemens.Automation.UI.Controls.Label();
			this.Label_Intermediate_Stop_Low_active = new Siemens.Automation.UI.Controls.Label();
			this.Label_Reject_Traversing_task_low_active = new Siemens.Automation.UI.Controls.Label();
			this.Label_Position_Type = new Siemens.Automation.UI.Controls.Label();
			this.Label_Setting_up_Selection = new Siemens.Automation.UI.Controls.Label();
			this.Label_Direct_Selection_Positive = new Siemens.Automation.UI.Controls.Label();
			this.Label_Direct_Selection_Negative = new Siemens.Automation.UI.Controls.Label();
			this.Label_Jerk_limiting_Activation = new Siemens.Automation.UI.Controls.Label();
			this.Label_Position_Setpoint = new Siemens.Automation.UI.Controls.Label();
			this.Label_Velocity_Setpoint = new Siemens.Automation.UI.Controls.Label();
			this.Label_Velocity_override = new Siemens.Automation.UI.Controls.Label();
			this.Label_Acceleration_override = new Siemens.Automation.UI.Controls.Label();
			this.Label_Deceleration_override = new Siemens.Automation.UI.Controls.Label();
			this.Label_Traversing_command_active = new Siemens.Automation.UI.Controls.Label();
			this.Label_Setpoint_Fixed = new Siemens.Automation.UI.Controls.Label();
			this.Label_Target_Position_reached = new Siemens.Automation.UI.Controls.Label();
			this.Label_Reference_point_set = new Siemens.Automation.UI.Controls.Label();
			this.Label_Flying_Reference_active = new Siemens.Automation.UI.Controls.Label();
			this.Label_Actual_Position_Setpoint = new Siemens.Automation.UI.Controls.Label();
			this.Label_Residual_Distance = new Siemens.Automation.UI.Controls.Label();
			this.Label_Position_Actual_Value = new Siemens.Automation.UI.Controls.Label();
			this.Label_Actual_Velocity_Setpoint = new Siemens.Automation.UI.Controls.Label();
			this.Label_Velocity_Actual_Value = new Siemens.Automation.UI.Controls.Label();
			this.Label_Velocity_override_Effective = new Siemens.Automation.UI.Controls.Label();
			this.Label_Positioning_MDI = new Siemens.Automation.UI.Controls.Label();
			this.Label_Configure_Fixed_Setpoints = new Siemens.Automation.UI.Controls.Label();
			this.Label_Operating_mode_active = new Siemens.Automation.UI.Controls.Label();
			this.Label_Jog = new Siemens.Automation.UI.Controls.Label();
			this.Label_Homing = new Siemens.Automation.UI.Controls.Label();
			this.Label_Traversing = new Siemens.Automation.UI.Controls.Label();
			this.Label_MDI = new Siemens.Automation.UI.Controls.Label();
			this.Label_Blocks = new Siemens.Automation.UI.Controls.Label();
			this.EditField_R2060_5 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2060_7 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2050_4 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2050_9 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2050_10 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2671 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2682 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2521 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2672 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2522 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField_R2681 = new Siemens.Automation.UI.Controls.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.Picture_Switch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2060_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2060_7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2671)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2682)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2521)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2672)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2522)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2681)).BeginInit();
            this.Picture_Switch.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.switch_1_0_oben);
            this.Picture_Switch.Location = new System.Drawing.Point(371, 104);
			this.Picture_Switch.Name = "Picture_Switch";
			this.Picture_Switch.Size = new System.Drawing.Size(47, 47);
			this.Picture_Switch.TabIndex = 3;
			this.Picture_Switch.TabStop = false;
			this.S1_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S1_Line.EndPoint = new System.Drawing.Point(125, 5);
			this.S1_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.S1_Line.Location = new System.Drawing.Point(275, 39);
			this.S1_Line.Name = "S1_Line";
			this.S1_Line.Size = new System.Drawing.Size(390, 10);
			this.S1_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S1_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.S1_Line.TabIndex = 6;
			this.S1_Line.Text = "S1_Line";
			this.S2_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S2_Line.EndPoint = new System.Drawing.Point(5, 70);
			this.S2_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.S2_Line.Location = new System.Drawing.Point(390, 39);
			this.S2_Line.Name = "S2_Line";
			this.S2_Line.Size = new System.Drawing.Size(390, 10);
			this.S2_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S2_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.S2_Line.TabIndex = 6;
			this.S2_Line.Text = "S2_Line";
			this.S3_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S3_Line.EndPoint = new System.Drawing.Point(102, 5);
			this.S3_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.S3_Line.Location = new System.Drawing.Point(275, 112);
			this.S3_Line.Name = "S3_Line";
			this.S3_Line.Size = new System.Drawing.Size(390, 10);
			this.S3_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S3_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.S3_Line.TabIndex = 6;
			this.S3_Line.Text = "S3_Line";
			this.S4_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S4_Line.EndPoint = new System.Drawing.Point(102, 5);
			this.S4_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.S4_Line.Location = new System.Drawing.Point(275, 135);
			this.S4_Line.Name = "S4_Line";
			this.S4_Line.Size = new System.Drawing.Size(390, 10);
			this.S4_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S4_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.S4_Line.TabIndex = 6;
			this.S4_Line.Text = "S4_Line";
			this.S5_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S5_Line.EndPoint = new System.Drawing.Point(130, 5);
			this.S5_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.S5_Line.Location = new System.Drawing.Point(378, 123);
			this.S5_Line.Name = "S5_Line";
			this.S5_Line.Size = new System.Drawing.Size(390, 10);
			this.S5_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.S5_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.S5_Line.TabIndex = 6;
			this.S5_Line.Text = "S5_Line";
			this.LED_R2091_12.BringToFront();
			this.LED_R2091_12.Location = new System.Drawing.Point(297, 36);
			this.LED_R2091_12.Name = "LED_R2091_12";
			this.LED_R2091_12.Size = new System.Drawing.Size(14, 14);
			this.LED_R2090_6.BringToFront();
			this.LED_R2090_6.Location = new System.Drawing.Point(297, 109);
			this.LED_R2090_6.Name = "LED_R2090_6";
			this.LED_R2090_6.Size = new System.Drawing.Size(14, 14);
			this.Label_TransferType_Selection.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_TransferType_Selection.Location = new System.Drawing.Point(80, 35);
			this.Label_TransferType_Selection.Name = "Label_TransferType_Selection";
			this.Label_TransferType_Selection.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_TransferType_Selection.Size = new System.Drawing.Size(200, 18);
			this.Label_TransferType_Selection.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_TransferType_Selection.Text = this.Label_TransferType_Selection.Name;
			this.Label_TransferType_Selection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label_Setpoint_acceptance_SignalEdge.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Setpoint_acceptance_SignalEdge.Location = new System.Drawing.Point(0, 108);
			this.Label_Setpoint_acceptance_SignalEdge.Name = "Label_Setpoint_acceptance_SignalEdge";
			this.Label_Setpoint_acceptance_SignalEdge.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Setpoint_acceptance_SignalEdge.Size = new System.Drawing.Size(280, 18);
			this.Label_Setpoint_acceptance_SignalEdge.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Setpoint_acceptance_SignalEdge.Text = this.Label_Setpoint_acceptance_SignalEdge.Name;
			this.Label_Setpoint_acceptance_SignalEdge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label_Continuous.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Continuous.Location = new System.Drawing.Point(50, 130);
			this.Label_Continuous.Name = "Label_Continuous";
			this.Label_Continuous.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Continuous.Size = new System.Drawing.Size(231, 18);
			this.Label_Continuous.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Continuous.Text = this.Label_Continuous.Name;
			this.Label_Continuous.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Rectangle_Horizon_Up_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Up_Line.EndPoint = new System.Drawing.Point(200, 5);
			this.Rectangle_Horizon_Up_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Horizon_Up_Line.Location = new System.Drawing.Point(500, 5);
			this.Rectangle_Horizon_Up_Line.Name = "Rectangle_Horizon_Up_Line";
			this.Rectangle_Horizon_Up_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Horizon_Up_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Up_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Horizon_Up_Line.TabIndex = 6;
			this.Rectangle_Horizon_Up_Line.Text = "Rectangle_Horizon_Up_Line";
			this.Rectangle_Verticle_Left_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Left_Line.EndPoint = new System.Drawing.Point(5, 580);
			this.Rectangle_Verticle_Left_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Verticle_Left_Line.Location = new System.Drawing.Point(500, 5);
			this.Rectangle_Verticle_Left_Line.Name = "Rectangle_Verticle_Left_Line";
			this.Rectangle_Verticle_Left_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Verticle_Left_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Left_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Verticle_Left_Line.TabIndex = 6;
			this.Rectangle_Verticle_Left_Line.Text = "Rectangle_Verticle_Left_Line";
			this.Rectangle_Verticle_Right_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Right_Line.EndPoint = new System.Drawing.Point(5, 580);
			this.Rectangle_Verticle_Right_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Verticle_Right_Line.Location = new System.Drawing.Point(690, 5);
			this.Rectangle_Verticle_Right_Line.Name = "Rectangle_Verticle_Right_Line";
			this.Rectangle_Verticle_Right_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Verticle_Right_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Right_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Verticle_Right_Line.TabIndex = 6;
			this.Rectangle_Verticle_Right_Line.Text = "Rectangle_Verticle_Right_Line";
			this.Rectangle_Horizon_Down_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Down_Line.EndPoint = new System.Drawing.Point(200, 5);
			this.Rectangle_Horizon_Down_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Horizon_Down_Line.Location = new System.Drawing.Point(500, 575);
			this.Rectangle_Horizon_Down_Line.Name = "Rectangle_Horizon_Down_Line";
			this.Rectangle_Horizon_Down_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Horizon_Down_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Down_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Horizon_Down_Line.TabIndex = 6;
			this.Rectangle_Horizon_Down_Line.Text = "Rectangle_Horizon_Down_Line";
			this.Rectangle_Horizon_Small_Left_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Small_Left_Line.EndPoint = new System.Drawing.Point(40, 5);
			this.Rectangle_Horizon_Small_Left_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Horizon_Small_Left_Line.Location = new System.Drawing.Point(470, 280);
			this.Rectangle_Horizon_Small_Left_Line.Name = "Rectangle_Horizon_Small_left";
			this.Rectangle_Horizon_Small_Left_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Horizon_Small_Left_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Small_Left_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Horizon_Small_Left_Line.TabIndex = 6;
			this.Rectangle_Horizon_Small_Left_Line.Text = "Rectangle_Horizon_Small_left";
			this.Rectangle_Verticle_Small_Left_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Small_Left_Line.EndPoint = new System.Drawing.Point(5, 565);
			this.Rectangle_Verticle_Small_Left_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Verticle_Small_Left_Line.Location = new System.Drawing.Point(470, 150);
			this.Rectangle_Verticle_Small_Left_Line.Name = "Rectangle_Verticle_Small_Left_Line";
			this.Rectangle_Verticle_Small_Left_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Verticle_Small_Left_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Small_Left_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Verticle_Small_Left_Line.TabIndex = 6;
			this.Rectangle_Verticle_Small_Left_Line.Text = "Rectangle_Verticle_Small_Left_Line";
			this.Rectangle_Horizon_Small_Right_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Small_Right_Line.EndPoint = new System.Drawing.Point(40, 5);
			this.Rectangle_Horizon_Small_Right_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Horizon_Small_Right_Line.Location = new System.Drawing.Point(691, 280);
			this.Rectangle_Horizon_Small_Right_Line.Name = "Rectangle_Horizon_Small_Right_Line";
			this.Rectangle_Horizon_Small_Right_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Horizon_Small_Right_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Horizon_Small_Right_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Horizon_Small_Right_Line.TabIndex = 6;
			this.Rectangle_Horizon_Small_Right_Line.Text = "Rectangle_Horizon_Small_Right_Line";
			this.Rectangle_Verticle_Big_Right_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Big_Right_Line.EndPoint = new System.Drawing.Point(5, 580);
			this.Rectangle_Verticle_Big_Right_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.Rectangle_Verticle_Big_Right_Line.Location = new System.Drawing.Point(720, 5);
			this.Rectangle_Verticle_Big_Right_Line.Name = "Rectangle_Verticle_Big_Right_Line";
			this.Rectangle_Verticle_Big_Right_Line.Size = new System.Drawing.Size(390, 10);
			this.Rectangle_Verticle_Big_Right_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.Rectangle_Verticle_Big_Right_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.Rectangle_Verticle_Big_Right_Line.TabIndex = 6;
			this.Rectangle_Verticle_Big_Right_Line.Text = "Rectangle_Verticle_Big_Right_Line";
			this.Label_Position_Setpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Position_Setpoint.Location = new System.Drawing.Point(22, 405);
			this.Label_Position_Setpoint.Name = "Label_Position_Setpoint";
			this.Label_Position_Setpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Position_Setpoint.Size = new System.Drawing.Size(250, 18);
			this.Label_Position_Setpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Position_Setpoint.Text = this.Label_Position_Setpoint.Name;
			this.Label_Position_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label_Position_Setpoint.Enabled = true;
			this.R2060_5_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2060_5_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2060_5_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2060_5_Line.Location = new System.Drawing.Point(270, 410);
			this.R2060_5_Line.Name = "R2060_5_Line";
			this.R2060_5_Line.Size = new System.Drawing.Size(390, 10);
			this.R2060_5_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2060_5_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2060_5_Line.TabIndex = 6;
			this.R2060_5_Line.Text = "R2060_5_Line";
			this.R2060_5_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2060_5_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2060_5_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2060_5_Circle_Line.Location = new System.Drawing.Point(370, 350);
			this.R2060_5_Circle_Line.Name = "R2060_5_Circle_Line";
			this.R2060_5_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2060_5_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2060_5_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Velocity_Setpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Velocity_Setpoint.Location = new System.Drawing.Point(22, 476);
			this.Label_Velocity_Setpoint.Name = "Label_Velocity_Setpoint";
			this.Label_Velocity_Setpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Velocity_Setpoint.Size = new System.Drawing.Size(250, 18);
			this.Label_Velocity_Setpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Velocity_Setpoint.Text = this.Label_Velocity_Setpoint.Name;
			this.Label_Velocity_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label_Velocity_Setpoint.Enabled = true;
			this.R2060_7_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2060_7_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2060_7_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2060_7_Line.Location = new System.Drawing.Point(270, 480);
			this.R2060_7_Line.Name = "R2060_7_Line";
			this.R2060_7_Line.Size = new System.Drawing.Size(390, 10);
			this.R2060_7_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2060_7_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2060_7_Line.TabIndex = 6;
			this.R2060_7_Line.Text = "R2060_7_Line";
			this.R2060_7_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2060_7_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2060_7_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2060_7_Circle_Line.Location = new System.Drawing.Point(370, 420);
			this.R2060_7_Circle_Line.Name = "R2060_7_Circle_Line";
			this.R2060_7_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2060_7_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2060_7_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Velocity_override.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Velocity_override.Location = new System.Drawing.Point(22, 546);
			this.Label_Velocity_override.Name = "Label_Velocity_override";
			this.Label_Velocity_override.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Velocity_override.Size = new System.Drawing.Size(250, 18);
			this.Label_Velocity_override.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Velocity_override.Text = this.Label_Velocity_override.Name;
			this.Label_Velocity_override.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label_Velocity_override.Enabled = true;
			this.R2050_4_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_4_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2050_4_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2050_4_Line.Location = new System.Drawing.Point(270, 550);
			this.R2050_4_Line.Name = "R2050_4_Line";
			this.R2050_4_Line.Size = new System.Drawing.Size(390, 10);
			this.R2050_4_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_4_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2050_4_Line.TabIndex = 6;
			this.R2050_4_Line.Text = "R2050_4_Line";
			this.R2050_4_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_4_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2050_4_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2050_4_Circle_Line.Location = new System.Drawing.Point(370, 490);
			this.R2050_4_Circle_Line.Name = "R2050_4_Circle_Line";
			this.R2050_4_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2050_4_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2050_4_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Acceleration_override.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Acceleration_override.Location = new System.Drawing.Point(22, 616);
			this.Label_Acceleration_override.Name = "Label_Acceleration_override";
			this.Label_Acceleration_override.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Acceleration_override.Size = new System.Drawing.Size(250, 18);
			this.Label_Acceleration_override.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Acceleration_override.Text = this.Label_Acceleration_override.Name;
			this.Label_Acceleration_override.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label_Acceleration_override.Enabled = true;
			this.R2050_9_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_9_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2050_9_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2050_9_Line.Location = new System.Drawing.Point(270, 620);
			this.R2050_9_Line.Name = "R2050_9_Line";
			this.R2050_9_Line.Size = new System.Drawing.Size(390, 10);
			this.R2050_9_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_9_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2050_9_Line.TabIndex = 6;
			this.R2050_9_Line.Text = "R2050_9_Line";
			this.R2050_9_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_9_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2050_9_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2050_9_Circle_Line.Location = new System.Drawing.Point(370, 560);
			this.R2050_9_Circle_Line.Name = "R2050_9_Circle_Line";
			this.R2050_9_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2050_9_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2050_9_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Deceleration_override.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Deceleration_override.Location = new System.Drawing.Point(22, 686);
			this.Label_Deceleration_override.Name = "Label_Deceleration_override";
			this.Label_Deceleration_override.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Deceleration_override.Size = new System.Drawing.Size(250, 18);
			this.Label_Deceleration_override.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Deceleration_override.Text = this.Label_Deceleration_override.Name;
			this.Label_Deceleration_override.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label_Deceleration_override.Enabled = true;
			this.R2050_10_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_10_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2050_10_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2050_10_Line.Location = new System.Drawing.Point(270, 690);
			this.R2050_10_Line.Name = "R2050_10_Line";
			this.R2050_10_Line.Size = new System.Drawing.Size(390, 10);
			this.R2050_10_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_10_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2050_10_Line.TabIndex = 6;
			this.R2050_10_Line.Text = "R2050_10_Line";
			this.R2050_10_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2050_10_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2050_10_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2050_10_Circle_Line.Location = new System.Drawing.Point(370, 630);
			this.R2050_10_Circle_Line.Name = "R2050_10_Circle_Line";
			this.R2050_10_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2050_10_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2050_10_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Selection.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Selection.Location = new System.Drawing.Point(105, 160);
			this.Label_Selection.Name = "Label_Selection";
			this.Label_Selection.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Selection.Size = new System.Drawing.Size(300, 18);
			this.Label_Selection.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Selection.Text = this.Label_Selection.Name;
			this.Label_Selection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_R2091_15.BringToFront();
			this.LED_R2091_15.Location = new System.Drawing.Point(430, 163);
			this.LED_R2091_15.Name = "LED_R2091_15";
			this.LED_R2091_15.Size = new System.Drawing.Size(14, 14);
			this.R2091_15_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_15_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2091_15_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2091_15_Line.Location = new System.Drawing.Point(405, 165);
			this.R2091_15_Line.Name = "R2090_15_Line";
			this.R2091_15_Line.Size = new System.Drawing.Size(390, 10);
			this.R2091_15_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_15_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2091_15_Line.TabIndex = 6;
			this.R2091_15_Line.Text = "R2090_15_Line";
			this.Label_Intermediate_Stop_Low_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Intermediate_Stop_Low_active.Location = new System.Drawing.Point(105, 185);
			this.Label_Intermediate_Stop_Low_active.Name = "Label_Intermediate_Stop_Low_active";
			this.Label_Intermediate_Stop_Low_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Intermediate_Stop_Low_active.Size = new System.Drawing.Size(300, 18);
			this.Label_Intermediate_Stop_Low_active.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Intermediate_Stop_Low_active.Text = this.Label_Intermediate_Stop_Low_active.Name;
			this.Label_Intermediate_Stop_Low_active.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_R2090_5.BringToFront();
			this.LED_R2090_5.Location = new System.Drawing.Point(430, 188);
			this.LED_R2090_5.Name = "LED_R2090_5";
			this.LED_R2090_5.Size = new System.Drawing.Size(14, 14);
			this.R2090_5_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2090_5_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2090_5_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2090_5_Line.Location = new System.Drawing.Point(405, 190);
			this.R2090_5_Line.Name = "R2090_5_Line";
			this.R2090_5_Line.Size = new System.Drawing.Size(390, 10);
			this.R2090_5_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2090_5_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2090_5_Line.TabIndex = 6;
			this.R2090_5_Line.Text = "R2090_5_Line";
			this.Label_Reject_Traversing_task_low_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Reject_Traversing_task_low_active.Location = new System.Drawing.Point(105, 210);
			this.Label_Reject_Traversing_task_low_active.Name = "Label_Reject_Traversing_task_low_active";
			this.Label_Reject_Traversing_task_low_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Reject_Traversing_task_low_active.Size = new System.Drawing.Size(300, 18);
			this.Label_Reject_Traversing_task_low_active.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Reject_Traversing_task_low_active.Text = this.Label_Reject_Traversing_task_low_active.Name;
			this.Label_Reject_Traversing_task_low_active.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_R2090_4.BringToFront();
			this.LED_R2090_4.Location = new System.Drawing.Point(430, 213);
			this.LED_R2090_4.Name = "LED_R2090_4";
			this.LED_R2090_4.Size = new System.Drawing.Size(14, 14);
			this.R2090_4_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2090_4_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2090_4_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2090_4_Line.Location = new System.Drawing.Point(405, 215);
			this.R2090_4_Line.Name = "R2090_4_Line";
			this.R2090_4_Line.Size = new System.Drawing.Size(390, 10);
			this.R2090_4_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2090_4_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2090_4_Line.TabIndex = 6;
			this.R2090_4_Line.Text = "R2090_4_Line";
			this.Label_Position_Type.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Position_Type.Location = new System.Drawing.Point(105, 235);
			this.Label_Position_Type.Name = "Label_Position_Type";
			this.Label_Position_Type.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Position_Type.Size = new System.Drawing.Size(300, 18);
			this.Label_Position_Type.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Position_Type.Text = this.Label_Position_Type.Name;
			this.Label_Position_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_R2091_8.BringToFront();
			this.LED_R2091_8.Location = new System.Drawing.Point(430, 238);
			this.LED_R2091_8.Name = "LED_R2091_8";
			this.LED_R2091_8.Size = new System.Drawing.Size(14, 14);
			this.R2091_8_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_8_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2091_8_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2091_8_Line.Location = new System.Drawing.Point(405, 240);
			this.R2091_8_Line.Name = "R2091_8_Line";
			this.R2091_8_Line.Size = new System.Drawing.Size(390, 10);
			this.R2091_8_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_8_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2091_8_Line.TabIndex = 6;
			this.R2091_8_Line.Text = "R2091_8_Line";
			this.Label_Setting_up_Selection.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Setting_up_Selection.Location = new System.Drawing.Point(105, 260);
			this.Label_Setting_up_Selection.Name = "Label_Setting_up_Selection";
			this.Label_Setting_up_Selection.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Setting_up_Selection.Size = new System.Drawing.Size(300, 18);
			this.Label_Setting_up_Selection.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Setting_up_Selection.Text = this.Label_Setting_up_Selection.Name;
			this.Label_Setting_up_Selection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_R2091_14.BringToFront();
			this.LED_R2091_14.Location = new System.Drawing.Point(430, 263);
			this.LED_R2091_14.Name = "LED_R2091_14";
			this.LED_R2091_14.Size = new System.Drawing.Size(14, 14);
			this.R2091_14_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_14_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2091_14_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2091_14_Line.Location = new System.Drawing.Point(405, 265);
			this.R2091_14_Line.Name = "R2091_14_Line";
			this.R2091_14_Line.Size = new System.Drawing.Size(390, 10);
			this.R2091_14_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_14_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2091_14_Line.TabIndex = 6;
			this.R2091_14_Line.Text = "R2091_14_Line";
			this.Label_Direct_Selection_Positive.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Direct_Selection_Positive.Location = new System.Drawing.Point(105, 285);
			this.Label_Direct_Selection_Positive.Name = "Label_Direct_Selection_Positive";
			this.Label_Direct_Selection_Positive.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Direct_Selection_Positive.Size = new System.Drawing.Size(300, 18);
			this.Label_Direct_Selection_Positive.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Direct_Selection_Positive.Text = this.Label_Direct_Selection_Positive.Name;
			this.Label_Direct_Selection_Positive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_R2091_9.BringToFront();
			this.LED_R2091_9.Location = new System.Drawing.Point(430, 288);
			this.LED_R2091_9.Name = "LED_R2091_9";
			this.LED_R2091_9.Size = new System.Drawing.Size(14, 14);
			this.R2091_9_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_9_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2091_9_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2091_9_Line.Location = new System.Drawing.Point(405, 290);
			this.R2091_9_Line.Name = "R2091_9_Line";
			this.R2091_9_Line.Size = new System.Drawing.Size(390, 10);
			this.R2091_9_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_9_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2091_9_Line.TabIndex = 6;
			this.R2091_9_Line.Text = "R2091_9_Line";
			this.Label_Direct_Selection_Negative.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Direct_Selection_Negative.Location = new System.Drawing.Point(105, 310);
			this.Label_Direct_Selection_Negative.Name = "Label_Direct_Selection_Negative";
			this.Label_Direct_Selection_Negative.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Direct_Selection_Negative.Size = new System.Drawing.Size(300, 18);
			this.Label_Direct_Selection_Negative.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Direct_Selection_Negative.Text = this.Label_Direct_Selection_Negative.Name;
			this.Label_Direct_Selection_Negative.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_R2091_10.BringToFront();
			this.LED_R2091_10.Location = new System.Drawing.Point(430, 313);
			this.LED_R2091_10.Name = "LED_R2091_10";
			this.LED_R2091_10.Size = new System.Drawing.Size(14, 14);
			this.R2091_10_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_10_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2091_10_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2091_10_Line.Location = new System.Drawing.Point(405, 315);
			this.R2091_10_Line.Name = "R2091_10_Line";
			this.R2091_10_Line.Size = new System.Drawing.Size(390, 10);
			this.R2091_10_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2091_10_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2091_10_Line.TabIndex = 6;
			this.R2091_10_Line.Text = "R2091_10_Line";
			this.Label_Jerk_limiting_Activation.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Jerk_limiting_Activation.Location = new System.Drawing.Point(105, 335);
			this.Label_Jerk_limiting_Activation.Name = "Label_Jerk_limiting_Activation";
			this.Label_Jerk_limiting_Activation.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Jerk_limiting_Activation.Size = new System.Drawing.Size(300, 18);
			this.Label_Jerk_limiting_Activation.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Jerk_limiting_Activation.Text = this.Label_Jerk_limiting_Activation.Name;
			this.Label_Jerk_limiting_Activation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LED_P2575.BringToFront();
			this.LED_P2575.Location = new System.Drawing.Point(430, 338);
			this.LED_P2575.Name = "LED_P2575";
			this.LED_P2575.Size = new System.Drawing.Size(14, 14);
			this.P2575_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.P2575_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.P2575_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.P2575_Line.Location = new System.Drawing.Point(405, 340);
			this.P2575_Line.Name = "P2575_Line";
			this.P2575_Line.Size = new System.Drawing.Size(390, 10);
			this.P2575_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.P2575_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.P2575_Line.TabIndex = 6;
			this.P2575_Line.Text = "P2575_Line";
			this.Label_Traversing_command_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Traversing_command_active.Location = new System.Drawing.Point(795, 16);
			this.Label_Traversing_command_active.Name = "Label_Traversing_command_active";
			this.Label_Traversing_command_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Traversing_command_active.Size = new System.Drawing.Size(300, 18);
			this.Label_Traversing_command_active.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Traversing_command_active.Text = this.Label_Traversing_command_active.Name;
			this.Label_Traversing_command_active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_R2684_15.BringToFront();
			this.LED_R2684_15.Location = new System.Drawing.Point(750, 18);
			this.LED_R2684_15.Name = "LED_R2090_13";
			this.LED_R2684_15.Size = new System.Drawing.Size(14, 14);
			this.R2684_15_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_15_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2684_15_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2684_15_Line.Location = new System.Drawing.Point(720, 20);
			this.R2684_15_Line.Name = "R2684_15_Line";
			this.R2684_15_Line.Size = new System.Drawing.Size(390, 10);
			this.R2684_15_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_15_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2684_15_Line.TabIndex = 6;
			this.R2684_15_Line.Text = "R2684_15_Line";
			this.Label_Setpoint_Fixed.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Setpoint_Fixed.Location = new System.Drawing.Point(795, 41);
			this.Label_Setpoint_Fixed.Name = "Label_Setpoint_Fixed";
			this.Label_Setpoint_Fixed.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Setpoint_Fixed.Size = new System.Drawing.Size(300, 18);
			this.Label_Setpoint_Fixed.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Setpoint_Fixed.Text = this.Label_Setpoint_Fixed.Name;
			this.Label_Setpoint_Fixed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_R2683_2.BringToFront();
			this.LED_R2683_2.Location = new System.Drawing.Point(750, 43);
			this.LED_R2683_2.Name = "LED_R2090_13";
			this.LED_R2683_2.Size = new System.Drawing.Size(14, 14);
			this.R2683_02_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2683_02_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2683_02_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2683_02_Line.Location = new System.Drawing.Point(720, 45);
			this.R2683_02_Line.Name = "R2683_02_Line";
			this.R2683_02_Line.Size = new System.Drawing.Size(390, 10);
			this.R2683_02_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2683_02_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2683_02_Line.TabIndex = 6;
			this.R2683_02_Line.Text = "R2683_02_Line";
			this.Label_Target_Position_reached.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Target_Position_reached.Location = new System.Drawing.Point(795, 65);
			this.Label_Target_Position_reached.Name = "Label_Target_Position_reached";
			this.Label_Target_Position_reached.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Target_Position_reached.Size = new System.Drawing.Size(300, 18);
			this.Label_Target_Position_reached.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Target_Position_reached.Text = this.Label_Target_Position_reached.Name;
			this.Label_Target_Position_reached.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_R2684_10.BringToFront();
			this.LED_R2684_10.Location = new System.Drawing.Point(750, 68);
			this.LED_R2684_10.Name = "LED_R2090_13";
			this.LED_R2684_10.Size = new System.Drawing.Size(14, 14);
			this.R2684_10_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_10_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2684_10_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2684_10_Line.Location = new System.Drawing.Point(720, 70);
			this.R2684_10_Line.Name = "R2684_10_Line";
			this.R2684_10_Line.Size = new System.Drawing.Size(390, 10);
			this.R2684_10_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_10_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2684_10_Line.TabIndex = 6;
			this.R2684_10_Line.Text = "R2684_10_Line";
			this.Label_Reference_point_set.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Reference_point_set.Location = new System.Drawing.Point(795, 91);
			this.Label_Reference_point_set.Name = "Label_Reference_point_set";
			this.Label_Reference_point_set.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Reference_point_set.Size = new System.Drawing.Size(300, 18);
			this.Label_Reference_point_set.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Reference_point_set.Text = this.Label_Reference_point_set.Name;
			this.Label_Reference_point_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_R2684_11.BringToFront();
			this.LED_R2684_11.Location = new System.Drawing.Point(750, 93);
			this.LED_R2684_11.Name = "LED_R2684_11";
			this.LED_R2684_11.Size = new System.Drawing.Size(14, 14);
			this.R2684_11_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_11_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2684_11_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2684_11_Line.Location = new System.Drawing.Point(720, 95);
			this.R2684_11_Line.Name = "R2684_11_Line";
			this.R2684_11_Line.Size = new System.Drawing.Size(390, 10);
			this.R2684_11_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_11_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2684_11_Line.TabIndex = 6;
			this.R2684_11_Line.Text = "R2684_11_Line";
			this.Label_Flying_Reference_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Flying_Reference_active.Location = new System.Drawing.Point(795, 116);
			this.Label_Flying_Reference_active.Name = "Label_Flying_Reference_active";
			this.Label_Flying_Reference_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Flying_Reference_active.Size = new System.Drawing.Size(300, 18);
			this.Label_Flying_Reference_active.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Flying_Reference_active.Text = this.Label_Flying_Reference_active.Name;
			this.Label_Flying_Reference_active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_R2684_1.BringToFront();
			this.LED_R2684_1.Location = new System.Drawing.Point(750, 118);
			this.LED_R2684_1.Name = "LED_R2684_1";
			this.LED_R2684_1.Size = new System.Drawing.Size(14, 14);
			this.R2684_01_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_01_Line.EndPoint = new System.Drawing.Point(75, 5);
			this.R2684_01_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2684_01_Line.Location = new System.Drawing.Point(720, 120);
			this.R2684_01_Line.Name = "R2684_01_Line";
			this.R2684_01_Line.Size = new System.Drawing.Size(390, 10);
			this.R2684_01_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2684_01_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2684_01_Line.TabIndex = 6;
			this.R2684_01_Line.Text = "R2684_01_Line";
			this.R2671_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2671_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2671_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2671_Line.Location = new System.Drawing.Point(720, 210);
			this.R2671_Line.Name = "R2671_Line";
			this.R2671_Line.Size = new System.Drawing.Size(390, 10);
			this.R2671_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2671_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2671_Line.TabIndex = 6;
			this.R2671_Line.Text = "R2671_Line";
			this.R2671_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2671_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2671_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2671_Circle_Line.Location = new System.Drawing.Point(820, 150);
			this.R2671_Circle_Line.Name = "R2671_Circle_Line";
			this.R2671_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2671_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2671_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Actual_Position_Setpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Actual_Position_Setpoint.Location = new System.Drawing.Point(930, 205);
			this.Label_Actual_Position_Setpoint.Name = "Label_Actual_Position_Setpoint";
			this.Label_Actual_Position_Setpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Actual_Position_Setpoint.Size = new System.Drawing.Size(300, 18);
			this.Label_Actual_Position_Setpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Actual_Position_Setpoint.Text = this.Label_Actual_Position_Setpoint.Name;
			this.Label_Actual_Position_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Label_Residual_Distance.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Residual_Distance.Location = new System.Drawing.Point(930, 275);
			this.Label_Residual_Distance.Name = "Label_Residual_Distance";
			this.Label_Residual_Distance.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Residual_Distance.Size = new System.Drawing.Size(300, 18);
			this.Label_Residual_Distance.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Residual_Distance.Text = this.Label_Residual_Distance.Name;
			this.Label_Residual_Distance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.R2682_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2682_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2682_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2682_Line.Location = new System.Drawing.Point(720, 280);
			this.R2682_Line.Name = "R2682_Line";
			this.R2682_Line.Size = new System.Drawing.Size(390, 10);
			this.R2682_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2682_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2682_Line.TabIndex = 6;
			this.R2682_Line.Text = "R2682_Line";
			this.R2682_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2682_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2682_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2682_Circle_Line.Location = new System.Drawing.Point(820, 220);
			this.R2682_Circle_Line.Name = "R2682_Circle_Line";
			this.R2682_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2682_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2682_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Position_Actual_Value.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Position_Actual_Value.Location = new System.Drawing.Point(930, 345);
			this.Label_Position_Actual_Value.Name = "Label_Position_Actual_Value";
			this.Label_Position_Actual_Value.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Position_Actual_Value.Size = new System.Drawing.Size(300, 18);
			this.Label_Position_Actual_Value.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Position_Actual_Value.Text = this.Label_Position_Actual_Value.Name;
			this.Label_Position_Actual_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.R2521_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2521_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2521_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2521_Line.Location = new System.Drawing.Point(720, 350);
			this.R2521_Line.Name = "R2521_Line";
			this.R2521_Line.Size = new System.Drawing.Size(390, 10);
			this.R2521_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2521_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2521_Line.TabIndex = 6;
			this.R2521_Line.Text = "R2521_Line";
			this.R2521_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2521_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2521_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2521_Circle_Line.Location = new System.Drawing.Point(820, 290);
			this.R2521_Circle_Line.Name = "R2521_Circle_Line";
			this.R2521_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2521_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2521_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Actual_Velocity_Setpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Actual_Velocity_Setpoint.Location = new System.Drawing.Point(930, 415);
			this.Label_Actual_Velocity_Setpoint.Name = "Label_Actual_Velocity_Setpoint";
			this.Label_Actual_Velocity_Setpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Actual_Velocity_Setpoint.Size = new System.Drawing.Size(300, 18);
			this.Label_Actual_Velocity_Setpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Actual_Velocity_Setpoint.Text = this.Label_Actual_Velocity_Setpoint.Name;
			this.Label_Actual_Velocity_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.R2672_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2672_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2672_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2672_Line.Location = new System.Drawing.Point(720, 420);
			this.R2672_Line.Name = "R2672_Line";
			this.R2672_Line.Size = new System.Drawing.Size(390, 10);
			this.R2672_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2672_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2672_Line.TabIndex = 6;
			this.R2672_Line.Text = "R2672_Line";
			this.R2672_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2672_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2672_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2672_Circle_Line.Location = new System.Drawing.Point(820, 360);
			this.R2672_Circle_Line.Name = "R2672_Circle_Line";
			this.R2672_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2672_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2672_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Velocity_Actual_Value.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Velocity_Actual_Value.Location = new System.Drawing.Point(930, 485);
			this.Label_Velocity_Actual_Value.Name = "Label_Velocity_Actual_Value";
			this.Label_Velocity_Actual_Value.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Velocity_Actual_Value.Size = new System.Drawing.Size(300, 18);
			this.Label_Velocity_Actual_Value.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Velocity_Actual_Value.Text = this.Label_Velocity_Actual_Value.Name;
			this.Label_Velocity_Actual_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.R2522_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2522_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2522_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2522_Line.Location = new System.Drawing.Point(720, 490);
			this.R2522_Line.Name = "R2522_Line";
			this.R2522_Line.Size = new System.Drawing.Size(390, 10);
			this.R2522_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2522_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2522_Line.TabIndex = 6;
			this.R2522_Line.Text = "R2522_Line";
			this.R2522_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2522_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2522_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2522_Circle_Line.Location = new System.Drawing.Point(820, 430);
			this.R2522_Circle_Line.Name = "R2522_Circle_Line";
			this.R2522_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2522_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2522_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.Label_Velocity_override_Effective.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Velocity_override_Effective.Location = new System.Drawing.Point(930, 555);
			this.Label_Velocity_override_Effective.Name = "Label_Velocity_override_Effective";
			this.Label_Velocity_override_Effective.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Velocity_override_Effective.Size = new System.Drawing.Size(300, 18);
			this.Label_Velocity_override_Effective.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Velocity_override_Effective.Text = this.Label_Velocity_override_Effective.Name;
			this.Label_Velocity_override_Effective.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.R2681_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2681_Line.EndPoint = new System.Drawing.Point(210, 5);
			this.R2681_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dash;
			this.R2681_Line.Location = new System.Drawing.Point(720, 560);
			this.R2681_Line.Name = "R2681_Line";
			this.R2681_Line.Size = new System.Drawing.Size(390, 10);
			this.R2681_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2681_Line.StartPoint = new System.Drawing.Point(5, 5);
			this.R2681_Line.TabIndex = 6;
			this.R2681_Line.Text = "R2681_Line";
			this.R2681_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.RoundAnchor;
			this.R2681_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
			this.R2681_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.R2681_Circle_Line.Location = new System.Drawing.Point(820, 500);
			this.R2681_Circle_Line.Name = "R2681_Circle_Line";
			this.R2681_Circle_Line.Size = new System.Drawing.Size(171, 10);
			this.R2681_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.CircleAnchor;
			this.R2681_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
			this.ConfigureFixedSetpointsButton.BackColor = System.Drawing.Color.Gray;
			this.ConfigureFixedSetpointsButton.ShowIcon = Siemens.Automation.UI.Controls.ShowIcon.True;
            this.ConfigureFixedSetpointsButton.Image = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_mdi_btn_transparent; 
			this.ConfigureFixedSetpointsButton.IconDefault = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_mdi_btn_transparent;
			this.ConfigureFixedSetpointsButton.IconNormal = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_mdi_btn_transparent;
			this.ConfigureFixedSetpointsButton.IconOver = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_mdi_btn_transparent;
			this.ConfigureFixedSetpointsButton.IconDown = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_mdi_btn_transparent;
			this.ConfigureFixedSetpointsButton.Height = 30;
			this.ConfigureFixedSetpointsButton.Width = 30;
			this.ConfigureFixedSetpointsButton.Location = new System.Drawing.Point(520, 140);
			this.ConfigureFixedSetpointsButton.Name = "FixedSetPointConfigurationBtn";
			this.ConfigureFixedSetpointsButton.Text = "";
			this.ConfigureFixedSetpointsButton.Size = new System.Drawing.Size(90, 60);
			this.ConfigureFixedSetpointsButton.SwitchMode = true;
			this.ConfigureFixedSetpointsButton.Click += new System.EventHandler(this.MDIFixedSetpointConfig_Click);
			this.EditField_R2060_5.Location = new System.Drawing.Point(300, 378);
			this.EditField_R2060_5.Name = "EditField_R2060_5";
			this.EditField_R2060_5.ShouldValidateValue = false;
			this.EditField_R2060_5.Hexadecimal = true;
			this.EditField_R2060_5.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2060_5.Text = "";
			this.EditField_R2060_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2060_5.ShowUnitText = true;
			this.EditField_R2060_7.Location = new System.Drawing.Point(300, 448);
			this.EditField_R2060_7.Name = "EditField_R2060_7";
			this.EditField_R2060_7.ShouldValidateValue = false;
			this.EditField_R2060_7.Hexadecimal = true;
			this.EditField_R2060_7.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2060_7.Text = "";
			this.EditField_R2060_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2060_7.ShowUnitText = true;
			this.EditField_R2050_4.Location = new System.Drawing.Point(300, 518);
			this.EditField_R2050_4.Name = "EditField_R2050_4";
			this.EditField_R2050_4.ShouldValidateValue = false;
			this.EditField_R2050_4.Hexadecimal = true;
			this.EditField_R2050_4.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2050_4.Text = "";
			this.EditField_R2050_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2050_4.ShowUnitText = true;
			this.EditField_R2050_9.Location = new System.Drawing.Point(300, 588);
			this.EditField_R2050_9.Name = "EditField_R2050_9";
			this.EditField_R2050_9.ShouldValidateValue = false;
			this.EditField_R2050_9.Hexadecimal = true;
			this.EditField_R2050_9.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2050_9.Text = "";
			this.EditField_R2050_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2050_9.ShowUnitText = true;
			this.EditField_R2050_10.Location = new System.Drawing.Point(300, 658);
			this.EditField_R2050_10.Name = "EditField_R2050_10";
			this.EditField_R2050_10.ShouldValidateValue = false;
			this.EditField_R2050_10.Hexadecimal = true;
			this.EditField_R2050_10.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2050_10.Text = "";
			this.EditField_R2050_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2050_10.ShowUnitText = true;
			this.EditField_R2671.Location = new System.Drawing.Point(750, 178);
			this.EditField_R2671.Name = "EditField_R2671";
			this.EditField_R2671.ShouldValidateValue = true;
			this.EditField_R2671.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2671.Text = "";
			this.EditField_R2671.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2671.ShowUnitText = true;
			this.EditField_R2682.Location = new System.Drawing.Point(750, 248);
			this.EditField_R2682.Name = "EditField_R2682";
			this.EditField_R2682.ShouldValidateValue = true;
			this.EditField_R2682.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2682.Text = "";
			this.EditField_R2682.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2682.ShowUnitText = true;
			this.EditField_R2521.Location = new System.Drawing.Point(750, 318);
			this.EditField_R2521.Name = "EditField_R2521";
			this.EditField_R2521.ShouldValidateValue = true;
			this.EditField_R2521.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2521.Text = "";
			this.EditField_R2521.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2521.ShowUnitText = true;
			this.EditField_R2672.Location = new System.Drawing.Point(750, 388);
			this.EditField_R2672.Name = "EditField_R2672";
			this.EditField_R2672.ShouldValidateValue = true;
			this.EditField_R2672.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2672.Text = "";
			this.EditField_R2672.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2672.ShowUnitText = true;
			this.EditField_R2522.Location = new System.Drawing.Point(750, 458);
			this.EditField_R2522.Name = "EditField_R2522";
			this.EditField_R2522.ShouldValidateValue = true;
			this.EditField_R2522.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2522.Text = "";
			this.EditField_R2522.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2522.ShowUnitText = true;
			this.EditField_R2681.Location = new System.Drawing.Point(750, 528);
			this.EditField_R2681.Name = "EditField_R2681";
			this.EditField_R2681.ShouldValidateValue = true;
			this.EditField_R2681.Size = new System.Drawing.Size(160, 18);
			this.EditField_R2681.Text = "";
			this.EditField_R2681.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditField_R2681.ShowUnitText = true;
			this.Label_Positioning_MDI.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Positioning_MDI.Location = new System.Drawing.Point(520, 45);
			this.Label_Positioning_MDI.Name = "Label_Positioning_MDI";
			this.Label_Positioning_MDI.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Positioning_MDI.Size = new System.Drawing.Size(150, 25);
			this.Label_Positioning_MDI.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Positioning_MDI.Text = this.Label_Positioning_MDI.Name;
			this.Label_Positioning_MDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Label_Configure_Fixed_Setpoints.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Configure_Fixed_Setpoints.Location = new System.Drawing.Point(520, 108);
			this.Label_Configure_Fixed_Setpoints.Name = "Label_Configure_Fixed_Setpoints";
			this.Label_Configure_Fixed_Setpoints.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Configure_Fixed_Setpoints.Size = new System.Drawing.Size(150, 30);
			this.Label_Configure_Fixed_Setpoints.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Configure_Fixed_Setpoints.Text = this.Label_Configure_Fixed_Setpoints.Name;
			this.Label_Configure_Fixed_Setpoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Label_Operating_mode_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Operating_mode_active.Location = new System.Drawing.Point(520, 385);
			this.Label_Operating_mode_active.Name = "Label_Operating_mode_active";
			this.Label_Operating_mode_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Operating_mode_active.Size = new System.Drawing.Size(150, 25);
			this.Label_Operating_mode_active.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Operating_mode_active.Text = this.Label_Operating_mode_active.Name;
			this.Label_Operating_mode_active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Label_Jog.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Jog.Location = new System.Drawing.Point(550, 434);
			this.Label_Jog.Name = "Jog";
			this.Label_Jog.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Jog.Size = new System.Drawing.Size(140, 18);
			this.Label_Jog.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Jog.Text = this.Label_Jog.Name;
			this.Label_Jog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_2669_0.BringToFront();
			this.LED_2669_0.Location = new System.Drawing.Point(525, 435);
			this.LED_2669_0.Name = "LED_2669_0";
			this.LED_2669_0.Size = new System.Drawing.Size(14, 14);
			this.Label_Homing.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Homing.Location = new System.Drawing.Point(550, 469);
			this.Label_Homing.Name = "Label_Homing";
			this.Label_Homing.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Homing.Size = new System.Drawing.Size(140, 18);
			this.Label_Homing.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Homing.Text = this.Label_Homing.Name;
			this.Label_Homing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_2669_1.BringToFront();
			this.LED_2669_1.Location = new System.Drawing.Point(525, 470);
			this.LED_2669_1.Name = "LED_2669_1";
			this.LED_2669_1.Size = new System.Drawing.Size(14, 14);
			this.Label_Traversing.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Traversing.Location = new System.Drawing.Point(550, 501);
			this.Label_Traversing.Name = "Label_Traversing";
			this.Label_Traversing.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Traversing.Size = new System.Drawing.Size(140, 25);
			this.Label_Traversing.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Traversing.Text = this.Label_Traversing.Name;
			this.Label_Traversing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Label_Blocks.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_Blocks.Location = new System.Drawing.Point(550, 522);
			this.Label_Blocks.Name = "Label_Blocks";
			this.Label_Blocks.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_Blocks.Size = new System.Drawing.Size(135, 15);
			this.Label_Blocks.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_Blocks.Text = this.Label_Blocks.Name;
			this.Label_Blocks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_2669_2.BringToFront();
			this.LED_2669_2.Location = new System.Drawing.Point(525, 505);
			this.LED_2669_2.Name = "LED_2669_2";
			this.LED_2669_2.Size = new System.Drawing.Size(14, 14);
			this.Label_MDI.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
			this.Label_MDI.Location = new System.Drawing.Point(550, 539);
			this.Label_MDI.Name = "Label_MDI";
			this.Label_MDI.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
			this.Label_MDI.Size = new System.Drawing.Size(140, 18);
			this.Label_MDI.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelFont;
			this.Label_MDI.Text = this.Label_MDI.Name;
			this.Label_MDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LED_2669_3.BringToFront();
			this.LED_2669_3.Location = new System.Drawing.Point(525, 540);
			this.LED_2669_3.Name = "LED_2669_3";
			this.LED_2669_3.Size = new System.Drawing.Size(14, 14);
			this.Controls.Add(this.S1_Line);
			this.Controls.Add(this.S2_Line);
			this.Controls.Add(this.S3_Line);
			this.Controls.Add(this.S4_Line);
			this.Controls.Add(this.S5_Line);
			this.Controls.Add(this.LED_R2091_12);
			this.Controls.Add(this.LED_R2090_6);
			this.Controls.Add(this.Label_TransferType_Selection);
			this.Controls.Add(this.Label_Setpoint_acceptance_SignalEdge);
			this.Controls.Add(this.Label_Continuous);
			this.Controls.Add(this.Picture_Switch);
			this.Controls.Add(this.ConfigureFixedSetpointsButton);
			this.Controls.Add(this.Rectangle_Horizon_Up_Line);
			this.Controls.Add(this.Rectangle_Verticle_Left_Line);
			this.Controls.Add(this.Rectangle_Verticle_Right_Line);
			this.Controls.Add(this.Rectangle_Horizon_Down_Line);
			this.Controls.Add(this.Rectangle_Horizon_Small_Left_Line);
			this.Controls.Add(this.Rectangle_Verticle_Small_Left_Line);
			this.Controls.Add(this.Rectangle_Horizon_Small_Right_Line);
			this.Controls.Add(this.Rectangle_Verticle_Big_Right_Line);
			this.Controls.Add(this.R2060_5_Line);
			this.Controls.Add(this.R2060_7_Line);
			this.Controls.Add(this.R2050_4_Line);
			this.Controls.Add(this.R2050_9_Line);
			this.Controls.Add(this.R2050_10_Line);
			this.Controls.Add(this.R2091_15_Line);
			this.Controls.Add(this.R2090_5_Line);
			this.Controls.Add(this.R2090_4_Line);
			this.Controls.Add(this.R2091_8_Line);
			this.Controls.Add(this.R2091_14_Line);
			this.Controls.Add(this.R2091_9_Line);
			this.Controls.Add(this.R2091_10_Line);
			this.Controls.Add(this.P2575_Line);
			this.Controls.Add(this.R2684_15_Line);
			this.Controls.Add(this.R2683_02_Line);
			this.Controls.Add(this.R2684_10_Line);
			this.Controls.Add(this.R2684_11_Line);
			this.Controls.Add(this.R2684_01_Line);
			this.Controls.Add(this.R2671_Line);
			this.Controls.Add(this.R2682_Line);
			this.Controls.Add(this.R2521_Line);
			this.Controls.Add(this.R2672_Line);
			this.Controls.Add(this.R2522_Line);
			this.Controls.Add(this.R2681_Line);
			this.Controls.Add(this.R2060_5_Circle_Line);
			this.Controls.Add(this.R2060_7_Circle_Line);
			this.Controls.Add(this.R2050_4_Circle_Line);
			this.Controls.Add(this.R2050_9_Circle_Line);
			this.Controls.Add(this.R2050_10_Circle_Line);
			this.Controls.Add(this.R2671_Circle_Line);
			this.Controls.Add(this.R2682_Circle_Line);
			this.Controls.Add(this.R2521_Circle_Line);
			this.Controls.Add(this.R2672_Circle_Line);
			this.Controls.Add(this.R2522_Circle_Line);
			this.Controls.Add(this.R2681_Circle_Line);
			this.Controls.Add(this.LED_R2091_15);
			this.Controls.Add(this.LED_R2090_5);
			this.Controls.Add(this.LED_R2090_4);
			this.Controls.Add(this.LED_R2091_8);
			this.Controls.Add(this.LED_R2091_14);
			this.Controls.Add(this.LED_R2091_9);
			this.Controls.Add(this.LED_R2091_10);
			this.Controls.Add(this.LED_P2575);
			this.Controls.Add(this.LED_R2684_15);
			this.Controls.Add(this.LED_R2683_2);
			this.Controls.Add(this.LED_R2684_10);
			this.Controls.Add(this.LED_R2684_11);
			this.Controls.Add(this.LED_R2684_1);
			this.Controls.Add(this.LED_2669_0);
			this.Controls.Add(this.LED_2669_1);
			this.Controls.Add(this.LED_2669_2);
			this.Controls.Add(this.LED_2669_3);
			this.Controls.Add(this.Label_Selection);
			this.Controls.Add(this.Label_Intermediate_Stop_Low_active);
			this.Controls.Add(this.Label_Reject_Traversing_task_low_active);
			this.Controls.Add(this.Label_Position_Type);
			this.Controls.Add(this.Label_Setting_up_Selection);
			this.Controls.Add(this.Label_Direct_Selection_Positive);
			this.Controls.Add(this.Label_Direct_Selection_Negative);
			this.Controls.Add(this.Label_Jerk_limiting_Activation);
			this.Controls.Add(this.Label_Position_Setpoint);
			this.Controls.Add(this.Label_Velocity_Setpoint);
			this.Controls.Add(this.Label_Velocity_override);
			this.Controls.Add(this.Label_Acceleration_override);
			this.Controls.Add(this.Label_Deceleration_override);
			this.Controls.Add(this.Label_Traversing_command_active);
			this.Controls.Add(this.Label_Setpoint_Fixed);
			this.Controls.Add(this.Label_Target_Position_reached);
			this.Controls.Add(this.Label_Reference_point_set);
			this.Controls.Add(this.Label_Flying_Reference_active);
			this.Controls.Add(this.Label_Actual_Position_Setpoint);
			this.Controls.Add(this.Label_Residual_Distance);
			this.Controls.Add(this.Label_Position_Actual_Value);
			this.Controls.Add(this.Label_Actual_Velocity_Setpoint);
			this.Controls.Add(this.Label_Velocity_Actual_Value);
			this.Controls.Add(this.Label_Velocity_override_Effective);
			this.Controls.Add(this.Label_Operating_mode_active);
			this.Controls.Add(this.Label_Jog);
			this.Controls.Add(this.Label_Homing);
			this.Controls.Add(this.Label_Traversing);
			this.Controls.Add(this.Label_Blocks);
			this.Controls.Add(this.Label_MDI);
			this.Controls.Add(this.Label_Positioning_MDI);
			this.Controls.Add(this.Label_Configure_Fixed_Setpoints);
			this.Controls.Add(this.EditField_R2060_5);
			this.Controls.Add(this.EditField_R2060_7);
			this.Controls.Add(this.EditField_R2050_4);
			this.Controls.Add(this.EditField_R2050_9);
			this.Controls.Add(this.EditField_R2050_10);
			this.Controls.Add(this.EditField_R2671);
			this.Controls.Add(this.EditField_R2682);
			this.Controls.Add(this.EditField_R2521);
			this.Controls.Add(this.EditField_R2672);
			this.Controls.Add(this.EditField_R2522);
			this.Controls.Add(this.EditField_R2681);
			((System.ComponentModel.ISupportInitialize)(this.Picture_Switch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2060_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2060_7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2671)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2682)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2521)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2672)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2522)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField_R2681)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
