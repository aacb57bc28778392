/*
 * Shows a live status diagram of positioning values: value fields and lamps are bound to symbols
 * looked up by parameter number, and the lamp states and a block number are recomputed from
 * current values. Initialize looks up every symbol, creates 27 property bindings, sets translated
 * texts and tooltips, and subscribes change handlers. It only works after a constructor has built
 * the designer controls. When a subscribed symbol changes, HandlingLEDs re-reads several status
 * words and sets each lamp from single bits. A separate handler decodes the low four bits of one
 * word into the block number shown in a disabled field. StateChanged repeats both reads on every
 * state change, the two buttons open a block selection dialog or jump to the block programming
 * page, and Dispose removes the subscriptions.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Goto;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using DpiWrapper = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.TraversingBlocks
{
    /// <summary>
    /// The interface method is implemented explicitly, so callers reach Initialize only through
    /// ICustomControlInitialize. A control built by either constructor has no symbols, bindings or
    /// subscriptions until that call is made with parameters.
    /// </summary>
    internal class TraversingBlocksCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// The symbol fields stay null until Initialize runs with non-null parameters, which is why
        /// Dispose checks each one for null before unsubscribing.
        /// </summary>
        private Symbol m_P2050Symbol;
        private Symbol m_P2670Symbol;
        private Symbol m_P2671Symbol;
        private Symbol m_P2682Symbol;
        private Symbol m_P2521Symbol;
        private Symbol m_P2672Symbol;
        private Symbol m_P2522Symbol;
        private Symbol m_P2681Symbol;
        private Symbol m_P2687Symbol;
        private Symbol m_P2090Symbol;
        private Symbol m_P2526Symbol;
        private Symbol m_P2575Symbol;
        private Symbol m_P2684Symbol;
        private Symbol m_P2683Symbol;
        private Symbol m_P2669Symbol;
        private ToolTipInfo toolTipInfo;
        /// <summary>
        /// Besides being bound to the block number field, this symbol is handed to the selection
        /// dialog on every button click.
        /// </summary>
        private Symbol m_P2091Symbol;
        /// <summary>
        /// Holds the block number from 0 to 15 decoded at the last read; it starts at 0 until the
        /// first read.
        /// </summary>
        private int m_R2091CurrentBinaryToDecimalValue = 0;

        #region Definitions
        /// <summary>
        /// Help topic id opened for this page.
        /// </summary>
        internal override int HelpId { get { return 160015;} }
        #endregion


        /// <summary>
        /// This constructor passes no factory to the base class, while the other passes the given
        /// one on; the two bodies are identical and must be kept in step.
        /// </summary>
        internal TraversingBlocksCtl()
        {
            // Suspending layout keeps DPI scaling and the creation of about a hundred child
            // controls from triggering a layout pass each; the ResumeLayout at the end performs a
            // single pass.
            SuspendLayout();
            // DPI scaling is applied before the designer code creates the child controls.
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            // BaseInit runs after InitializeComponent, so every designer control already exists
            // when it is called.
            this.BaseInit();
            ResumeLayout();            
        }
        /// <summary>
        /// Used when a factory is supplied; the factory goes to the base constructor before any of
        /// the steps below run.
        /// </summary>
        internal TraversingBlocksCtl(IUserControlFactory factory) : base(factory)
        {
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            this.BaseInit();
            ResumeLayout();            
        }

        /// <summary>
        /// Looks up all symbols, binds them to labels, fields and lamps, sets translated texts and
        /// tooltips, and subscribes to value changes. With null parameters only the initial state
        /// refresh runs.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Layout stays suspended on both paths through this method, with or without
            // parameters, and is resumed exactly once at the end.
            this.SuspendLayout();

            if (parameters != null)
            {
                // The base is initialized with the container and parameters first, and the lookups
                // below then go through its Symbols member.
                this.baseInitialize(propertyContainer, parameters);
                // Each lookup passes 2 as the first argument and the parameter number as the
                // second. The same (2, number) pairs are passed to GetCurrentValue in HandlingLEDs
                // and ReadValuesFor2091Leds, so a change to one place must be made in the others
                // too.
                m_P2050Symbol = Symbols.getSymbol(2, 2050);
                m_P2670Symbol = Symbols.getSymbol(2, 2670);
                m_P2671Symbol = Symbols.getSymbol(2, 2671);
                m_P2682Symbol = Symbols.getSymbol(2, 2682);
                m_P2521Symbol = Symbols.getSymbol(2, 2521);
                m_P2672Symbol = Symbols.getSymbol(2, 2672);
                m_P2522Symbol = Symbols.getSymbol(2, 2522);
                m_P2681Symbol = Symbols.getSymbol(2, 2681);
                m_P2687Symbol = Symbols.getSymbol(2, 2687);
                m_P2090Symbol = Symbols.getSymbol(2, 2090);
                m_P2526Symbol = Symbols.getSymbol(2, 2526);
                m_P2575Symbol = Symbols.getSymbol(2, 2575);
                // One symbol can feed several lamps: 2090 is bound to four lamps, 2684 to five and
                // 2683 to two, yet each is looked up only once here and stored in one field.
                m_P2684Symbol = Symbols.getSymbol(2, 2684);
                m_P2683Symbol = Symbols.getSymbol(2, 2683);
                m_P2669Symbol = Symbols.getSymbol(2, 2669);
                m_P2091Symbol = Symbols.getSymbol(2, 2091);

                // Help links are turned off for these symbols' descriptions; the velocity
                // override, selection word and block-number symbols are not in this list.
                List<Symbol> helpSymbols = new List<Symbol> { m_P2522Symbol, m_P2682Symbol, m_P2683Symbol, m_P2684Symbol, m_P2526Symbol, m_P2670Symbol, m_P2671Symbol, m_P2521Symbol, m_P2672Symbol, m_P2681Symbol, m_P2687Symbol, m_P2669Symbol };

                // The loop writes through SymbolDescription on every listed symbol, so a null
                // entry in the list would throw NullReferenceException before any binding is
                // created.
                foreach (Symbol s in helpSymbols) s.SymbolDescription.IsHelpLinkRequired = false;

                // Lamps and the block number are read once here so the diagram shows current
                // values before the first value-change event arrives.
                HandlingLEDs();
                // Unlike the value-change handler, this call only updates the stored number. The
                // block number field keeps its bound or designer text until the 2091 symbol next
                // changes.
                ReadValuesFor2091Leds();

                // The index starts at 0 for the first binding and is pre-incremented for each
                // later one, so the slots fill in order from 0 to 26.
                int i = 0;

                // The array size must match the number of bindings created below: 9 value fields,
                // 12 single-bit lamps, 4 operating-mode lamps, the jerk-limiting lamp and the
                // block number make 27. Adding or removing a binding without changing this size
                // either leaves a null slot or throws IndexOutOfRangeException.
                PropertyBindings = new PropertyBinding[27];
                PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2050Symbol, Label_Velocity_override, EditField_R2050_4, true, 4);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2670Symbol, Label_Epos_Status_word_Active_Traversing_Block, EditField_R2670, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2671Symbol, Label_Actual_Position_Setpoint, EditField_R2671, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2682Symbol, Label_Residual_Distance, EditField_R2682, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2521Symbol, Label_Position_Actual_Value, EditField_R2521, true, 0);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2672Symbol, Label_Actual_Velocity_Setpoint, EditField_R2672, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2522Symbol, Label_Velocity_Actual_Value, EditField_R2522, true, 0);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2681Symbol, Label_Velocity_override_Effective, EditField_R2681, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2687Symbol, Label_Torque_Setpoint, EditField_R2687, true);
                // P2090
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2090Symbol, Label_External_Block_Change, LED_R2090_13, true, -1, 13);
                // These bindings share one symbol and differ in the lamp and the last argument,
                // the bit index. That index matches the bit that HandlingLEDs reads for the same
                // lamp.
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2090Symbol, Label_Active_traversing_task, LED_R2090_6, true, -1, 6);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2090Symbol, Label_Intermediate_Stop_Low_active, LED_R2090_5, true, -1, 5);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2090Symbol, Label_Reject_Traversing_task_low_active, LED_R2090_4, true, -1, 4);
                // P2526
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2526Symbol, Label_Fixed_stop_reached, LED_R2526_4, true);
                // P2684
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2684Symbol, Label_Traversing_command_active, LED_R2684_15, true, -1, 15);
                // P2683
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2683Symbol, Label_Setpoint_Fixed, LED_R2683_2, true, -1, 2);
                // P2684
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2684Symbol, Label_Target_Position_reached, LED_R2684_10, true, -1, 10);
                // P2684 
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2684Symbol, Label_Reference_point_set, LED_R2684_11, true, -1, 11);
                // P2684
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2684Symbol, Label_Flying_Reference_active, LED_R2684_1, true, -1, 1);
                // P2684
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2684Symbol, Label_Jerk_Limiting_active, LED_R2684_6, true, -1, 6);
                // P2683
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2683Symbol, Label_Travel_To_Fixed_stop_Active, LED_R2683_14, true, -1, 14);

                // These four bindings pass no bit index. The lamp states shown for operating modes
                // are set in HandlingLEDs, where two of them combine two bits.
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2669Symbol, Label_Jog, LED_2669_0, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2669Symbol, Label_Homing, LED_2669_1, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2669Symbol, Label_Traversing, LED_2669_2, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2669Symbol, Label_MDI, LED_2669_3, true);

                // P2575 (jerk limiting activation)
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, m_P2575Symbol, Label_Jerk_limiting_Activation, LED_P2575, null, true, false);
                // The block number field is bound here, but its text is also overwritten by the
                // value decoded from the low four bits whenever the symbol changes.
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2091Symbol, Label_Traversing_Block_Number, EditField_Traverse_Block_Number, true, 0);

                // Each text comes from a resource through MultiLanguageString and replaces the
                // designer text, which for most labels is just the control name. The button
                // caption uses the same resource that later feeds its tooltip.
                TraversingBlockSelectionButton.Text = (new MultiLanguageString(V90PNResources.TextLabel_TraversingBlockSelectionButton)).ToString();
                Label_External_Block_Change.Text = (new MultiLanguageString(V90PNResources.Text_Label_External_Block_Change)).ToString();
                Label_Active_traversing_task.Text = (new MultiLanguageString(V90PNResources.Text_Label_Active_traversing_task)).ToString();
                Label_Intermediate_Stop_Low_active.Text = (new MultiLanguageString(V90PNResources.Text_Label_Intermediate_Stop_Low_active)).ToString();
                Label_Reject_Traversing_task_low_active.Text = (new MultiLanguageString(V90PNResources.Text_Label_Reject_Traversing_task_low_active)).ToString();
                Label_Fixed_stop_reached.Text = (new MultiLanguageString(V90PNResources.Text_Label_Fixed_stop_reached)).ToString();
                Label_Jerk_limiting_Activation.Text = (new MultiLanguageString(V90PNResources.Text_Label_Jerk_limiting_Activation)).ToString();
                Label_Velocity_override.Text = (new MultiLanguageString(V90PNResources.Text_Label_Velocity_override)).ToString();
                Label_Traversing_command_active.Text = (new MultiLanguageString(V90PNResources.Text_Label_Traversing_command_active)).ToString();
                Label_Setpoint_Fixed.Text = (new MultiLanguageString(V90PNResources.Text_Label_Setpoint_Fixed)).ToString();
                Label_Target_Position_reached.Text = (new MultiLanguageString(V90PNResources.Text_Label_Target_Position_reached)).ToString();
                Label_Reference_point_set.Text = (new MultiLanguageString(V90PNResources.Text_Label_Reference_point_set)).ToString();
                Label_Flying_Reference_active.Text = (new MultiLanguageString(V90PNResources.Text_Label_Flying_Reference_active)).ToString();
                Label_Jerk_Limiting_active.Text = (new MultiLanguageString(V90PNResources.Text_Label_Jerk_Limiting_active)).ToString();
                Label_Travel_To_Fixed_stop_Active.Text = (new MultiLanguageString(V90PNResources.Text_Label_Travel_To_Fixed_stop_Active)).ToString();
                Label_Epos_Status_word_Active_Traversing_Block.Text = (new MultiLanguageString(V90PNResources.Text_Label_Epos_Status_word_Active_Traversing_Block)).ToString();
                Label_Actual_Position_Setpoint.Text = (new MultiLanguageString(V90PNResources.Text_Label_Actual_Position_Setpoint)).ToString();
                Label_Residual_Distance.Text = (new MultiLanguageString(V90PNResources.Text_Label_Residual_Distance)).ToString();
                Label_Position_Actual_Value.Text = (new MultiLanguageString(V90PNResources.Text_Label_Position_Actual_Value)).ToString();
                Label_Actual_Velocity_Setpoint.Text = (new MultiLanguageString(V90PNResources.Text_Label_Actual_Velocity_Setpoint)).ToString();
                Label_Velocity_Actual_Value.Text = (new MultiLanguageString(V90PNResources.Text_Label_Velocity_Actual_Value)).ToString();
                Label_Velocity_override_Effective.Text = (new MultiLanguageString(V90PNResources.Text_Label_Velocity_override_Effective)).ToString();
                Label_Torque_Setpoint.Text = (new MultiLanguageString(V90PNResources.Text_Label_Torque_Setpoint)).ToString();
                Label_Traversing_Block_Number.Text = (new MultiLanguageString(V90PNResources.Text_Label_Traversing_Block_Number)).ToString();
                Label_Program_Traversing_Blocks.Text = (new MultiLanguageString(V90PNResources.Text_Label_Program_Traversing_Blocks)).ToString();
                Label_Operating_mode_active.Text = (new MultiLanguageString(V90PNResources.Text_Label_Operating_mode_active)).ToString();
                Label_Jog.Text = (new MultiLanguageString(V90PNResources.Text_Label_Jog)).ToString();
                // The homing label takes its text from a resource named after the parameter and
                // bit, not after the label, so renaming resources must keep this one in step.
                Label_Homing.Text = (new MultiLanguageString(V90PNResources.Text_Label2669_1)).ToString();
                Label_Traversing.Text = (new MultiLanguageString(V90PNResources.Text_Label_Traversing)).ToString();
                // Label_Blocks sits just below Label_Traversing in the designer and has no binding
                // or lamp of its own; it only receives this text.
                Label_Blocks.Text = (new MultiLanguageString(V90PNResources.Text_Label_Label_Blocks)).ToString();
                Label_MDI.Text = (new MultiLanguageString(V90PNResources.Text_Label_MDI)).ToString();

                // Both fields are set to hexadecimal in the designer, so they get a hex unit text
                // instead of a physical unit.
                EditField_R2050_4.UnitText = (MultiLanguageString)(new MultiLanguageString(V90PNResources.Text_HexUnit)).ToString();
                EditField_R2670.UnitText = (MultiLanguageString)(new MultiLanguageString(V90PNResources.Text_HexUnit)).ToString();

                // Only the labels of the nine value fields get tooltips resolved from their
                // symbols; the lamp labels receive none here.
                GetToolTipInfo(m_P2050Symbol, Label_Velocity_override);
                GetToolTipInfo(m_P2670Symbol, Label_Epos_Status_word_Active_Traversing_Block);
                GetToolTipInfo(m_P2671Symbol, Label_Actual_Position_Setpoint);
                GetToolTipInfo(m_P2682Symbol, Label_Residual_Distance);
                GetToolTipInfo(m_P2521Symbol, Label_Position_Actual_Value);
                GetToolTipInfo(m_P2672Symbol, Label_Actual_Velocity_Setpoint);
                GetToolTipInfo(m_P2522Symbol, Label_Velocity_Actual_Value);
                GetToolTipInfo(m_P2681Symbol, Label_Velocity_override_Effective);
                GetToolTipInfo(m_P2687Symbol, Label_Torque_Setpoint);
                // The button has no symbol to resolve a tooltip from, so its tooltip is made from
                // the same resource text as its caption.
                Common.Utility.GetToolTip(TraversingBlockSelectionButton, (new MultiLanguageString(V90PNResources.TextLabel_TraversingBlockSelectionButton)).ToString());

                // AdaptVertical runs after all label texts are set, so layout is computed from the
                // translated strings rather than the designer placeholders.
                AdaptVertical();

                // Every bound value symbol recomputes the lamps, even the symbols that only feed
                // text fields, so any online update refreshes the whole lamp set.
                m_P2050Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                // Subscribing comes after every binding and text above, so a handler can only run
                // once the controls it updates are fully set up.
                m_P2670Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2671Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2682Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2521Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2672Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2522Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2681Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2687Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2090Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2526Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2575Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2684Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2683Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                m_P2669Symbol.ValueChangedEvent += new EventHandler(LEDStatus_ValueChangedEvent);
                // Only this symbol uses its own handler, because its value is decoded into a block
                // number instead of driving lamps.
                m_P2091Symbol.ValueChangedEvent += new EventHandler(r2091LEDStatus_ValueChangedEvent);
            }

            // This runs whether or not parameters were supplied, so the initial lamp and
            // block-number state is computed in both cases.
            StateChanged(null, null);
            // ResumeLayout comes after StateChanged, so any lamp or text changes made during the
            // refresh are laid out in one pass.
            this.ResumeLayout();
        }

        /// <summary>
        /// Handler for R2091 symbol value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void r2091LEDStatus_ValueChangedEvent(object sender, EventArgs e)
        {
            //re-evaluate Traverse block number
            ReadValuesFor2091Leds();
            // The field shows the decimal block number decoded from the low four bits, not the raw
            // symbol value.
            EditField_Traverse_Block_Number.Text = Convert.ToString(m_R2091CurrentBinaryToDecimalValue);
        }

        /// <summary>
        /// Re-evaluate the traverse block number
        /// </summary>
        private void ReadValuesFor2091Leds()
        {
            //Get R2091 symbol current value
            int r2091CurrentValue = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2091, IsOnline);

            //Get traverse block number based on LE DS (R2091_3, R2091_2, R2091_1 and R2091_0)
            bool bit3 = SymbolDescription.getBit(r2091CurrentValue, 0);
            // The local names run opposite to the bit positions: bit0 of the value lands in
            // "bit3", which carries weight 1 below, so value bit n always weighs 2^n.
            bool bit2 = SymbolDescription.getBit(r2091CurrentValue, 1);
            bool bit1 = SymbolDescription.getBit(r2091CurrentValue, 2);
            bool bit0 = SymbolDescription.getBit(r2091CurrentValue, 3);

            // Example: a current value of 0x25 has bits 0, 2 and 5 set; bit 5 is dropped and the
            // result is 1 + 4 = 5.
            m_R2091CurrentBinaryToDecimalValue = GetTraversingBlockNumBasedOnLeDs(bit3, bit2, bit1, bit0);
        }

        /// <summary>
        /// A new dialog is built on each click with the current WorkingContext, together with the
        /// online flag, the stored block number and the 2091 symbol.
        /// </summary>
        private void TraversingBlockSelectionButton_Click(object sender, EventArgs e)
        {
            //Traversing Blocks Selection Window
            TraversingBlocksDialogWindow dlg = new TraversingBlocksDialogWindow(WorkingContext);
            // The dialog receives the number decoded at the last read, so it shows the same block
            // as the field even when the symbol is not re-read.
            dlg.HandlingTBSelectionLEDs(IsOnline, m_R2091CurrentBinaryToDecimalValue, m_P2091Symbol);
            // Modal: the diagram is blocked until the dialog closes.
            dlg.ShowDialog();
        }

        /// <summary>
        /// Sums fixed weights 1, 2, 4 and 8 for the four flags in argument order, so the result
        /// always lies between 0 and 15. All flags false gives 0.
        /// </summary>
        private int GetTraversingBlockNumBasedOnLeDs(bool bit3, bool bit2, bool bit1, bool bit0)
        {
            int TBValue = 0;

            if(bit3) 
            {
                TBValue += 1;
            }

            if (bit2) 
            {
                TBValue += 2;
            }

            if (bit1) 
            {
                TBValue += 4;
            }

            // With all four flags true the sum is 1 + 2 + 4 + 8 = 15, the largest value any input
            // can produce.
            if (bit0) 
            {
                TBValue += 8;
            }
            return TBValue;

        }

        /// <summary>
        /// Opens another editor page for the same device. The right-hand configuration object is
        /// used when present, otherwise the main one.
        /// </summary>
        private void NavigateToSpecificPage(string SectionName, string DetailsInfo, string CommanId)
        {
            // A fresh collection is built on each call, so no arguments carry over from an earlier
            // navigation.
            NameObjectCollection nameObjectCollection = new NameObjectCollection();
            // The key names are read by the target page, so they must match what it expects,
            // including "DetailInfo" differing from the parameter name.
            nameObjectCollection["SectionName"] = SectionName;
            nameObjectCollection["DetailInfo"] = DetailsInfo;
            // Create builds the navigator from the command id, the chosen core object and the
            // arguments, and Goto then runs it in the current WorkingContext with null as its
            // second argument.
            StandardLocationNavigator
                .Create(new StandardLocationNavigatorData
                {
                    CommandId = CommanId,
                    CommandObjects = new ArrayList { RightConfigObject != null ? RightConfigObject.CoreObject : ConfigObject.CoreObject },
                    CommandArguments = nameObjectCollection
                })
                .Goto(WorkingContext, null);
        }

        /// <summary>
        /// The sender is ignored: whichever subscribed symbol changed, every lamp is recomputed
        /// from fresh reads.
        /// </summary>
        private void LEDStatus_ValueChangedEvent(object sender, EventArgs e)
        {
            HandlingLEDs();
        }

        /// <summary>
        /// After every state change, such as going online or offline, the base handling runs first
        /// and then lamps and block number are read again.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            base.StateChanged(sender, e);
            HandlingLEDs();
            ReadValuesFor2091Leds();
        }

        private void ProgramTraversingBlocksButton_Click(object sender, EventArgs e)
        {
            // The section path and command id identify the traversing block programming page; a
            // wrong string makes the jump go nowhere useful.
            NavigateToSpecificPage("Basic_PositionerSettings.TraversingBlocks.ProgramTraversingBlockMenu.ProgramTraversingBlockMenuControl",
                                   "ProgramTraversingBlockMenu",
                                   "BasicsBrowsing.PnvStarterObjectParameterizationEditor");
        }

        /// <summary>
        /// Sets every status lamp from the current drive values. Nothing happens when offline, so
        /// lamps keep whatever state they last had.
        /// </summary>
        private void HandlingLEDs()
        {
            if (IsOnline)
            {
                // Each status word is read fresh through the symbol reader, not from the symbol
                // fields, using the same (2, number) pairs as the lookups in Initialize. The 2575
                // lamp below is the exception and uses the symbol's CurrentValue.
                int res_R2090 = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2090, IsOnline);
                int res_R2526 = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2526, IsOnline);
                int res_R2684 = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2684, IsOnline);
                int res_R2683 = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2683, IsOnline);
                int res_R2669 = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2669, IsOnline);

                // Example: if the 2090 word reads 0x2060, bits 5, 6 and 13 are set, so the lamps
                // for 13, 6 and 5 light and the lamp for bit 4 stays off.
                bool value_R2090_13 = SymbolDescription.getBit(res_R2090, 13);
                bool value_R2090_6 = SymbolDescription.getBit(res_R2090, 6);
                bool value_R2090_5 = SymbolDescription.getBit(res_R2090, 5);
                bool value_R2090_4 = SymbolDescription.getBit(res_R2090, 4);
                bool value_R2526_4 = SymbolDescription.getBit(res_R2526, 4);
                bool value_R2684_15 = SymbolDescription.getBit(res_R2684, 15);
                bool value_R2683_2 = SymbolDescription.getBit(res_R2683, 2);
                bool value_R2684_10 = SymbolDescription.getBit(res_R2684, 10);
                bool value_R2684_11 = SymbolDescription.getBit(res_R2684, 11);
                bool value_R2684_1 = SymbolDescription.getBit(res_R2684, 1);
                bool value_R2684_6 = SymbolDescription.getBit(res_R2684, 6);
                bool value_R2683_14 = SymbolDescription.getBit(res_R2683, 14);
                // Example for the mode word: 0x22 sets bits 1 and 5, and both feed the homing
                // lamp, so only that lamp lights and the jog, traversing and MDI lamps stay off.
                bool value_2669_0 = SymbolDescription.getBit(res_R2669, 0);
                bool value_2669_1 = SymbolDescription.getBit(res_R2669, 1);
                // Bits 4 and 5 of this word have no lamp of their own; they are only read to be
                // merged into the homing and MDI lamps.
                bool value_2669_5 = SymbolDescription.getBit(res_R2669, 5);
                bool value_2669_2 = SymbolDescription.getBit(res_R2669, 2);
                bool value_2669_3 = SymbolDescription.getBit(res_R2669, 3);
                bool value_2669_4 = SymbolDescription.getBit(res_R2669, 4);

                // Only an exact value of 0x00010000 turns the lamp on; any other value, including
                // one with further bits set next to bit 16, leaves it off.
                LED_P2575.State = Convert.ToInt32(m_P2575Symbol.CurrentValue) == 0x00010000; //65536

                LED_2669_0.State = value_2669_0;
                // The homing lamp lights when either bit 1 or bit 5 is set.
                LED_2669_1.State = (value_2669_1 | value_2669_5);
                LED_2669_2.State = value_2669_2;
                // The MDI lamp lights when either bit 3 or bit 4 is set.
                LED_2669_3.State = (value_2669_3 | value_2669_4);

                // These assignments use the same bit numbers as the bindings made for the same
                // lamps in Initialize. Changing a bit here without changing the binding makes the
                // two disagree.
                LED_R2090_13.State = value_R2090_13;
                LED_R2090_6.State = value_R2090_6;
                LED_R2090_5.State = value_R2090_5;
                LED_R2090_4.State = value_R2090_4;
                LED_R2526_4.State = value_R2526_4;
                LED_R2684_15.State = value_R2684_15;
                LED_R2683_2.State = value_R2683_2;
                LED_R2684_10.State = value_R2684_10;
                LED_R2684_11.State = value_R2684_11;
                LED_R2684_1.State = value_R2684_1;
                LED_R2684_6.State = value_R2684_6;
                LED_R2683_14.State = value_R2683_14;
            }
        }

        /// <summary>
        /// The tooltip object is overwritten on each call; each tooltip stays attached to its
        /// control through AutoConnect, not through this field.
        /// </summary>
        private void GetToolTipInfo(Symbol symbol, Control control)
        {
            // The tooltip is resolved from the symbol's description and its array index, cast to
            // int, so the symbol must already have been looked up in Initialize.
            toolTipInfo = TooltipResolver.GetToolTipForSymbolDescription(symbol.SymbolDescription,
                                                                         -1,
                                                                         (int)symbol.ArrayIndex);
            toolTipInfo.AutoConnect(control);
        }

        /// <summary>
        /// Event subscriptions on the symbols are removed before the base disposes, so the symbols
        /// no longer call into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the subscriptions are left alone and only the base call
            // below runs.
            if (disposing)
            {
                // The null checks cover the case where Initialize ran without parameters and no
                // symbol was ever looked up.
                if (m_P2050Symbol != null)
                {
                    // A new delegate removes the earlier one because delegates compare equal when
                    // target and method match.
                    m_P2050Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2670Symbol != null)
                {
                    m_P2670Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2671Symbol != null)
                {
                    m_P2671Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2682Symbol != null)
                {
                    m_P2682Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2521Symbol != null)
                {
                    m_P2521Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2672Symbol != null)
                {
                    m_P2672Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2522Symbol != null)
                {
                    m_P2522Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2681Symbol != null)
                {
                    m_P2681Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2687Symbol != null)
                {
                    m_P2687Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                // This symbol feeds four lamps but was subscribed only once, so a single removal
                // detaches it completely.
                if (m_P2090Symbol != null)
                {
                    m_P2090Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2526Symbol != null)
                {
                    m_P2526Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2575Symbol != null)
                {
                    m_P2575Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                // This symbol feeds five lamps but was subscribed only once, so one removal is
                // enough here as well.
                if (m_P2684Symbol != null)
                {
                    m_P2684Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2683Symbol != null)
                {
                    m_P2683Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2669Symbol != null)
                {
                    m_P2669Symbol.ValueChangedEvent -= new EventHandler(LEDStatus_ValueChangedEvent);
                }

                if (m_P2091Symbol != null)
                {
                    // This symbol was subscribed with its own handler, so the same handler has to
                    // be removed here.
                    m_P2091Symbol.ValueChangedEvent -= new EventHandler(r2091LEDStatus_ValueChangedEvent);
                }
            }
            // The base call comes last, after the symbols are detached, whatever value disposing
            // has.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraversingBlocksCtl));
            this.TraversingBlockSelectionButton = new Siemens.Automation.UI.Controls.Button();
            this.ProgramTraversingBlocksButton = new Siemens.Automation.UI.Controls.IconicButton();
            this.Rectangle_Horizon_Up_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Rectangle_Verticle_Left_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Rectangle_Verticle_Right_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Rectangle_Horizon_Down_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.TraversingBlockSelection_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Rectangle_Horizon_Small_Left_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Rectangle_Verticle_Small_Left_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Rectangle_Horizon_Small_Right_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Rectangle_Verticle_Big_Right_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2050_4_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2090_6_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2090_5_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2090_4_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2526_4_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.P2575_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2090_13_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2684_15_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2683_02_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2684_10_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2684_11_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2684_01_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2684_06_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2683_14_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2670_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2671_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2682_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2521_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2672_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2522_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2681_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2687_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Traversing_Block_Number_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2050_4_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2670_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2671_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2682_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2521_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2672_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2522_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2681_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.R2687_Circle_Line = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.LED_R2090_13 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2090_6 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2090_5 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2090_4 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2526_4 = new Siemens.Automation.UI.Controls.LED();
            this.LED_P2575 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2684_15 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2683_2 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2684_10 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2684_11 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2684_1 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2684_6 = new Siemens.Automation.UI.Controls.LED();
            this.LED_R2683_14 = new Siemens.Automation.UI.Controls.LED();
            this.LED_2669_0 = new Siemens.Automation.UI.Controls.LED();
            this.LED_2669_1 = new Siemens.Automation.UI.Controls.LED();
            this.LED_2669_2 = new Siemens.Automation.UI.Controls.LED();
            this.LED_2669_3 = new Siemens.Automation.UI.Controls.LED();
            this.Label_External_Block_Change = new Siemens.Automation.UI.Controls.Label();
            this.Label_Active_traversing_task = new Siemens.Automation.UI.Controls.Label();
            this.Label_Intermediate_Stop_Low_active = new Siemens.Automation.UI.Controls.Label();
            this.Label_Reject_Traversing_task_low_active = new Siemens.Automation.UI.Controls.Label();
            this.Label_Fixed_stop_reached = new Siemens.Automation.UI.Controls.Label();
            this.Label_Jerk_limiting_Activation = new Siemens.Automation.UI.Controls.Label();
            this.Label_Velocity_override = new Siemens.Automation.UI.Controls.Label();
            this.Label_Traversing_command_active = new Siemens.Automation.UI.Controls.Label();
            this.Label_Setpoint_Fixed = new Siemens.Automation.UI.Controls.Label();
            this.Label_Target_Position_reached = new Siemens.Automation.UI.Controls.Label();
            this.Label_Reference_point_set = new Siemens.Automation.UI.Controls.Label();
            this.Label_Flying_Reference_active = new Siemens.Automation.UI.Controls.Label();
            this.Label_Jerk_Limiting_active = new Siemens.Automation.UI.Controls.Label();
            this.Label_Travel_To_Fixed_stop_Active = new Siemens.Automation.UI.Controls.Label();
            this.Label_Epos_Status_word_Active_Traversing_Block = new Siemens.Automation.UI.Controls.Label();
            this.Label_Actual_Position_Setpoint = new Siemens.Automation.UI.Controls.Label();
            this.Label_Residual_Distance = new Siemens.Automation.UI.Controls.Label();
            this.Label_Position_Actual_Value = new Siemens.Automation.UI.Controls.Label();
            this.Label_Actual_Velocity_Setpoint = new Siemens.Automation.UI.Controls.Label();
            this.Label_Velocity_Actual_Value = new Siemens.Automation.UI.Controls.Label();
            this.Label_Velocity_override_Effective = new Siemens.Automation.UI.Controls.Label();
            this.Label_Torque_Setpoint = new Siemens.Automation.UI.Controls.Label();
            this.Label_Traversing_Block_Number = new Siemens.Automation.UI.Controls.Label();
            this.Label_Program_Traversing_Blocks = new Siemens.Automation.UI.Controls.Label();
            this.Label_Operating_mode_active = new Siemens.Automation.UI.Controls.Label();
            this.Label_Jog = new Siemens.Automation.UI.Controls.Label();
            this.Label_Homing = new Siemens.Automation.UI.Controls.Label();
            this.Label_Traversing = new Siemens.Automation.UI.Controls.Label();
            this.Label_MDI = new Siemens.Automation.UI.Controls.Label();
            this.EditField_Traverse_Block_Number = new Siemens.Automation.UI.Controls.TextBox();
            this.Label_Blocks = new Siemens.Automation.UI.Controls.Label();
            this.EditField_R2050_4 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2670 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2671 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2682 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2521 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2672 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2522 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2681 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField_R2687 = new Siemens.Automation.UI.Controls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_Traverse_Block_Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2670)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2671)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2682)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2521)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2672)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2522)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2681)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2687)).BeginInit();
            // 
            // Traversing_Block_Number_Circle_Line
            // 
            this.Traversing_Block_Number_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Traversing_Block_Number_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.Traversing_Block_Number_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.Traversing_Block_Number_Circle_Line.Location = new System.Drawing.Point(320, 50);
            this.Traversing_Block_Number_Circle_Line.Name = "Traversing_Block_Number_Circle_Line";
            this.Traversing_Block_Number_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.Traversing_Block_Number_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.Traversing_Block_Number_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_External_Block_Change
            // 
            this.Label_External_Block_Change.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_External_Block_Change.Location = new System.Drawing.Point(105, 16);
            this.Label_External_Block_Change.Name = "External Block Change";
            this.Label_External_Block_Change.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_External_Block_Change.Size = new System.Drawing.Size(300, 18);
            this.Label_External_Block_Change.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_External_Block_Change.Text = this.Label_External_Block_Change.Name;
            this.Label_External_Block_Change.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // R2090_13_Line
            // 
            this.R2090_13_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_13_Line.EndPoint = new System.Drawing.Point(105, 5);
            this.R2090_13_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2090_13_Line.Location = new System.Drawing.Point(405, 20);
            this.R2090_13_Line.Name = "R2090_13_Line";
            this.R2090_13_Line.Size = new System.Drawing.Size(390, 10);
            this.R2090_13_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_13_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2090_13_Line.TabIndex = 6;
            this.R2090_13_Line.Text = "R2090_13_Line";
            // 
            // LED_R2090_13
            // 
            this.LED_R2090_13.BringToFront();
            this.LED_R2090_13.Location = new System.Drawing.Point(430, 18);
            this.LED_R2090_13.Name = "LED_R2090_13";
            this.LED_R2090_13.Size = new System.Drawing.Size(14, 14);
            // 
            // TraversingBlockSelectionButton
            // 
            this.TraversingBlockSelectionButton.Location = new System.Drawing.Point(20, 89);
            this.TraversingBlockSelectionButton.Name = "TraversingBlockSelectionButton";
            this.TraversingBlockSelectionButton.Size = new System.Drawing.Size(200, 50);
            this.TraversingBlockSelectionButton.UseVisualStyleBackColor = true;
            this.TraversingBlockSelectionButton.Click += new System.EventHandler(this.TraversingBlockSelectionButton_Click);
            // 
            // Rectangle_Horizon_Up_Line
            // 
            this.Rectangle_Horizon_Up_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Up_Line.EndPoint = new System.Drawing.Point(200, 5);
            this.Rectangle_Horizon_Up_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Horizon_Up_Line.Location = new System.Drawing.Point(500, 5);
            this.Rectangle_Horizon_Up_Line.Name = "Rectangle_Horizon_Up_Line";
            this.Rectangle_Horizon_Up_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Horizon_Up_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Up_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Horizon_Up_Line.TabIndex = 6;
            this.Rectangle_Horizon_Up_Line.Text = "Rectangle_Horizon_Up_Line";
            // 
            // Rectangle_Verticle_Left_Line
            // 
            this.Rectangle_Verticle_Left_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Left_Line.EndPoint = new System.Drawing.Point(5, 580);
            this.Rectangle_Verticle_Left_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Verticle_Left_Line.Location = new System.Drawing.Point(500, 5);
            this.Rectangle_Verticle_Left_Line.Name = "Rectangle_Verticle_Left_Line";
            this.Rectangle_Verticle_Left_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Verticle_Left_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Left_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Verticle_Left_Line.TabIndex = 6;
            this.Rectangle_Verticle_Left_Line.Text = "Rectangle_Verticle_Left_Line";
            // 
            // Rectangle_Verticle_Right_Line
            // 
            this.Rectangle_Verticle_Right_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Right_Line.EndPoint = new System.Drawing.Point(5, 580);
            this.Rectangle_Verticle_Right_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Verticle_Right_Line.Location = new System.Drawing.Point(690, 5);
            this.Rectangle_Verticle_Right_Line.Name = "Rectangle_Verticle_Right_Line";
            this.Rectangle_Verticle_Right_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Verticle_Right_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Right_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Verticle_Right_Line.TabIndex = 6;
            this.Rectangle_Verticle_Right_Line.Text = "Rectangle_Verticle_Right_Line";
            // 
            // Rectangle_Horizon_Down_Line
            // 
            this.Rectangle_Horizon_Down_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Down_Line.EndPoint = new System.Drawing.Point(200, 5);
            this.Rectangle_Horizon_Down_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Horizon_Down_Line.Location = new System.Drawing.Point(500, 575);
            this.Rectangle_Horizon_Down_Line.Name = "Rectangle_Horizon_Down_Line";
            this.Rectangle_Horizon_Down_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Horizon_Down_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Down_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Horizon_Down_Line.TabIndex = 6;
            this.Rectangle_Horizon_Down_Line.Text = "Rectangle_Horizon_Down_Line";
            // 
            // TraversingBlockSelection_Line
            // 
            this.TraversingBlockSelection_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.TraversingBlockSelection_Line.EndPoint = new System.Drawing.Point(300, 5);
            this.TraversingBlockSelection_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.TraversingBlockSelection_Line.Location = new System.Drawing.Point(210, 110);
            this.TraversingBlockSelection_Line.Name = "TraversingBlockSelection_Line";
            this.TraversingBlockSelection_Line.Size = new System.Drawing.Size(390, 10);
            this.TraversingBlockSelection_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.TraversingBlockSelection_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.TraversingBlockSelection_Line.TabIndex = 6;
            this.TraversingBlockSelection_Line.Text = "TraversingBlockSelection_Line";
            // 
            // Rectangle_Horizon_Small_Left_Line
            // 
            this.Rectangle_Horizon_Small_Left_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Small_Left_Line.EndPoint = new System.Drawing.Point(40, 5);
            this.Rectangle_Horizon_Small_Left_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Horizon_Small_Left_Line.Location = new System.Drawing.Point(470, 280);
            this.Rectangle_Horizon_Small_Left_Line.Name = "Rectangle_Horizon_Small_left";
            this.Rectangle_Horizon_Small_Left_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Horizon_Small_Left_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Small_Left_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Horizon_Small_Left_Line.TabIndex = 6;
            this.Rectangle_Horizon_Small_Left_Line.Text = "Rectangle_Horizon_Small_left";
            // 
            // Rectangle_Verticle_Small_Left_Line
            // 
            this.Rectangle_Verticle_Small_Left_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Small_Left_Line.EndPoint = new System.Drawing.Point(5, 230);
            this.Rectangle_Verticle_Small_Left_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Verticle_Small_Left_Line.Location = new System.Drawing.Point(470, 190);
            this.Rectangle_Verticle_Small_Left_Line.Name = "Rectangle_Verticle_Small_Left_Line";
            this.Rectangle_Verticle_Small_Left_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Verticle_Small_Left_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Small_Left_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Verticle_Small_Left_Line.TabIndex = 6;
            this.Rectangle_Verticle_Small_Left_Line.Text = "Rectangle_Verticle_Small_Left_Line";
            // 
            // Rectangle_Horizon_Small_Right_Line
            // 
            this.Rectangle_Horizon_Small_Right_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Small_Right_Line.EndPoint = new System.Drawing.Point(40, 5);
            this.Rectangle_Horizon_Small_Right_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Horizon_Small_Right_Line.Location = new System.Drawing.Point(691, 280);
            this.Rectangle_Horizon_Small_Right_Line.Name = "Rectangle_Horizon_Small_Right_Line";
            this.Rectangle_Horizon_Small_Right_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Horizon_Small_Right_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Horizon_Small_Right_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Horizon_Small_Right_Line.TabIndex = 6;
            this.Rectangle_Horizon_Small_Right_Line.Text = "Rectangle_Horizon_Small_Right_Line";
            // 
            // Rectangle_Verticle_Big_Right_Line
            // 
            this.Rectangle_Verticle_Big_Right_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Big_Right_Line.EndPoint = new System.Drawing.Point(5, 750);
            this.Rectangle_Verticle_Big_Right_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.Rectangle_Verticle_Big_Right_Line.Location = new System.Drawing.Point(720, 5);
            this.Rectangle_Verticle_Big_Right_Line.Name = "Rectangle_Verticle_Big_Right_Line";
            this.Rectangle_Verticle_Big_Right_Line.Size = new System.Drawing.Size(390, 10);
            this.Rectangle_Verticle_Big_Right_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Rectangle_Verticle_Big_Right_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.Rectangle_Verticle_Big_Right_Line.TabIndex = 6;
            this.Rectangle_Verticle_Big_Right_Line.Text = "Rectangle_Verticle_Big_Right_Line";
            // 
            // Label_Velocity_override
            // 
            this.Label_Velocity_override.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Velocity_override.Location = new System.Drawing.Point(22, 396);
            this.Label_Velocity_override.Name = "Label_Velocity_override";
            this.Label_Velocity_override.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Velocity_override.Size = new System.Drawing.Size(250, 18);
            this.Label_Velocity_override.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Velocity_override.Text = this.Label_Velocity_override.Name;
            this.Label_Velocity_override.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_Velocity_override.Enabled = true;
            // 
            // R2050_4_Line
            // 
            this.R2050_4_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2050_4_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2050_4_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2050_4_Line.Location = new System.Drawing.Point(270, 400);
            this.R2050_4_Line.Name = "R2050_4_Line";
            this.R2050_4_Line.Size = new System.Drawing.Size(390, 10);
            this.R2050_4_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2050_4_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2050_4_Line.TabIndex = 6;
            this.R2050_4_Line.Text = "R2050_4_Line";
            // 
            // R2050_4_Circle_Line
            // 
            this.R2050_4_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2050_4_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2050_4_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2050_4_Circle_Line.Location = new System.Drawing.Point(370, 340);
            this.R2050_4_Circle_Line.Name = "R2050_4_Circle_Line";
            this.R2050_4_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2050_4_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2050_4_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Active_traversing_task
            // 
            this.Label_Active_traversing_task.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Active_traversing_task.Location = new System.Drawing.Point(105, 200);
            this.Label_Active_traversing_task.Name = "Label_Active_traversing_task";
            this.Label_Active_traversing_task.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Active_traversing_task.Size = new System.Drawing.Size(300, 18);
            this.Label_Active_traversing_task.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Active_traversing_task.Text = this.Label_Active_traversing_task.Name;
            this.Label_Active_traversing_task.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LED_R2090_6
            // 
            this.LED_R2090_6.BringToFront();
            this.LED_R2090_6.Location = new System.Drawing.Point(430, 203);
            this.LED_R2090_6.Name = "LED_R2090_6";
            this.LED_R2090_6.Size = new System.Drawing.Size(14, 14);
            // 
            // R2090_6_Line
            // 
            this.R2090_6_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_6_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2090_6_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2090_6_Line.Location = new System.Drawing.Point(405, 205);
            this.R2090_6_Line.Name = "R2090_6_Line";
            this.R2090_6_Line.Size = new System.Drawing.Size(390, 10);
            this.R2090_6_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_6_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2090_6_Line.TabIndex = 6;
            this.R2090_6_Line.Text = "R2090_6_Line";
            // 
            // Label_Intermediate_Stop_Low_active
            // 
            this.Label_Intermediate_Stop_Low_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Intermediate_Stop_Low_active.Location = new System.Drawing.Point(105, 225);
            this.Label_Intermediate_Stop_Low_active.Name = "Label_Intermediate_Stop_Low_active";
            this.Label_Intermediate_Stop_Low_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Intermediate_Stop_Low_active.Size = new System.Drawing.Size(300, 18);
            this.Label_Intermediate_Stop_Low_active.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Intermediate_Stop_Low_active.Text = this.Label_Intermediate_Stop_Low_active.Name;
            this.Label_Intermediate_Stop_Low_active.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LED_R2090_5
            // 
            this.LED_R2090_5.BringToFront();
            this.LED_R2090_5.Location = new System.Drawing.Point(430, 228);
            this.LED_R2090_5.Name = "LED_R2090_5";
            this.LED_R2090_5.Size = new System.Drawing.Size(14, 14);
            // 
            // R2090_5_Line
            // 
            this.R2090_5_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_5_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2090_5_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2090_5_Line.Location = new System.Drawing.Point(405, 230);
            this.R2090_5_Line.Name = "R2090_5_Line";
            this.R2090_5_Line.Size = new System.Drawing.Size(390, 10);
            this.R2090_5_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_5_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2090_5_Line.TabIndex = 6;
            this.R2090_5_Line.Text = "R2090_5_Line";
            // 
            // Label_Reject_Traversing_task_low_active
            // 
            this.Label_Reject_Traversing_task_low_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Reject_Traversing_task_low_active.Location = new System.Drawing.Point(105, 250);
            this.Label_Reject_Traversing_task_low_active.Name = "Label_Reject_Traversing_task_low_active";
            this.Label_Reject_Traversing_task_low_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Reject_Traversing_task_low_active.Size = new System.Drawing.Size(300, 18);
            this.Label_Reject_Traversing_task_low_active.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Reject_Traversing_task_low_active.Text = this.Label_Reject_Traversing_task_low_active.Name;
            this.Label_Reject_Traversing_task_low_active.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LED_R2090_4
            // 
            this.LED_R2090_4.BringToFront();
            this.LED_R2090_4.Location = new System.Drawing.Point(430, 253);
            this.LED_R2090_4.Name = "LED_R2090_4";
            this.LED_R2090_4.Size = new System.Drawing.Size(14, 14);
            // 
            // R2090_4_Line
            // 
            this.R2090_4_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_4_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2090_4_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2090_4_Line.Location = new System.Drawing.Point(405, 255);
            this.R2090_4_Line.Name = "R2090_4_Line";
            this.R2090_4_Line.Size = new System.Drawing.Size(390, 10);
            this.R2090_4_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2090_4_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2090_4_Line.TabIndex = 6;
            this.R2090_4_Line.Text = "R2090_4_Line";
            // 
            // Label_Fixed_stop_reached
            // 
            this.Label_Fixed_stop_reached.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Fixed_stop_reached.Location = new System.Drawing.Point(105, 275);
            this.Label_Fixed_stop_reached.Name = "Label_Fixed_stop_reached";
            this.Label_Fixed_stop_reached.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Fixed_stop_reached.Size = new System.Drawing.Size(300, 18);
            this.Label_Fixed_stop_reached.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Fixed_stop_reached.Text = this.Label_Fixed_stop_reached.Name;
            this.Label_Fixed_stop_reached.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LED_R2526_4
            // 
            this.LED_R2526_4.BringToFront();
            this.LED_R2526_4.Location = new System.Drawing.Point(430, 278);
            this.LED_R2526_4.Name = "LED_R2526_4";
            this.LED_R2526_4.Size = new System.Drawing.Size(14, 14);
            // 
            // R2526_4_Line
            // 
            this.R2526_4_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2526_4_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2526_4_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2526_4_Line.Location = new System.Drawing.Point(405, 280);
            this.R2526_4_Line.Name = "R2526_4_Line";
            this.R2526_4_Line.Size = new System.Drawing.Size(390, 10);
            this.R2526_4_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2526_4_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2526_4_Line.TabIndex = 6;
            this.R2526_4_Line.Text = "R2526_4_Line";
            // 
            // Label_Jerk_limiting_Activation
            // 
            this.Label_Jerk_limiting_Activation.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Jerk_limiting_Activation.Location = new System.Drawing.Point(105, 300);
            this.Label_Jerk_limiting_Activation.Name = "Label_Jerk_limiting_Activation";
            this.Label_Jerk_limiting_Activation.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Jerk_limiting_Activation.Size = new System.Drawing.Size(300, 18);
            this.Label_Jerk_limiting_Activation.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Jerk_limiting_Activation.Text = this.Label_Jerk_limiting_Activation.Name;
            this.Label_Jerk_limiting_Activation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LED_P2575
            // 
            this.LED_P2575.BringToFront();
            this.LED_P2575.Location = new System.Drawing.Point(430, 303);
            this.LED_P2575.Name = "LED_P2575";
            this.LED_P2575.Size = new System.Drawing.Size(14, 14);
            // 
            // P2575_Line
            // 
            this.P2575_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.P2575_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.P2575_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.P2575_Line.Location = new System.Drawing.Point(405, 305);
            this.P2575_Line.Name = "P2575_Line";
            this.P2575_Line.Size = new System.Drawing.Size(390, 10);
            this.P2575_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.P2575_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.P2575_Line.TabIndex = 6;
            this.P2575_Line.Text = "P2575_Line";
            // 
            // Label_Traversing_command_active
            // 
            this.Label_Traversing_command_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Traversing_command_active.Location = new System.Drawing.Point(795, 16);
            this.Label_Traversing_command_active.Name = "Label_Traversing_command_active";
            this.Label_Traversing_command_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Traversing_command_active.Size = new System.Drawing.Size(300, 18);
            this.Label_Traversing_command_active.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Traversing_command_active.Text = this.Label_Traversing_command_active.Name;
            this.Label_Traversing_command_active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_R2684_15
            // 
            this.LED_R2684_15.BringToFront();
            this.LED_R2684_15.Location = new System.Drawing.Point(750, 18);
            this.LED_R2684_15.Name = "LED_R2684_15";
            this.LED_R2684_15.Size = new System.Drawing.Size(14, 14);
            // 
            // R2684_15_Line
            // 
            this.R2684_15_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_15_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2684_15_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2684_15_Line.Location = new System.Drawing.Point(720, 20);
            this.R2684_15_Line.Name = "R2684_15_Line";
            this.R2684_15_Line.Size = new System.Drawing.Size(390, 10);
            this.R2684_15_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_15_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2684_15_Line.TabIndex = 6;
            this.R2684_15_Line.Text = "R2684_15_Line";
            // 
            // Label_Setpoint_Fixed
            // 
            this.Label_Setpoint_Fixed.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Setpoint_Fixed.Location = new System.Drawing.Point(795, 41);
            this.Label_Setpoint_Fixed.Name = "Label_Setpoint_Fixed";
            this.Label_Setpoint_Fixed.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Setpoint_Fixed.Size = new System.Drawing.Size(300, 18);
            this.Label_Setpoint_Fixed.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Setpoint_Fixed.Text = this.Label_Setpoint_Fixed.Name;
            this.Label_Setpoint_Fixed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_R2683_2
            // 
            this.LED_R2683_2.BringToFront();
            this.LED_R2683_2.Location = new System.Drawing.Point(750, 43);
            this.LED_R2683_2.Name = "LED_R2683_2";
            this.LED_R2683_2.Size = new System.Drawing.Size(14, 14);
            // 
            // R2683_02_Line
            // 
            this.R2683_02_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2683_02_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2683_02_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2683_02_Line.Location = new System.Drawing.Point(720, 45);
            this.R2683_02_Line.Name = "R2683_02_Line";
            this.R2683_02_Line.Size = new System.Drawing.Size(390, 10);
            this.R2683_02_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2683_02_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2683_02_Line.TabIndex = 6;
            this.R2683_02_Line.Text = "R2683_02_Line";
            // 
            // Label_Target_Position_reached
            // 
            this.Label_Target_Position_reached.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Target_Position_reached.Location = new System.Drawing.Point(795, 65);
            this.Label_Target_Position_reached.Name = "Label_Target_Position_reached";
            this.Label_Target_Position_reached.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Target_Position_reached.Size = new System.Drawing.Size(300, 18);
            this.Label_Target_Position_reached.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Target_Position_reached.Text = this.Label_Target_Position_reached.Name;
            this.Label_Target_Position_reached.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_R2684_10
            // 
            this.LED_R2684_10.BringToFront();
            this.LED_R2684_10.Location = new System.Drawing.Point(750, 68);
            this.LED_R2684_10.Name = "LED_R2684_10";
            this.LED_R2684_10.Size = new System.Drawing.Size(14, 14);
            // 
            // R2684_10_Line
            // 
            this.R2684_10_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_10_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2684_10_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2684_10_Line.Location = new System.Drawing.Point(720, 70);
            this.R2684_10_Line.Name = "R2684_10_Line";
            this.R2684_10_Line.Size = new System.Drawing.Size(390, 10);
            this.R2684_10_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_10_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2684_10_Line.TabIndex = 6;
            this.R2684_10_Line.Text = "R2684_10_Line";
            // 
            // Label_Reference_point_set
            // 
            this.Label_Reference_point_set.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Reference_point_set.Location = new System.Drawing.Point(795, 91);
            this.Label_Reference_point_set.Name = "Label_Reference_point_set";
            this.Label_Reference_point_set.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Reference_point_set.Size = new System.Drawing.Size(300, 18);
            this.Label_Reference_point_set.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Reference_point_set.Text = this.Label_Reference_point_set.Name;
            this.Label_Reference_point_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_R2684_11
            // 
            this.LED_R2684_11.BringToFront();
            this.LED_R2684_11.Location = new System.Drawing.Point(750, 93);
            this.LED_R2684_11.Name = "LED_R2684_11";
            this.LED_R2684_11.Size = new System.Drawing.Size(14, 14);
            // 
            // R2684_11_Line
            // 
            this.R2684_11_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_11_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2684_11_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2684_11_Line.Location = new System.Drawing.Point(720, 95);
            this.R2684_11_Line.Name = "R2684_11_Line";
            this.R2684_11_Line.Size = new System.Drawing.Size(390, 10);
            this.R2684_11_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_11_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2684_11_Line.TabIndex = 6;
            this.R2684_11_Line.Text = "R2684_11_Line";
            // 
            // Label_Flying_Reference_active
            // 
            this.Label_Flying_Reference_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Flying_Reference_active.Location = new System.Drawing.Point(795, 116);
            this.Label_Flying_Reference_active.Name = "Label_Flying_Reference_active";
            this.Label_Flying_Reference_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Flying_Reference_active.Size = new System.Drawing.Size(300, 18);
            this.Label_Flying_Reference_active.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Flying_Reference_active.Text = this.Label_Flying_Reference_active.Name;
            this.Label_Flying_Reference_active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_R2684_1
            // 
            this.LED_R2684_1.BringToFront();
            this.LED_R2684_1.Location = new System.Drawing.Point(750, 118);
            this.LED_R2684_1.Name = "LED_R2684_1";
            this.LED_R2684_1.Size = new System.Drawing.Size(14, 14);
            // 
            // R2684_01_Line
            // 
            this.R2684_01_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_01_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2684_01_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2684_01_Line.Location = new System.Drawing.Point(720, 120);
            this.R2684_01_Line.Name = "R2684_01_Line";
            this.R2684_01_Line.Size = new System.Drawing.Size(390, 10);
            this.R2684_01_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_01_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2684_01_Line.TabIndex = 6;
            this.R2684_01_Line.Text = "R2684_01_Line";
            // 
            // Label_Jerk_Limiting_active
            // 
            this.Label_Jerk_Limiting_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Jerk_Limiting_active.Location = new System.Drawing.Point(795, 141);
            this.Label_Jerk_Limiting_active.Name = "Label_Jerk_Limiting_active";
            this.Label_Jerk_Limiting_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Jerk_Limiting_active.Size = new System.Drawing.Size(300, 18);
            this.Label_Jerk_Limiting_active.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Jerk_Limiting_active.Text = this.Label_Jerk_Limiting_active.Name;
            this.Label_Jerk_Limiting_active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_R2684_6
            // 
            this.LED_R2684_6.BringToFront();
            this.LED_R2684_6.Location = new System.Drawing.Point(750, 143);
            this.LED_R2684_6.Name = "LED_R2684_6";
            this.LED_R2684_6.Size = new System.Drawing.Size(14, 14);
            // 
            // R2684_06_Line
            // 
            this.R2684_06_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_06_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2684_06_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2684_06_Line.Location = new System.Drawing.Point(720, 145);
            this.R2684_06_Line.Name = "R2684_06_Line";
            this.R2684_06_Line.Size = new System.Drawing.Size(390, 10);
            this.R2684_06_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2684_06_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2684_06_Line.TabIndex = 6;
            this.R2684_06_Line.Text = "R2684_06_Line";
            // 
            // Label_Travel_To_Fixed_stop_Active
            // 
            this.Label_Travel_To_Fixed_stop_Active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Travel_To_Fixed_stop_Active.Location = new System.Drawing.Point(795, 166);
            this.Label_Travel_To_Fixed_stop_Active.Name = "Label_Travel_To_Fixed_stop_Active";
            this.Label_Travel_To_Fixed_stop_Active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Travel_To_Fixed_stop_Active.Size = new System.Drawing.Size(300, 18);
            this.Label_Travel_To_Fixed_stop_Active.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Travel_To_Fixed_stop_Active.Text = "Label_Travel_To_Fixed_stop_Active.Name";
            this.Label_Travel_To_Fixed_stop_Active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_R2683_14
            // 
            this.LED_R2683_14.BringToFront();
            this.LED_R2683_14.Location = new System.Drawing.Point(750, 168);
            this.LED_R2683_14.Name = "LED_R2683_14";
            this.LED_R2683_14.Size = new System.Drawing.Size(14, 14);
            // 
            // R2683_14_Line
            // 
            this.R2683_14_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2683_14_Line.EndPoint = new System.Drawing.Point(75, 5);
            this.R2683_14_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2683_14_Line.Location = new System.Drawing.Point(720, 170);
            this.R2683_14_Line.Name = "R2683_14_Line";
            this.R2683_14_Line.Size = new System.Drawing.Size(390, 10);
            this.R2683_14_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2683_14_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2683_14_Line.TabIndex = 6;
            this.R2683_14_Line.Text = "R2683_14_Line";
            // 
            // Label_Epos_Status_word_Active_Traversing_Block
            // 
            this.Label_Epos_Status_word_Active_Traversing_Block.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Epos_Status_word_Active_Traversing_Block.Location = new System.Drawing.Point(930, 235);
            this.Label_Epos_Status_word_Active_Traversing_Block.Name = "Label_Epos_Status_word_Active_Traversing_Block";
            this.Label_Epos_Status_word_Active_Traversing_Block.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Epos_Status_word_Active_Traversing_Block.Size = new System.Drawing.Size(300, 18);
            this.Label_Epos_Status_word_Active_Traversing_Block.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Epos_Status_word_Active_Traversing_Block.Text = this.Label_Epos_Status_word_Active_Traversing_Block.Name;
            this.Label_Epos_Status_word_Active_Traversing_Block.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2670_Line
            // 
            this.R2670_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2670_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2670_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2670_Line.Location = new System.Drawing.Point(720, 240);
            this.R2670_Line.Name = "R2670_Line";
            this.R2670_Line.Size = new System.Drawing.Size(390, 10);
            this.R2670_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2670_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2670_Line.TabIndex = 6;
            this.R2670_Line.Text = "R2670_Line";
            // 
            // R2670_Circle_Line
            // 
            this.R2670_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2670_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2670_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2670_Circle_Line.Location = new System.Drawing.Point(820, 180);
            this.R2670_Circle_Line.Name = "R2670_Circle_Line";
            this.R2670_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2670_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2670_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Actual_Position_Setpoint
            // 
            this.Label_Actual_Position_Setpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Actual_Position_Setpoint.Location = new System.Drawing.Point(930, 305);
            this.Label_Actual_Position_Setpoint.Name = "Label_Actual_Position_Setpoint";
            this.Label_Actual_Position_Setpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Actual_Position_Setpoint.Size = new System.Drawing.Size(300, 18);
            this.Label_Actual_Position_Setpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Actual_Position_Setpoint.Text = this.Label_Actual_Position_Setpoint.Name;
            this.Label_Actual_Position_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2671_Line
            // 
            this.R2671_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2671_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2671_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2671_Line.Location = new System.Drawing.Point(720, 310);
            this.R2671_Line.Name = "R2671_Line";
            this.R2671_Line.Size = new System.Drawing.Size(390, 10);
            this.R2671_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2671_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2671_Line.TabIndex = 6;
            this.R2671_Line.Text = "R2671_Line";
            // 
            // R2671_Circle_Line
            // 
            this.R2671_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2671_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2671_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2671_Circle_Line.Location = new System.Drawing.Point(820, 250);
            this.R2671_Circle_Line.Name = "R2671_Circle_Line";
            this.R2671_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2671_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2671_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Residual_Distance
            // 
            this.Label_Residual_Distance.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Residual_Distance.Location = new System.Drawing.Point(930, 375);
            this.Label_Residual_Distance.Name = "Label_Residual_Distance";
            this.Label_Residual_Distance.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Residual_Distance.Size = new System.Drawing.Size(300, 18);
            this.Label_Residual_Distance.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Residual_Distance.Text = this.Label_Residual_Distance.Name;
            this.Label_Residual_Distance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2682_Line
            // 
            this.R2682_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2682_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2682_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2682_Line.Location = new System.Drawing.Point(720, 380);
            this.R2682_Line.Name = "R2682_Line";
            this.R2682_Line.Size = new System.Drawing.Size(390, 10);
            this.R2682_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2682_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2682_Line.TabIndex = 6;
            this.R2682_Line.Text = "R2682_Line";
            // 
            // R2682_Circle_Line
            // 
            this.R2682_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2682_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2682_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2682_Circle_Line.Location = new System.Drawing.Point(820, 320);
            this.R2682_Circle_Line.Name = "R2682_Circle_Line";
            this.R2682_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2682_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2682_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Position_Actual_Value
            // 
            this.Label_Position_Actual_Value.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Position_Actual_Value.Location = new System.Drawing.Point(930, 445);
            this.Label_Position_Actual_Value.Name = "Label_Position_Actual_Value";
            this.Label_Position_Actual_Value.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Position_Actual_Value.Size = new System.Drawing.Size(300, 18);
            this.Label_Position_Actual_Value.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Position_Actual_Value.Text = this.Label_Position_Actual_Value.Name;
            this.Label_Position_Actual_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2521_Line
            // 
            this.R2521_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2521_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2521_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2521_Line.Location = new System.Drawing.Point(720, 450);
            this.R2521_Line.Name = "R2521_Line";
            this.R2521_Line.Size = new System.Drawing.Size(390, 10);
            this.R2521_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2521_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2521_Line.TabIndex = 6;
            this.R2521_Line.Text = "R2521_Line";
            // 
            // R2521_Circle_Line
            // 
            this.R2521_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2521_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2521_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2521_Circle_Line.Location = new System.Drawing.Point(820, 390);
            this.R2521_Circle_Line.Name = "R2521_Circle_Line";
            this.R2521_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2521_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2521_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Actual_Velocity_Setpoint
            // 
            this.Label_Actual_Velocity_Setpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Actual_Velocity_Setpoint.Location = new System.Drawing.Point(930, 515);
            this.Label_Actual_Velocity_Setpoint.Name = "Label_Actual_Velocity_Setpoint";
            this.Label_Actual_Velocity_Setpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Actual_Velocity_Setpoint.Size = new System.Drawing.Size(300, 18);
            this.Label_Actual_Velocity_Setpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Actual_Velocity_Setpoint.Text = this.Label_Actual_Velocity_Setpoint.Name;
            this.Label_Actual_Velocity_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2672_Line
            // 
            this.R2672_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2672_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2672_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2672_Line.Location = new System.Drawing.Point(720, 520);
            this.R2672_Line.Name = "R2672_Line";
            this.R2672_Line.Size = new System.Drawing.Size(390, 10);
            this.R2672_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2672_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2672_Line.TabIndex = 6;
            this.R2672_Line.Text = "R2672_Line";
            // 
            // R2672_Circle_Line
            // 
            this.R2672_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2672_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2672_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2672_Circle_Line.Location = new System.Drawing.Point(820, 460);
            this.R2672_Circle_Line.Name = "R2672_Circle_Line";
            this.R2672_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2672_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2672_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Velocity_Actual_Value
            // 
            this.Label_Velocity_Actual_Value.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Velocity_Actual_Value.Location = new System.Drawing.Point(930, 585);
            this.Label_Velocity_Actual_Value.Name = "Label_Velocity_Actual_Value";
            this.Label_Velocity_Actual_Value.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Velocity_Actual_Value.Size = new System.Drawing.Size(300, 18);
            this.Label_Velocity_Actual_Value.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Velocity_Actual_Value.Text = this.Label_Velocity_Actual_Value.Name;
            this.Label_Velocity_Actual_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2522_Line
            // 
            this.R2522_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2522_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2522_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2522_Line.Location = new System.Drawing.Point(720, 590);
            this.R2522_Line.Name = "R2522_Line";
            this.R2522_Line.Size = new System.Drawing.Size(390, 10);
            this.R2522_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2522_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2522_Line.TabIndex = 6;
            this.R2522_Line.Text = "R2522_Line";
            // 
            // R2522_Circle_Line
            // 
            this.R2522_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2522_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2522_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2522_Circle_Line.Location = new System.Drawing.Point(820, 530);
            this.R2522_Circle_Line.Name = "R2522_Circle_Line";
            this.R2522_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2522_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2522_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Velocity_override_Effective
            // 
            this.Label_Velocity_override_Effective.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Velocity_override_Effective.Location = new System.Drawing.Point(930, 655);
            this.Label_Velocity_override_Effective.Name = "Label_Velocity_override_Effective";
            this.Label_Velocity_override_Effective.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Velocity_override_Effective.Size = new System.Drawing.Size(300, 18);
            this.Label_Velocity_override_Effective.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Velocity_override_Effective.Text = this.Label_Velocity_override_Effective.Name;
            this.Label_Velocity_override_Effective.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2681_Line
            // 
            this.R2681_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2681_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2681_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2681_Line.Location = new System.Drawing.Point(720, 660);
            this.R2681_Line.Name = "R2681_Line";
            this.R2681_Line.Size = new System.Drawing.Size(390, 10);
            this.R2681_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2681_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2681_Line.TabIndex = 6;
            this.R2681_Line.Text = "R2681_Line";
            // 
            // R2681_Circle_Line
            // 
            this.R2681_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2681_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2681_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2681_Circle_Line.Location = new System.Drawing.Point(820, 600);
            this.R2681_Circle_Line.Name = "R2681_Circle_Line";
            this.R2681_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2681_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2681_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // Label_Torque_Setpoint
            // 
            this.Label_Torque_Setpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Torque_Setpoint.Location = new System.Drawing.Point(930, 725);
            this.Label_Torque_Setpoint.Name = "Label_Torque_Setpoint";
            this.Label_Torque_Setpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Torque_Setpoint.Size = new System.Drawing.Size(300, 18);
            this.Label_Torque_Setpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Torque_Setpoint.Text = this.Label_Torque_Setpoint.Name;
            this.Label_Torque_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2687_Line
            // 
            this.R2687_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2687_Line.EndPoint = new System.Drawing.Point(210, 5);
            this.R2687_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            this.R2687_Line.Location = new System.Drawing.Point(720, 730);
            this.R2687_Line.Name = "R2687_Line";
            this.R2687_Line.Size = new System.Drawing.Size(390, 10);
            this.R2687_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2687_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.R2687_Line.TabIndex = 6;
            this.R2687_Line.Text = "R2687_Line";
            // 
            // R2687_Circle_Line
            // 
            this.R2687_Circle_Line.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.R2687_Circle_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.R2687_Circle_Line.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.R2687_Circle_Line.Location = new System.Drawing.Point(820, 670);
            this.R2687_Circle_Line.Name = "R2687_Circle_Line";
            this.R2687_Circle_Line.Size = new System.Drawing.Size(171, 10);
            this.R2687_Circle_Line.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            this.R2687_Circle_Line.StartPoint = new System.Drawing.Point(5, 65);
            // 
            // ProgramTraversingBlocksButton
            // 
            this.ProgramTraversingBlocksButton.BackColor = System.Drawing.Color.Gray;
            this.ProgramTraversingBlocksButton.ShowIcon = Siemens.Automation.UI.Controls.ShowIcon.Top;
            this.ProgramTraversingBlocksButton.Image = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_verf_btn_transparent;
            this.ProgramTraversingBlocksButton.IconDefault = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_verf_btn_transparent;
            this.ProgramTraversingBlocksButton.IconNormal = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_verf_btn_transparent;
            this.ProgramTraversingBlocksButton.IconOver = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_verf_btn_transparent;
            this.ProgramTraversingBlocksButton.IconDown = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_verf_btn_transparent;
            this.ProgramTraversingBlocksButton.Height = 30;
            this.ProgramTraversingBlocksButton.Width = 30;
            this.ProgramTraversingBlocksButton.Location = new System.Drawing.Point(520, 130);
            this.ProgramTraversingBlocksButton.Name = "ProgramTraversingBlocksButton";
            this.ProgramTraversingBlocksButton.Text = "";
            this.ProgramTraversingBlocksButton.Size = new System.Drawing.Size(90, 60);
            this.ProgramTraversingBlocksButton.SwitchMode = true;
            this.ProgramTraversingBlocksButton.Click += new System.EventHandler(this.ProgramTraversingBlocksButton_Click);
            // 
            // Label_Traversing_Block_Number
            // 
            this.Label_Traversing_Block_Number.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Traversing_Block_Number.Location = new System.Drawing.Point(155, 55);
            this.Label_Traversing_Block_Number.Name = "Label_Traversing_Block_Number";
            this.Label_Traversing_Block_Number.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Traversing_Block_Number.Size = new System.Drawing.Size(250, 18);
            this.Label_Traversing_Block_Number.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Traversing_Block_Number.Text = this.Label_Traversing_Block_Number.Name;
            this.Label_Traversing_Block_Number.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField_Traverse_Block_Number
            // 
            this.EditField_Traverse_Block_Number.Location = new System.Drawing.Point(265, 78);
            this.EditField_Traverse_Block_Number.Name = "EditField_Traverse_Block_Number";
            this.EditField_Traverse_Block_Number.ShouldValidateValue = true;
            this.EditField_Traverse_Block_Number.Size = new System.Drawing.Size(160, 18);
            this.EditField_Traverse_Block_Number.Text = "0";
            this.EditField_Traverse_Block_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_Traverse_Block_Number.Enabled = false;
            this.EditField_Traverse_Block_Number.BackColor = ThemeManager.Instance.GetTheme().Color.GridReadonly;
            // 
            // EditField_R2050_4
            // 
            this.EditField_R2050_4.Location = new System.Drawing.Point(300, 368);
            this.EditField_R2050_4.Name = "EditField_R2050_4";
            this.EditField_R2050_4.ShouldValidateValue = false;
            this.EditField_R2050_4.Hexadecimal = true;
            this.EditField_R2050_4.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2050_4.Text = "";
            this.EditField_R2050_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2050_4.ShowUnitText = true;
            // 
            // EditField_R2670
            // 
            this.EditField_R2670.Location = new System.Drawing.Point(750, 208);
            this.EditField_R2670.Name = "EditField_R2670";
            this.EditField_R2670.ShouldValidateValue = false;
            this.EditField_R2670.Hexadecimal = true;
            this.EditField_R2670.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2670.Text = "";
            this.EditField_R2670.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2670.ShowUnitText = true;
            // 
            // EditField_R2671
            // 
            this.EditField_R2671.Location = new System.Drawing.Point(750, 278);
            this.EditField_R2671.Name = "EditField_R2671";
            this.EditField_R2671.ShouldValidateValue = true;
            this.EditField_R2671.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2671.Text = "";
            this.EditField_R2671.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2671.ShowUnitText = true;
            // 
            // EditField_R2682
            // 
            this.EditField_R2682.Location = new System.Drawing.Point(750, 348);
            this.EditField_R2682.Name = "EditField_R2682";
            this.EditField_R2682.ShouldValidateValue = true;
            this.EditField_R2682.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2682.Text = "";
            this.EditField_R2682.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2682.ShowUnitText = true;
            // 
            // EditField_R2521
            // 
            this.EditField_R2521.Location = new System.Drawing.Point(750, 418);
            this.EditField_R2521.Name = "EditField_R2521";
            this.EditField_R2521.ShouldValidateValue = true;
            this.EditField_R2521.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2521.Text = "";
            this.EditField_R2521.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2521.ShowUnitText = true;
            // 
            // EditField_R2672
            // 
            this.EditField_R2672.Location = new System.Drawing.Point(750, 488);
            this.EditField_R2672.Name = "EditField_R2672";
            this.EditField_R2672.ShouldValidateValue = true;
            this.EditField_R2672.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2672.Text = "";
            this.EditField_R2672.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2672.ShowUnitText = true;
            // 
            // EditField_R2522
            // 
            this.EditField_R2522.Location = new System.Drawing.Point(750, 558);
            this.EditField_R2522.Name = "EditField_R2522";
            this.EditField_R2522.ShouldValidateValue = true;
            this.EditField_R2522.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2522.Text = "";
            this.EditField_R2522.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2522.ShowUnitText = true;
            // 
            // EditField_R2681
            // 
            this.EditField_R2681.Location = new System.Drawing.Point(750, 628);
            this.EditField_R2681.Name = "EditField_R2681";
            this.EditField_R2681.ShouldValidateValue = true;
            this.EditField_R2681.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2681.Text = "";
            this.EditField_R2681.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2681.ShowUnitText = true;
            // 
            // EditField_R2687
            // 
            this.EditField_R2687.Location = new System.Drawing.Point(750, 698);
            this.EditField_R2687.Name = "EditField_R2687";
            this.EditField_R2687.ShouldValidateValue = true;
            this.EditField_R2687.Size = new System.Drawing.Size(160, 18);
            this.EditField_R2687.Text = "";
            this.EditField_R2687.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField_R2687.ShowUnitText = true;
            // 
            // Label_Program_Traversing_Blocks
            // 
            this.Label_Program_Traversing_Blocks.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Program_Traversing_Blocks.Location = new System.Drawing.Point(520, 90);
            this.Label_Program_Traversing_Blocks.Name = "Label_Program_Traversing_Blocks";
            this.Label_Program_Traversing_Blocks.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Program_Traversing_Blocks.Size = new System.Drawing.Size(165, 30);
            this.Label_Program_Traversing_Blocks.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Program_Traversing_Blocks.Text = this.Label_Program_Traversing_Blocks.Name;
            this.Label_Program_Traversing_Blocks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_Operating_mode_active
            // 
            this.Label_Operating_mode_active.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Operating_mode_active.Location = new System.Drawing.Point(520, 385);
            this.Label_Operating_mode_active.Name = "Label_Operating_mode_active";
            this.Label_Operating_mode_active.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Operating_mode_active.Size = new System.Drawing.Size(150, 25);
            this.Label_Operating_mode_active.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Operating_mode_active.Text = this.Label_Operating_mode_active.Name;
            this.Label_Operating_mode_active.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_Jog
            // 
            this.Label_Jog.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Jog.Location = new System.Drawing.Point(550, 434);
            this.Label_Jog.Name = "Jog";
            this.Label_Jog.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Jog.Size = new System.Drawing.Size(140, 18);
            this.Label_Jog.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Jog.Text = this.Label_Jog.Name;
            this.Label_Jog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_2669_0
            // 
            this.LED_2669_0.BringToFront();
            this.LED_2669_0.Location = new System.Drawing.Point(525, 435);
            this.LED_2669_0.Name = "LED_2669_0";
            this.LED_2669_0.Size = new System.Drawing.Size(14, 14);
            // 
            // Label_Homing
            // 
            this.Label_Homing.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Homing.Location = new System.Drawing.Point(550, 469);
            this.Label_Homing.Name = "Label_Homing";
            this.Label_Homing.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Homing.Size = new System.Drawing.Size(140, 18);
            this.Label_Homing.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Homing.Text = this.Label_Homing.Name;
            this.Label_Homing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_2669_1
            // 
            this.LED_2669_1.BringToFront();
            this.LED_2669_1.Location = new System.Drawing.Point(525, 470);
            this.LED_2669_1.Name = "LED_2669_1";
            this.LED_2669_1.Size = new System.Drawing.Size(14, 14);
            // 
            // Label_Traversing
            // 
            this.Label_Traversing.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Traversing.Location = new System.Drawing.Point(550, 501);
            this.Label_Traversing.Name = "Label_Traversing";
            this.Label_Traversing.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Traversing.Size = new System.Drawing.Size(140, 15);
            this.Label_Traversing.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Traversing.Text = this.Label_Traversing.Name;
            this.Label_Traversing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_Blocks
            // 
            this.Label_Blocks.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Blocks.Location = new System.Drawing.Point(550, 522);
            this.Label_Blocks.Name = "Label_Blocks";
            this.Label_Blocks.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_Blocks.Size = new System.Drawing.Size(135, 15);
            this.Label_Blocks.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_Blocks.Text = this.Label_Blocks.Name;
            this.Label_Blocks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_2669_2
            // 
            this.LED_2669_2.BringToFront();
            this.LED_2669_2.Location = new System.Drawing.Point(525, 505);
            this.LED_2669_2.Name = "LED_2669_2";
            this.LED_2669_2.Size = new System.Drawing.Size(14, 14);
            // 
            // Label_MDI
            // 
            this.Label_MDI.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_MDI.Location = new System.Drawing.Point(550, 539);
            this.Label_MDI.Name = "Label_MDI";
            this.Label_MDI.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NoBorder;
            this.Label_MDI.Size = new System.Drawing.Size(140, 18);
            this.Label_MDI.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label_MDI.Text = this.Label_MDI.Name;
            this.Label_MDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LED_2669_3
            // 
            this.LED_2669_3.BringToFront();
            this.LED_2669_3.Location = new System.Drawing.Point(525, 540);
            this.LED_2669_3.Name = "LED_2669_3";
            this.LED_2669_3.Size = new System.Drawing.Size(14, 14);
            // 
            // TraversingBlocksCtl
            // 
            this.Controls.Add(this.TraversingBlockSelectionButton);
            this.Controls.Add(this.ProgramTraversingBlocksButton);
            this.Controls.Add(this.R2090_13_Line);
            this.Controls.Add(this.Rectangle_Horizon_Up_Line);
            this.Controls.Add(this.Rectangle_Verticle_Left_Line);
            this.Controls.Add(this.Rectangle_Verticle_Right_Line);
            this.Controls.Add(this.Rectangle_Horizon_Down_Line);
            this.Controls.Add(this.TraversingBlockSelection_Line);
            this.Controls.Add(this.Rectangle_Horizon_Small_Left_Line);
            this.Controls.Add(this.Rectangle_Verticle_Small_Left_Line);
            this.Controls.Add(this.Rectangle_Horizon_Small_Right_Line);
            this.Controls.Add(this.Rectangle_Verticle_Big_Right_Line);
            this.Controls.Add(this.R2050_4_Line);
            this.Controls.Add(this.R2090_6_Line);
            this.Controls.Add(this.R2090_5_Line);
            this.Controls.Add(this.R2090_4_Line);
            this.Controls.Add(this.R2526_4_Line);
            this.Controls.Add(this.P2575_Line);
            this.Controls.Add(this.R2684_15_Line);
            this.Controls.Add(this.R2683_02_Line);
            this.Controls.Add(this.R2684_10_Line);
            this.Controls.Add(this.R2684_11_Line);
            this.Controls.Add(this.R2684_01_Line);
            this.Controls.Add(this.R2684_06_Line);
            this.Controls.Add(this.R2683_14_Line);
            this.Controls.Add(this.R2670_Line);
            this.Controls.Add(this.R2671_Line);
            this.Controls.Add(this.R2682_Line);
            this.Controls.Add(this.R2521_Line);
            this.Controls.Add(this.R2672_Line);
            this.Controls.Add(this.R2522_Line);
            this.Controls.Add(this.R2681_Line);
            this.Controls.Add(this.R2687_Line);
            this.Controls.Add(this.Traversing_Block_Number_Circle_Line);
            this.Controls.Add(this.R2050_4_Circle_Line);
            this.Controls.Add(this.R2670_Circle_Line);
            this.Controls.Add(this.R2671_Circle_Line);
            this.Controls.Add(this.R2682_Circle_Line);
            this.Controls.Add(this.R2521_Circle_Line);
            this.Controls.Add(this.R2672_Circle_Line);
            this.Controls.Add(this.R2522_Circle_Line);
            this.Controls.Add(this.R2681_Circle_Line);
            this.Controls.Add(this.R2687_Circle_Line);
            this.Controls.Add(this.LED_R2090_13);
            this.Controls.Add(this.LED_R2090_6);
            this.Controls.Add(this.LED_R2090_5);
            this.Controls.Add(this.LED_R2090_4);
            this.Controls.Add(this.LED_R2526_4);
            this.Controls.Add(this.LED_P2575);
            this.Controls.Add(this.LED_R2684_15);
            this.Controls.Add(this.LED_R2683_2);
            this.Controls.Add(this.LED_R2684_10);
            this.Controls.Add(this.LED_R2684_11);
            this.Controls.Add(this.LED_R2684_1);
            this.Controls.Add(this.LED_R2684_6);
            this.Controls.Add(this.LED_R2683_14);
            this.Controls.Add(this.LED_2669_0);
            this.Controls.Add(this.LED_2669_1);
            this.Controls.Add(this.LED_2669_2);
            this.Controls.Add(this.LED_2669_3);
            this.Controls.Add(this.Label_External_Block_Change);
            this.Controls.Add(this.Label_Active_traversing_task);
            this.Controls.Add(this.Label_Intermediate_Stop_Low_active);
            this.Controls.Add(this.Label_Reject_Traversing_task_low_active);
            this.Controls.Add(this.Label_Fixed_stop_reached);
            this.Controls.Add(this.Label_Jerk_limiting_Activation);
            this.Controls.Add(this.Label_Velocity_override);
            this.Controls.Add(this.Label_Traversing_command_active);
            this.Controls.Add(this.Label_Setpoint_Fixed);
            this.Controls.Add(this.Label_Target_Position_reached);
            this.Controls.Add(this.Label_Reference_point_set);
            this.Controls.Add(this.Label_Flying_Reference_active);
            this.Controls.Add(this.Label_Jerk_Limiting_active);
            this.Controls.Add(this.Label_Travel_To_Fixed_stop_Active);
            this.Controls.Add(this.Label_Epos_Status_word_Active_Traversing_Block);
            this.Controls.Add(this.Label_Actual_Position_Setpoint);
            this.Controls.Add(this.Label_Residual_Distance);
            this.Controls.Add(this.Label_Position_Actual_Value);
            this.Controls.Add(this.Label_Actual_Velocity_Setpoint);
            this.Controls.Add(this.Label_Velocity_Actual_Value);
            this.Controls.Add(this.Label_Velocity_override_Effective);
            this.Controls.Add(this.Label_Torque_Setpoint);
            this.Controls.Add(this.Label_Traversing_Block_Number);
            this.Controls.Add(this.Label_Operating_mode_active);
            this.Controls.Add(this.Label_Jog);
            this.Controls.Add(this.Label_Homing);
            this.Controls.Add(this.Label_Traversing);
            this.Controls.Add(this.Label_Blocks);
            this.Controls.Add(this.Label_MDI);
            this.Controls.Add(this.Label_Program_Traversing_Blocks);
            this.Controls.Add(this.EditField_Traverse_Block_Number);
            this.Controls.Add(this.EditField_R2050_4);
            this.Controls.Add(this.EditField_R2670);
            this.Controls.Add(this.EditField_R2671);
            this.Controls.Add(this.EditField_R2682);
            this.Controls.Add(this.EditField_R2521);
            this.Controls.Add(this.EditField_R2672);
            this.Controls.Add(this.EditField_R2522);
            this.Controls.Add(this.EditField_R2681);
            this.Controls.Add(this.EditField_R2687);
            ((System.ComponentModel.ISupportInitialize)(this.EditField_Traverse_Block_Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2050_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2670)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2671)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2682)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2521)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2672)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2522)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2681)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField_R2687)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        // Horizontal Line
        private LineControl Rectangle_Horizon_Up_Line;
        // Vertical Left Line
        private LineControl Rectangle_Verticle_Left_Line;
        // Vertical Right Line
        private LineControl Rectangle_Verticle_Right_Line;
        // Horizontal Line
        private LineControl Rectangle_Horizon_Down_Line;
        // Horizontal Line
        private LineControl TraversingBlockSelection_Line;
        
        //Traversing block selection button
        private Siemens.Automation.UI.Controls.Button TraversingBlockSelectionButton;

        //Program Traversing blocks button
        private Siemens.Automation.UI.Controls.IconicButton ProgramTraversingBlocksButton;

        //Horizontal Line - Left Small Rectangle
        private LineControl Rectangle_Horizon_Small_Left_Line;
        //Vertical Line - Left Small Rectangle
        private LineControl Rectangle_Verticle_Small_Left_Line;

        //Horizontal Line - Right Small Rectangle
        private LineControl Rectangle_Horizon_Small_Right_Line;
        //Vertical Line - Right Big rectangle
        private LineControl Rectangle_Verticle_Big_Right_Line;

        /// <summary>
        /// The line fields only draw the diagram: after InitializeComponent no method in this class
        /// reads or changes them.
        /// </summary>
        private LineControl R2050_4_Line;
        private LineControl R2090_6_Line;
        private LineControl R2090_5_Line;
        private LineControl R2090_4_Line;
        private LineControl R2526_4_Line;
        private LineControl P2575_Line;
        private LineControl R2090_13_Line;
        private LineControl R2684_15_Line;
        private LineControl R2683_02_Line;
        private LineControl R2684_10_Line;
        private LineControl R2684_11_Line;
        private LineControl R2684_01_Line;
        private LineControl R2684_06_Line;
        private LineControl R2683_14_Line;
        private LineControl R2670_Line;
        private LineControl R2671_Line;
        private LineControl R2682_Line;
        private LineControl R2521_Line;
        private LineControl R2672_Line;
        private LineControl R2522_Line;
        private LineControl R2681_Line;
        private LineControl R2687_Line;
        /// <summary>
        /// The circle lines differ from the plain lines by a round start cap and a short vertical
        /// span from a start at y 65 to an end at y 50.
        /// </summary>
        private LineControl Traversing_Block_Number_Circle_Line;
        private LineControl R2050_4_Circle_Line;
        private LineControl R2670_Circle_Line;
        private LineControl R2671_Circle_Line;
        private LineControl R2682_Circle_Line;
        private LineControl R2521_Circle_Line;
        private LineControl R2672_Circle_Line;
        private LineControl R2522_Circle_Line;
        private LineControl R2681_Circle_Line;
        private LineControl R2687_Circle_Line;
        /// <summary>
        /// The numbers in each lamp's name match the symbol and bit that HandlingLEDs reads for it.
        /// LED_P2575 is the exception and compares a whole value instead of one bit.
        /// </summary>
        private LED LED_R2090_13;
        private LED LED_R2090_6;
        private LED LED_R2090_5;
        private LED LED_R2090_4;
        private LED LED_R2526_4;
        private LED LED_P2575;
        private LED LED_R2684_15;
        private LED LED_R2683_2;
        private LED LED_R2684_10;
        private LED LED_R2684_11;
        private LED LED_R2684_1;
        private LED LED_R2684_6;
        private LED LED_R2683_14;
        /// <summary>
        /// The four mode lamps are named by position, but LED_2669_1 and LED_2669_3 each combine
        /// two bits of the mode word.
        /// </summary>
        private LED LED_2669_0;
        private LED LED_2669_1;
        private LED LED_2669_2;
        private LED LED_2669_3;

        // Labels
        private Label Label_External_Block_Change;
        private Label Label_Active_traversing_task;
        private Label Label_Intermediate_Stop_Low_active;
        private Label Label_Reject_Traversing_task_low_active;
        private Label Label_Fixed_stop_reached;
        /// <summary>
        /// This label differs only in letter case from Label_Jerk_Limiting_active. This one belongs
        /// to the 2575 lamp, and the other to bit 6 of the 2684 word.
        /// </summary>
        private Label Label_Jerk_limiting_Activation;
        private Label Label_Velocity_override;
        private Label Label_Traversing_command_active;
        private Label Label_Setpoint_Fixed;
        private Label Label_Target_Position_reached;
        private Label Label_Reference_point_set;
        private Label Label_Flying_Reference_active;
        private Label Label_Jerk_Limiting_active;
        private Label Label_Travel_To_Fixed_stop_Active;
        private Label Label_Epos_Status_word_Active_Traversing_Block;
        private Label Label_Actual_Position_Setpoint;
        private Label Label_Residual_Distance;
        private Label Label_Position_Actual_Value;
        private Label Label_Actual_Velocity_Setpoint;
        private Label Label_Velocity_Actual_Value;
        private Label Label_Velocity_override_Effective;
        private Label Label_Torque_Setpoint;
        /// <summary>
        /// This label belongs to the block number field, whose text the 2091 handler overwrites
        /// with the decoded number.
        /// </summary>
        private Label Label_Traversing_Block_Number;

        /// <summary>
        /// Label_Program_Traversing_Blocks and Label_Operating_mode_active have no binding or
        /// tooltip; only their text is set in Initialize.
        /// </summary>
        private Label Label_Program_Traversing_Blocks;
        private Label Label_Operating_mode_active;
        private Label Label_Jog;
        private Label Label_Homing;
        private Label Label_Traversing;
        private Label Label_Blocks;
        private Label Label_MDI;

        // Text boxes
        private TextBox EditField_Traverse_Block_Number;
        /// <summary>
        /// EditField_R2050_4 and EditField_R2670 are the two hexadecimal fields and have value
        /// validation switched off in the designer. The other value fields validate, and the block
        /// number field is disabled and drawn in the read-only grid colour.
        /// </summary>
        private TextBox EditField_R2050_4;
        private TextBox EditField_R2670;
        private TextBox EditField_R2671;
        private TextBox EditField_R2682;
        private TextBox EditField_R2521;
        private TextBox EditField_R2672;
        private TextBox EditField_R2522;
        private TextBox EditField_R2681;
        private TextBox EditField_R2687;
    }
}
