/*
 * Shows the traversing-range limits of a drive as a diagram. LEDs show status and activation bits,
 * two combo boxes assign digital-input functions, two text boxes hold the limit positions, and
 * switch images open or close from combined bits. The constructors build the layout. Initialize
 * then fetches the symbols, creates the bindings, fills the combo boxes, seeds the previous-value
 * cache and attaches every event handler; no handler runs before that. Symbol value changes feed
 * two refresh methods, one for the hardware group and one for the software group, and StateChanged
 * reruns both. A combo box edit goes through the DI container and is then committed offline or
 * written to the drive online, while a shared flag and the value cache keep refills from feeding
 * back into those edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Interface;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.LimitationHandler;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using Label = Siemens.Automation.UI.Controls.Label;
using LabelLine = Siemens.Automation.UI.Controls.LabelLine;
using LabelStyle = Siemens.Automation.UI.Controls.LabelStyle;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Limitation
{
    /// <summary>
    /// UserControl for displaying and changing a parameter group using bit parameters and value parameters
    /// </summary>
    // ReSharper disable once ClassTooSmall
    internal class TraversingRangeLimitationCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// p29245 is a Bitfielf Parameter-List Nr.1.45  HW limit switch active 
        /// </summary>
        private Symbol m_P29245Symbol;

        /// <summary>
        /// p2684 is a Bitfielf Parameter-List Nr.3.3  SW limit switch and cam active 
        /// </summary>
        private Symbol m_P2684Symbol;

        /// <summary>
        /// r2092_1_14 from a State word 1 12-bit  SW limit switch negative direction reached  
        /// </summary>
        private Symbol m_R2092Pzd14Symbol;

        /// <summary>
        /// r29400 is a Bitfielf Parameter-List Nr.2.78  HW limit switch status 
        /// </summary>
        private Symbol m_R29400Symbol;

        /// <summary>
        /// Backing field for DiDoContainer; it stays null until that getter first runs.
        /// </summary>
        private IDiDoContainer m_DiDoContainer;

        /// <summary>
        /// DI 0 Function Selector
        /// </summary>
        private Symbol m_P29301Symbol;

        /// <summary>
        /// DI 1 Function Selector
        /// </summary>
        private Symbol m_P29302Symbol;

        /// <summary>
        /// DI 2 Function Selector
        /// </summary>
        private Symbol m_P29303Symbol;

        /// <summary>
        /// DI 3 Function Selector
        /// </summary>
        private Symbol m_P29304Symbol;

        /// <summary>
        /// The controls below are created and placed in InitializeComponent. Initialize binds the
        /// labels, LEDs and text boxes to symbols, and the two refresh methods set pictureBox1, 2,
        /// 6 and 7.
        /// </summary>
        private Label LabelHWInactive1;
        private Label LabelHWInactive2;
        /// <summary>
        /// Bound to bit 15 of 2092. HandleHwLimitSwitchActivationLed also sets it, but only
        /// offline.
        /// </summary>
        private LED EditFieldP2092_15;
        private Label LabelP2092_15;
        private LED EditField29400_2;
        private Label Label29400_2;
        /// <summary>
        /// Filled with DI entries by DiDoContainer. A selection change here is passed back through
        /// UpdateDiSelectedValue.
        /// </summary>
        private ComboBox EditField29004_CWL;
        private LED EditField29400_3;
        private Label Label29400_3;
        private ComboBox EditField29004_CCWL;
        /// <summary>
        /// Bound to bit 14 of 2092, not to a 2582 value. SwActiveInactivePictureBoxChange also sets
        /// it offline.
        /// </summary>
        private LED EditFieldP2582_2092;
        private Label LabelP2582_2092;
        /// <summary>
        /// Bound to 29245. SwActiveInactivePictureBoxChange turns it on only when the value is
        /// exactly 1.
        /// </summary>
        private LED EditField29245;
        private Label Label29245;
        private LED EditField2684_11;
        private Label Label2684_11;
        /// <summary>
        /// The two limit-position text boxes and their labels are bound to 2580 and 2581 in
        /// Initialize. No handler watches those symbols.
        /// </summary>
        private Label LabelNegativeLimitPosition2580;
        private TextBox EditFieldNegativeLimitPosition2580;
        private Label LabelPositiveLimitPosition2581;
        private TextBox EditFieldPositiveLimitPosition2581;
        private Label LabelSWInactive1;
        private Label LabelSWInactive2;
        /// <summary>
        /// The line controls draw the static wiring of the diagram. Nothing after
        /// InitializeComponent touches them, including Inactiveline1 to 4.
        /// </summary>
        private LineControl lineControl1;
        private LineControl lineControl3;
        private LineControl lineControl2;
        private LineControl Inactiveline1;
        private LineControl Inactiveline2;
        private LineControl Inactiveline3;
        private LineControl Inactiveline4;
        /// <summary>
        /// pictureBox1 and pictureBox2 show the hardware switches. pictureBox6 and pictureBox7 show
        /// the software switches.
        /// </summary>
        private PictureBox pictureBox1;
        private LineControl lineControl5;
        private PictureBox pictureBox2;
        private LineControl lineControl6;
        /// <summary>
        /// pictureBox5 gets one fixed image in InitializeComponent and never changes.
        /// </summary>
        private PictureBox pictureBox5;
        private LineControl lineControl7;
        private LineControl lineControl8;
        private LineControl lineControl4;
        private LineControl lineControl13;
        private LineControl lineControl16;
        private LineControl lineControl14;
        private LineControl lineControl15;
        private PictureBox pictureBox7;
        private LineControl lineControl21;
        private PictureBox pictureBox6;
        private LineControl lineControl17;
        private LineControl lineControl19;
        private LineControl lineControl12;
        /// <summary>
        /// pictureBox3 is only a bordered frame. pictureBox4 on top of it shows a fixed image from
        /// the resources.
        /// </summary>
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private LineControl lineControl9;
        private LineControl lineControl11;
        private LineControl lineControl10;
        private LineControl lineControl20;
        private LineControl lineControl18;
        private LineControl lineControl22;
        private LineControl lineControl23;

        /// <summary>
        /// Constructor
        /// </summary>
        internal TraversingRangeLimitationCtl()
        {
            // Layout stays suspended across DPI scaling, control creation and BaseInit, so the
            // children are laid out once at ResumeLayout.
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="factory"></param>
        internal TraversingRangeLimitationCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Same steps as the parameterless constructor; only the base call differs, receiving
            // the factory.
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Help ID
        /// </summary>
        internal override int HelpId => 160008; // Description: TraversingRange


        /// <summary>
        /// An explicit interface implementation, so it is reachable only through an
        /// ICustomControlInitialize reference. It is the only place where symbols are fetched and
        /// handlers attached.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Paired with the ResumeLayout at the end, which runs whether or not parameters were
            // given.
            SuspendLayout();

            // With null parameters, no symbols are fetched, nothing is bound and no events are
            // hooked, yet AdaptVertical and StateChanged below still run.
            if (parameters != null)
            {
                // Runs before anything below reads Symbols or assigns PropertyBindings.
                baseInitialize(propertyContainer, parameters);

                // Holds exactly the eight bindings created below (index 0 to 7). Adding a binding
                // means enlarging this array, or the last assignment throws
                // IndexOutOfRangeException.
                PropertyBindings = new PropertyBinding[8];


                // Upper section :
                m_P29245Symbol = Symbols.getSymbol(2, 29245); // HW limit switch active 
                // The one 2092 symbol serves two sections: bit 15 in the hardware section and bit
                // 14 in the software section.
                m_R2092Pzd14Symbol = Symbols.getSymbol(2, 2092); // State word 1 12-bit  SW limit switch negative direction reached  
                m_P2684Symbol = Symbols.getSymbol(2, 2684); // Bitfielf Parameter-List Nr.3.3  SW limit switch and cam active 
                m_R29400Symbol = Symbols.getSymbol(2, 29400); // Bitfielf Parameter-List Nr.2.78  HW limit switch status 


                //Di Do
                m_P29301Symbol = Symbols.getSymbol(2, 29301);
                m_P29302Symbol = Symbols.getSymbol(2, 29302);
                m_P29303Symbol = Symbols.getSymbol(2, 29303);
                m_P29304Symbol = Symbols.getSymbol(2, 29304);

                // Set on the 2684 description before the 2684 binding is created below.
                m_P2684Symbol.SymbolDescription.IsHelpLinkRequired = false;

                // Because of the pre-increment, the first binding lands at index 0 and each later
                // one at the next index, ending at 7.
                int i = 0;
                // The LEDs for 2092, 2684 and 29400 bind one bit each (15, 14, 11, 2, 3), the bits
                // HandleHwLimitSwitchActivationLed reads for the 29400 LEDs.
                PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(true, this, m_R2092Pzd14Symbol, LabelP2092_15, EditFieldP2092_15, true, -1, 15);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_R29400Symbol, Label29400_2, EditField29400_2, false, -1, 2);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_R29400Symbol, Label29400_3, EditField29400_3, false, -1, 3);
                // Runs before the remaining bindings exist; StateChanged at the end of Initialize
                // refreshes both image groups again.
                HandleHwLimitSwitchActivationLed();

                // This LED shows bit 14 of 2092 even though its name carries 2582.
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_R2092Pzd14Symbol, LabelP2582_2092, EditFieldP2582_2092, true, -1, 14);
                // Unlike the bit bindings, this overload gets -1 where those pass a bit number.
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, m_P29245Symbol, Label29245, EditField29245, null, true, false, -1, -1);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, m_P2684Symbol, Label2684_11, EditField2684_11, true, -1, 11);
                // The 2580 and 2581 symbols are fetched inline and not kept in fields, so Dispose
                // has nothing to unhook for them.
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 2580), LabelNegativeLimitPosition2580, EditFieldNegativeLimitPosition2580, null, true, false, -1, -1);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 2581), LabelPositiveLimitPosition2581, EditFieldPositiveLimitPosition2581, null, true, false, -1, -1);

                // These replace the placeholder texts that InitializeComponent set from control
                // names.
                LabelP2092_15.Text = new MultiLanguageString("Text_LabelP2092_15", typeof(V90PNResources)).ToString();
                Label29400_2.Text = new MultiLanguageString("Text_Label29400_2", typeof(V90PNResources)).ToString();
                Label29400_3.Text = new MultiLanguageString("Text_Label29400_3", typeof(V90PNResources)).ToString();
                Label29245.Text = new MultiLanguageString("Text_Label29245", typeof(V90PNResources)).ToString();
                LabelP2582_2092.Text = new MultiLanguageString("Text_Label2582", typeof(V90PNResources)).ToString();
                LabelNegativeLimitPosition2580.Text = new MultiLanguageString("Text_Label2580", typeof(V90PNResources)).ToString();
                LabelPositiveLimitPosition2581.Text = new MultiLanguageString("Text_Label2581", typeof(V90PNResources)).ToString();
                // One resource string goes to all four "inactive" labels through a chained
                // assignment.
                LabelSWInactive1.Text = LabelSWInactive2.Text = LabelHWInactive1.Text = LabelHWInactive2.Text = new MultiLanguageString("Text_LabelInvalid", typeof(V90PNResources)).ToString();
                // Three software-side symbols share one handler, so a change in any of them
                // recomputes the whole software group.
                m_P29245Symbol.ValueChangedEvent += SWLimitActiveCal_ValueChangedEvent;
                m_P2684Symbol.ValueChangedEvent += SWLimitActiveCal_ValueChangedEvent;
                m_R2092Pzd14Symbol.ValueChangedEvent += SWLimitActiveCal_ValueChangedEvent;
                // Only 29400 triggers the hardware refresh by event. A change in 2092 reaches
                // HandleHwLimitSwitchActivationLed only through StateChanged or a combo box edit,
                // because the 2092 handler refreshes the software group alone.
                m_R29400Symbol.ValueChangedEvent += HWLimitActiveCal_ValueChangedEvent;

                // All four DI selectors report to one handler, which refills both combo boxes.
                m_P29301Symbol.ValueChangedEvent += ComboBox_ValueChangedEvent;
                m_P29302Symbol.ValueChangedEvent += ComboBox_ValueChangedEvent;
                m_P29303Symbol.ValueChangedEvent += ComboBox_ValueChangedEvent;
                m_P29304Symbol.ValueChangedEvent += ComboBox_ValueChangedEvent;

                // Set before the container fills either combo box.
                DiDoContainer.SymbolValueHandler = SymbolValueHandler;

                // Both combo boxes are filled from the same container entries.
                DiDoContainer.FillDiEntriesToControl(EditField29004_CWL);
                DiDoContainer.FillDiEntriesToControl(EditField29004_CCWL);

                //Fill Previous Values
                m_PreviousDiValue[29304] = Convert.ToUInt16(m_P29304Symbol.CurrentValue);
                // A null current value converts to 0. A value outside 0 to 65535 makes
                // Convert.ToUInt16 throw OverflowException.
                m_PreviousDiValue[29303] = Convert.ToUInt16(m_P29303Symbol.CurrentValue);
                m_PreviousDiValue[29302] = Convert.ToUInt16(m_P29302Symbol.CurrentValue);
                m_PreviousDiValue[29301] = Convert.ToUInt16(m_P29301Symbol.CurrentValue);

                // Hooked only after the initial fill, so filling the lists does not commit to the
                // project or write to the drive.
                EditField29004_CWL.SelectedValueChanged += EditField29004_CWL_SelectedValueChanged;
                EditField29004_CCWL.SelectedValueChanged += EditField29004_CCWL_SelectedValueChanged;
            }

            AdaptVertical();

            // Paints the LEDs and switch images once for the initial values; the base receives
            // null sender and args.
            StateChanged(null, null);
            ResumeLayout();
        }

        /// <summary>
        /// Every use in this control goes through this getter, so the service is queried only until
        /// the container it returns is non-null.
        /// </summary>
        public IDiDoContainer DiDoContainer
        {
            get
            {
                // Created on first access and reused for the lifetime of this control.
                if (m_DiDoContainer == null)
                {
                    // A service object is created only to read DiDoContainerInstance; the service
                    // itself is not kept.
                    DiDoContainerService diDoContainerService = new DiDoContainerService();
                    m_DiDoContainer = diDoContainerService.DiDoContainerInstance;
                }
                return m_DiDoContainer;
            }
        }

        /// <summary>
        /// Returns a new list on each call, holding the four DI selectors that are written together
        /// when online.
        /// </summary>
        public IList<Symbol> DiDoSymbols => new List<Symbol>() { m_P29301Symbol, m_P29302Symbol, m_P29303Symbol, m_P29304Symbol };

        /// <summary>
        /// Public and writable, so other code can also silence both SelectedValueChanged handlers.
        /// ComboBox_ValueChangedEvent clears it and sets it again around its refill.
        /// </summary>
        public bool CheckComboBoxValueChanged = true;

        /// <summary>
        /// Keys are the parameter numbers of the four DI function selectors; values are the last
        /// values seen, used to skip events that change nothing.
        /// </summary>
        internal readonly Dictionary<ushort, ushort> m_PreviousDiValue = new Dictionary<ushort, ushort>
        {
            { 29301, 0 },
            { 29302, 0 },
            { 29303, 0 },
            { 29304, 0 }
        };

        /// <summary>
        /// Ignores sender and args and recomputes the whole hardware group from current values.
        /// </summary>
        private void HWLimitActiveCal_ValueChangedEvent(object sender, EventArgs e)
        {
            HandleHwLimitSwitchActivationLed();
        }

        private void ComboBox_ValueChangedEvent(object sender, EventArgs e)
        {
            // A hard cast: the sender must be a Symbol, which holds for the four selectors hooked
            // in Initialize.
            var symbol = (Symbol)sender;

            var currentvalue = symbol.CurrentValue;
            // A parameter number missing from the cache yields the default pair, so its old value
            // counts as 0.
            var oldValue = m_PreviousDiValue.FirstOrDefault(x => x.Key == symbol.ParameterNumber).Value;

            // Returns early when the selector still holds the cached value, so the combo boxes are
            // refilled only on a real change.
            if (Convert.ToInt16(currentvalue) == oldValue) return;

            // Refilling changes the combo box selection. The flag makes both SelectedValueChanged
            // handlers return at once, so the refill does not commit or write again and loop back
            // here.
            CheckComboBoxValueChanged = false;
            #region Fill Combobox DI Entries
            // Example: the cache holds 5 for 29302. An event carrying 5 returns above; one
            // carrying 7 reaches here, refills both lists and stores 7.
            DiDoContainer.FillDiEntriesToControl(EditField29004_CWL);
            DiDoContainer.FillDiEntriesToControl(EditField29004_CCWL);
            #endregion
            // The cache is refreshed from all four selectors, not only the sender, because one
            // assignment can move values in the others.
            m_PreviousDiValue[29304] = Convert.ToUInt16(m_P29304Symbol.CurrentValue);
            m_PreviousDiValue[29303] = Convert.ToUInt16(m_P29303Symbol.CurrentValue);
            m_PreviousDiValue[29302] = Convert.ToUInt16(m_P29302Symbol.CurrentValue);
            m_PreviousDiValue[29301] = Convert.ToUInt16(m_P29301Symbol.CurrentValue);
            CheckComboBoxValueChanged = true;
        }

        /// <summary>
        /// Refreshes the hardware limit LEDs and switch images from 29400 and 2092, read through
        /// Utility so online and offline values are both covered.
        /// </summary>
        private void HandleHwLimitSwitchActivationLed()
        {
            // Read through Utility with IsOnline, not from m_R29400Symbol.CurrentValue, so the
            // value source follows the online state.
            int value = Utility.GetCurrentValue(Symbols, SymbolReader, 2, 29400, IsOnline);
            bool LimSWStatusCW, LimSWStatusCCW;
            // Reads bit 15 of 2092 despite the variable name; this is the same bit bound to
            // EditFieldP2092_15.
            bool statusWord1Bit14 = SymbolDescription.getBit(Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2092, IsOnline), 15);
            LimSWStatusCCW = SymbolDescription.getBit(value, 2); //Bit2
            LimSWStatusCW = SymbolDescription.getBit(value, 3); //Bit3

            // The 2092 bit-15 LED is set here only offline; online this method leaves it alone.
            if (!IsOnline)
            {
                EditFieldP2092_15.State = statusWord1Bit14;
            }

            // Both 29400 LEDs are set here in every mode, on top of their bindings.
            EditField29400_2.State = LimSWStatusCCW; //Bit2
            EditField29400_3.State = LimSWStatusCW; //Bit3

            // The closed images appear only when all three bits are set. For example, 29400 with
            // bit 2 set and bit 3 clear shows the open images for both switches.
            if (statusWord1Bit14 && LimSWStatusCCW && LimSWStatusCW)
            {
                // A newly scaled image is requested on every refresh, so each event repeats the
                // scaling.
                pictureBox1.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_1_durch_mirror);
                pictureBox2.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_1_oben_mirror);
            }
            else
            {
                pictureBox1.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0_durch_mirror);
                pictureBox2.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0_oben_mirror);
            }

        }

        /// <summary>
        /// Runs for user picks and for any other selection change while CheckComboBoxValueChanged
        /// is true.
        /// </summary>
        private void EditField29004_CWL_SelectedValueChanged(object sender, EventArgs e)
        {
            // False while ComboBox_ValueChangedEvent refills the lists; see there.
            if (!CheckComboBoxValueChanged)
                return;

            // The container applies the selection first; the LED refresh and the commit or write
            // come after it.
            DiDoContainer.UpdateDiSelectedValue(EditField29004_CWL);
            // Only the hardware group is refreshed here; the software images are left to their own
            // events.
            HandleHwLimitSwitchActivationLed();
            // Offline, the edit is committed to the project; online, the four DI selectors are
            // written to the drive without waiting for the write to finish.
            if (!IsOnline)
            {
                Symbols.Commit();
            }
            else
            {
                SymbolWriter.WriteAsync(DiDoSymbols);
            }
        }

        /// <summary>
        /// Follows the CWL handler step for step for the other combo box, so a change to one
        /// handler belongs in both.
        /// </summary>
        private void EditField29004_CCWL_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!CheckComboBoxValueChanged)
                return;

            DiDoContainer.UpdateDiSelectedValue(EditField29004_CCWL);

            HandleHwLimitSwitchActivationLed();
            if (!IsOnline)
            {
                Symbols.Commit();
            }
            else
            {
                SymbolWriter.WriteAsync(DiDoSymbols);
            }
        }

        /// <summary>
        /// Refreshes the software limit LEDs and images from 29245, 2092 bit 14 and 2684 bit 11.
        /// </summary>
        private void SwActiveInactivePictureBoxChange()
        {
            // Set in both modes from the symbol's own CurrentValue, so any value other than
            // exactly 1 turns the LED off.
            EditField29245.State = Convert.ToInt32(m_P29245Symbol.CurrentValue) == 1;
            // Bit 14 here; the hardware method reads bit 15 of the same parameter.
            bool statusWord1Bit14 = SymbolDescription.getBit(Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2092, IsOnline), 14);
            bool bit11 = SymbolDescription.getBit(Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2684, IsOnline), 11);
            // The closed images need this value to be 0, while the LED above lights only at 1.
            int softwareActivation = Utility.GetCurrentValue(Symbols, SymbolReader, 2, 29245, IsOnline);

            if (!IsOnline)
            {
                EditField2684_11.State = bit11;
                EditFieldP2582_2092.State = statusWord1Bit14;
                // Offline, all three labels are enabled here. Online, this method does not touch
                // their Enabled state.
                LabelP2092_15.Enabled = Label2684_11.Enabled = LabelP2582_2092.Enabled = true;
            }

            // The closed images need bit 14 of 2092 set, 29245 equal to 0 and 2684 bit 11 set.
            // Every other combination shows the open images.
            if (statusWord1Bit14 && softwareActivation == 0)
            {
                // Example: bit 14 set, 29245 equal to 0 and bit 11 clear still gives the open
                // images through this inner branch.
                if (bit11)
                {
                    pictureBox6.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_1_durch_mirror);
                    pictureBox7.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_1_oben_mirror);
                }
                else
                {
                    pictureBox6.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0_durch_mirror);
                    pictureBox7.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0_oben_mirror);
                }
            }
            else
            {
                pictureBox6.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0_durch_mirror);
                pictureBox7.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0_oben_mirror);
            }
        }

        /// <summary>
        /// Shared by the 29245, 2684 and 2092 symbols. It ignores sender and args and recomputes
        /// the whole software group.
        /// </summary>
        private void SWLimitActiveCal_ValueChangedEvent(object sender, EventArgs e)
        {
            SwActiveInactivePictureBoxChange();
        }

        /// <summary>
        /// Both image groups are recomputed after the base has handled the state change, so online
        /// and offline switches repaint them.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            base.StateChanged(sender, e);
            SwActiveInactivePictureBoxChange();
            HandleHwLimitSwitchActivationLed();
        }

        /// <summary>
        /// The symbols are assigned only when Initialize got parameters, hence the null checks. The
        /// combo boxes always exist after InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed only when disposing is true, which is the Dispose() path, not
            // finalization.
            if (disposing)
            {
                // Without these removals the symbols would keep references to this control's
                // handlers.
                if (m_P29245Symbol != null)
                    m_P29245Symbol.ValueChangedEvent -= SWLimitActiveCal_ValueChangedEvent;
                if (m_P2684Symbol != null)
                    m_P2684Symbol.ValueChangedEvent -= SWLimitActiveCal_ValueChangedEvent;
                if (m_R2092Pzd14Symbol != null)
                    m_R2092Pzd14Symbol.ValueChangedEvent -= SWLimitActiveCal_ValueChangedEvent;
                if (m_R29400Symbol != null)
                    m_R29400Symbol.ValueChangedEvent -= HWLimitActiveCal_ValueChangedEvent;
                if (m_P29301Symbol != null)
                    m_P29301Symbol.ValueChangedEvent -= ComboBox_ValueChangedEvent;
                if (m_P29302Symbol != null)
                    m_P29302Symbol.ValueChangedEvent -= ComboBox_ValueChangedEvent;
                if (m_P29303Symbol != null)
                    m_P29303Symbol.ValueChangedEvent -= ComboBox_ValueChangedEvent;
                if (m_P29304Symbol != null)
                    m_P29304Symbol.ValueChangedEvent -= ComboBox_ValueChangedEvent;
                // Removing a handler that was never added does nothing, so this also works when
                // Initialize got no parameters.
                EditField29004_CWL.SelectedValueChanged -= EditField29004_CWL_SelectedValueChanged;
                EditField29004_CCWL.SelectedValueChanged -= EditField29004_CCWL_SelectedValueChanged;
            }
            // Base disposal runs last, after every handler has been detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method to create the UI of the Control
        /// </summary>
        private void InitializeComponent()
        {
            LabelSWInactive1 = new Label();
            Font = LabelSWInactive1.Font;
            LabelSWInactive2 = new Label();
            EditField29004_CWL = new ComboBox();
            EditField29004_CCWL = new ComboBox();
            EditFieldP2582_2092 = new LED();
            LabelP2582_2092 = new Label();
            EditField29245 = new LED();
            Label29245 = new Label();
            EditField2684_11 = new LED();
            Inactiveline1 = new LineControl();
            Inactiveline2 = new LineControl();
            Inactiveline3 = new LineControl();
            Inactiveline4 = new LineControl();
            lineControl1 = new LineControl();
            lineControl3 = new LineControl();
            lineControl2 = new LineControl();
            lineControl5 = new LineControl();
            lineControl6 = new LineControl();
            lineControl7 = new LineControl();
            lineControl8 = new LineControl();
            lineControl4 = new LineControl();
            lineControl13 = new LineControl();
            lineControl16 = new LineControl();
            lineControl14 = new LineControl();
            lineControl15 = new LineControl();
            lineControl21 = new LineControl();
            lineControl17 = new LineControl();
            lineControl19 = new LineControl();
            lineControl12 = new LineControl();
            pictureBox4 = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox7 = new PictureBox();
            pictureBox6 = new PictureBox();
            pictureBox5 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            lineControl9 = new LineControl();
            lineControl11 = new LineControl();
            lineControl10 = new LineControl();
            lineControl20 = new LineControl();
            lineControl18 = new LineControl();
            lineControl22 = new LineControl();
            lineControl23 = new LineControl();
            LabelHWInactive1 = new Label();
            LabelHWInactive2 = new Label();
            LabelP2092_15 = new Label();
            Label29400_2 = new Label();
            Label29400_3 = new Label();
            EditFieldP2092_15 = new LED();
            EditField29400_2 = new LED();
            EditField29400_3 = new LED();
            Label2684_11 = new Label();
            LabelPositiveLimitPosition2581 = new Label();
            LabelNegativeLimitPosition2580 = new Label();
            EditFieldNegativeLimitPosition2580 = new TextBox();
            EditFieldPositiveLimitPosition2581 = new TextBox();

            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // lineControl1
            // 
            lineControl1.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl1.EndPoint = new System.Drawing.Point(230, 5);
            lineControl1.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl1.Location = new System.Drawing.Point(238, 39);
            lineControl1.Name = "lineControl1";
            lineControl1.Size = new System.Drawing.Size(317, 10);
            lineControl1.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl1.StartPoint = new System.Drawing.Point(5, 5);
            lineControl1.TabIndex = 0;
            // 
            // LabelP2092_15
            // 
            LabelP2092_15.LabelLines = LabelLine.Two;
            LabelP2092_15.Location = new System.Drawing.Point(20, 35);
            LabelP2092_15.Name = "LabelP2092_15";
            LabelP2092_15.SchemaType = SchemaType.ProjectStandard;
            LabelP2092_15.Size = new System.Drawing.Size(220, 18);
            LabelP2092_15.Style = LabelStyle.SystemStandard;
            LabelP2092_15.Text = LabelP2092_15.Name;
            LabelP2092_15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2092_15
            // 
            EditFieldP2092_15.Enabled = false;
            EditFieldP2092_15.Location = new System.Drawing.Point(260, 38);
            EditFieldP2092_15.Name = "EditFieldP2092_15";
            EditFieldP2092_15.Size = new System.Drawing.Size(14, 14);
            // 
            // lineControl2
            // 
            lineControl2.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl2.EndPoint = new System.Drawing.Point(230, 5);
            lineControl2.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl2.Location = new System.Drawing.Point(238, 107);
            lineControl2.Name = "lineControl2";
            lineControl2.Size = new System.Drawing.Size(278, 10);
            lineControl2.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl2.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Label29400_2
            // 
            Label29400_2.LabelLines = LabelLine.Two;
            Label29400_2.Location = new System.Drawing.Point(87, 80);
            Label29400_2.Name = "Label29400_2";
            Label29400_2.SchemaType = SchemaType.ProjectStandard;
            Label29400_2.Size = new System.Drawing.Size(350, 18);
            Label29400_2.Style = LabelStyle.SystemStandard;
            Label29400_2.Text = Label29400_2.Name;
            Label29400_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CWL
            // 
            EditField29004_CWL.Location = new System.Drawing.Point(90, 103);
            EditField29004_CWL.Name = "CWL";
            EditField29004_CWL.Size = new System.Drawing.Size(150, 18);
            EditField29004_CWL.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.WidthEqualControlWidth;
            EditField29004_CWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            EditField29004_CWL.DisplayContextMenu = true;
            EditField29004_CWL.FormattingEnabled = true;
            EditField29004_CWL.ImageList = null;
            EditField29004_CWL.MouseHover = false;
            EditField29004_CWL.MultiLanguageText = null;
            EditField29004_CWL.PromptText = null;
            EditField29004_CWL.ShowPromptText = false;
            EditField29004_CWL.ShowUnitText = false;
            EditField29004_CWL.UnitText = null;
            // 
            // EditField29400_2
            // 
            EditField29400_2.AutoSize = true;
            EditField29400_2.Location = new System.Drawing.Point(260, 105);
            EditField29400_2.Name = "EditField29400_2";
            EditField29400_2.Size = new System.Drawing.Size(14, 14);
            EditField29400_2.TabIndex = 36;
            // 
            // labelHWInactive1
            // 
            this.LabelHWInactive1.LabelLines = LabelLine.Two;
            this.LabelHWInactive1.Name = "labelHWInactive1";
            this.LabelHWInactive1.SchemaType = SchemaType.ProjectStandard;
            this.LabelHWInactive1.Size = new System.Drawing.Size(50, 18);
            this.LabelHWInactive1.Location = new System.Drawing.Point(375, 125);
            this.LabelHWInactive1.Style = LabelStyle.SystemStandard;
            this.LabelHWInactive1.Text = "inactive";
            this.LabelHWInactive1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(439, 100);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.BringToFront();
            // 
            // lineControl3
            // 
            lineControl3.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl3.EndPoint = new System.Drawing.Point(230, 5);
            lineControl3.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl3.Location = new System.Drawing.Point(238, 188);
            lineControl3.Name = "lineControl3";
            lineControl3.Size = new System.Drawing.Size(278, 10);
            lineControl3.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl3.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Label29400_3
            // 
            Label29400_3.AutoSize = true;
            Label29400_3.Location = new System.Drawing.Point(87, 163);
            Label29400_3.Name = "Text_Label29400_3";
            Label29400_3.Size = new System.Drawing.Size(350, 18);
            Label29400_3.TabIndex = 32;
            Label29400_3.Text = "Counter-clockwise over-travel limit (CCWL)";
            Label29400_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHWInactive2
            // 
            this.LabelHWInactive2.LabelLines = LabelLine.Two;
            this.LabelHWInactive2.Name = "labelHWInactive2";
            this.LabelHWInactive2.SchemaType = SchemaType.ProjectStandard;
            this.LabelHWInactive2.Size = new System.Drawing.Size(50, 18);
            this.LabelHWInactive2.Location = new System.Drawing.Point(375, 205);
            this.LabelHWInactive2.Style = LabelStyle.SystemStandard;
            this.LabelHWInactive2.Text = "inactive";
            this.LabelHWInactive2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CCWL
            // 
            EditField29004_CCWL.Location = new System.Drawing.Point(90, 185);
            EditField29004_CCWL.Name = "CCWL";
            EditField29004_CCWL.Size = new System.Drawing.Size(150, 18);
            EditField29004_CCWL.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.WidthEqualControlWidth;
            EditField29004_CCWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            EditField29004_CCWL.DisplayContextMenu = true;
            EditField29004_CCWL.FormattingEnabled = true;
            EditField29004_CCWL.ImageList = null;
            EditField29004_CCWL.MouseHover = false;
            EditField29004_CCWL.MultiLanguageText = null;
            EditField29004_CCWL.PromptText = null;
            EditField29004_CCWL.ShowPromptText = false;
            EditField29004_CCWL.ShowUnitText = false;
            EditField29004_CCWL.UnitText = null;
            // 
            // EditField29400_3
            // 
            EditField29400_3.AutoSize = true;
            EditField29400_3.Location = new System.Drawing.Point(260, 186);
            EditField29400_3.Name = "EditField29400_3";
            EditField29400_3.Size = new System.Drawing.Size(14, 14);
            EditField29400_3.TabIndex = 37;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(439, 180);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.BringToFront();
            // 
            // lineControl4
            // 
            lineControl4.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl4.EndPoint = new System.Drawing.Point(5, 70);
            lineControl4.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl4.Location = new System.Drawing.Point(458, 39);
            lineControl4.Name = "lineControl4";
            lineControl4.Size = new System.Drawing.Size(11, 187);
            lineControl4.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl4.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl5
            // 
            lineControl5.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl5.EndPoint = new System.Drawing.Point(272, 5);
            lineControl5.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl5.Location = new System.Drawing.Point(481, 118);
            lineControl5.Name = "lineControl5";
            lineControl5.Size = new System.Drawing.Size(278, 10);
            lineControl5.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl5.StartPoint = new System.Drawing.Point(5, 5);
            lineControl5.TabIndex = 4;
            // 
            // lineControl6
            // 
            lineControl6.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl6.EndPoint = new System.Drawing.Point(56, 5);
            lineControl6.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl6.Location = new System.Drawing.Point(481, 198);
            lineControl6.Name = "lineControl6";
            lineControl6.Size = new System.Drawing.Size(36, 11);
            lineControl6.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl6.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl7
            // 
            lineControl7.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl7.EndPoint = new System.Drawing.Point(5, 90);
            lineControl7.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl7.Location = new System.Drawing.Point(527, 198);
            lineControl7.Name = "lineControl7";
            lineControl7.Size = new System.Drawing.Size(10, 91);
            lineControl7.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl7.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl8
            // 
            lineControl8.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl8.EndPoint = new System.Drawing.Point(5, 170);
            lineControl8.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl8.Location = new System.Drawing.Point(743, 118);
            lineControl8.Name = "lineControl8";
            lineControl8.Size = new System.Drawing.Size(11, 201);
            lineControl8.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl8.StartPoint = new System.Drawing.Point(5, 5);
            lineControl8.TabIndex = 9;
            // 
            // lineControl9
            // 
            lineControl9.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl9.EndPoint = new System.Drawing.Point(103, 5);
            lineControl9.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl9.Location = new System.Drawing.Point(238, 294);
            lineControl9.Name = "lineControl9";
            lineControl9.Size = new System.Drawing.Size(105, 10);
            lineControl9.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl9.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // LabelP2582_2092
            // 
            LabelP2582_2092.LabelLines = LabelLine.Two;
            LabelP2582_2092.Location = new System.Drawing.Point(20, 290);
            LabelP2582_2092.Name = "LabelP2582_2092";
            LabelP2582_2092.SchemaType = SchemaType.ProjectStandard;
            LabelP2582_2092.Size = new System.Drawing.Size(220, 18);
            LabelP2582_2092.Style = LabelStyle.SystemStandard;
            LabelP2582_2092.Text = LabelP2582_2092.Name;
            LabelP2582_2092.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2582_2092
            // 
            EditFieldP2582_2092.Enabled = false;
            EditFieldP2582_2092.Location = new System.Drawing.Point(260, 292);
            EditFieldP2582_2092.Name = "EditFieldP2582_2092";
            EditFieldP2582_2092.Size = new System.Drawing.Size(14, 14);
            // 
            // lineControl10
            // 
            lineControl10.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Anchor;
            lineControl10.EndPoint = new System.Drawing.Point(103, 5);
            lineControl10.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl10.Location = new System.Drawing.Point(238, 332);
            lineControl10.Name = "lineControl10";
            lineControl10.Size = new System.Drawing.Size(85, 10);
            lineControl10.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl10.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Label29245
            // 
            Label29245.LabelLines = LabelLine.Two;
            Label29245.Location = new System.Drawing.Point(20, 327);
            Label29245.Name = "Label29245";
            Label29245.SchemaType = SchemaType.ProjectStandard;
            Label29245.Size = new System.Drawing.Size(220, 18);
            Label29245.Style = LabelStyle.SystemStandard;
            Label29245.Text = Label29245.Name;
            Label29245.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField29245
            // 
            EditField29245.Enabled = false;
            EditField29245.Location = new System.Drawing.Point(260, 330);
            EditField29245.Name = "EditField29245";
            EditField29245.Size = new System.Drawing.Size(14, 14);
            // 
            // lineControl11
            // 
            lineControl11.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl11.EndPoint = new System.Drawing.Point(103, 5);
            lineControl11.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl11.Location = new System.Drawing.Point(238, 370);
            lineControl11.Name = "lineControl11";
            lineControl11.Size = new System.Drawing.Size(85, 10);
            lineControl11.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl11.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Label2684_11
            // 
            Label2684_11.LabelLines = LabelLine.Two;
            Label2684_11.Location = new System.Drawing.Point(20, 367);
            Label2684_11.Name = "Label2684_11";
            Label2684_11.SchemaType = SchemaType.ProjectStandard;
            Label2684_11.Size = new System.Drawing.Size(220, 18);
            Label2684_11.Style = LabelStyle.SystemStandard;
            Label2684_11.Text = Label2684_11.Name;
            Label2684_11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField2684_11
            // 
            EditField2684_11.Location = new System.Drawing.Point(260, 368);
            EditField2684_11.Name = "EditField2684_11";
            EditField2684_11.Size = new System.Drawing.Size(14, 14);
            // 
            // pictureBox4
            // 
            pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox4.Image = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_and;
            pictureBox4.Location = new System.Drawing.Point(349, 325);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(25, 25);
            pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox3.Location = new System.Drawing.Point(334, 277);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(50, 120);
            // 
            // lineControl12
            // 
            lineControl12.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl12.EndPoint = new System.Drawing.Point(98, 5);
            lineControl12.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl12.Location = new System.Drawing.Point(370, 332);
            lineControl12.Name = "lineControl12";
            lineControl12.Size = new System.Drawing.Size(95, 10);
            lineControl12.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl12.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl13
            // 
            lineControl13.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl13.EndPoint = new System.Drawing.Point(5, 130);
            lineControl13.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl13.Location = new System.Drawing.Point(458, 332);
            lineControl13.Name = "lineControl13";
            lineControl13.Size = new System.Drawing.Size(11, 182);
            lineControl13.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl13.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl16
            // 
            lineControl16.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl16.EndPoint = new System.Drawing.Point(5, 210);
            lineControl16.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            lineControl16.Location = new System.Drawing.Point(719, 370);
            lineControl16.Name = "lineControl16";
            lineControl16.Size = new System.Drawing.Size(10, 185);
            lineControl16.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl16.StartPoint = new System.Drawing.Point(5, 5);
            lineControl16.TabIndex = 19;
            // 
            // lineControl14
            // 
            lineControl14.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl14.EndPoint = new System.Drawing.Point(5, 116);
            lineControl14.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            lineControl14.Location = new System.Drawing.Point(551, 370);
            lineControl14.Name = "lineControl14";
            lineControl14.Size = new System.Drawing.Size(11, 118);
            lineControl14.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl14.StartPoint = new System.Drawing.Point(5, 5);
            lineControl14.TabIndex = 18;
            // 
            // lineControl15
            // 
            lineControl15.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl15.EndPoint = new System.Drawing.Point(82, 5);
            lineControl15.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            lineControl15.Location = new System.Drawing.Point(480, 476);
            lineControl15.Name = "lineControl15";
            lineControl15.Size = new System.Drawing.Size(65, 10);
            lineControl15.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl15.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl21
            // 
            lineControl21.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl21.EndPoint = new System.Drawing.Point(250, 5);
            lineControl21.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            lineControl21.Location = new System.Drawing.Point(480, 570);
            lineControl21.Name = "lineControl21";
            lineControl21.Size = new System.Drawing.Size(273, 10);
            lineControl21.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl21.StartPoint = new System.Drawing.Point(5, 5);
            lineControl21.TabIndex = 15;
            // 
            // LabelNegativeLimitPosition2580
            // 
            LabelNegativeLimitPosition2580.Location = new System.Drawing.Point(85, 460);
            LabelNegativeLimitPosition2580.Name = "LabelNegativeLimitPosition2580";
            LabelNegativeLimitPosition2580.Size = new System.Drawing.Size(200, 18);
            LabelNegativeLimitPosition2580.Text = LabelNegativeLimitPosition2580.Name;
            LabelNegativeLimitPosition2580.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldNegativeLimitPosition2580
            // 
            EditFieldNegativeLimitPosition2580.Location = new System.Drawing.Point(260, 425);
            EditFieldNegativeLimitPosition2580.Name = "EditFieldNegativeLimitPosition2580";
            EditFieldNegativeLimitPosition2580.ShouldValidateValue = true;
            EditFieldNegativeLimitPosition2580.Size = new System.Drawing.Size(130, 18);
            EditFieldNegativeLimitPosition2580.Text = "";
            EditFieldNegativeLimitPosition2580.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelSWInactive1
            // 
            LabelSWInactive1.LabelLines = LabelLine.Two;
            LabelSWInactive1.Name = "labelSWInactive1";
            LabelSWInactive1.SchemaType = SchemaType.ProjectStandard;
            LabelSWInactive1.Size = new System.Drawing.Size(50, 18);
            LabelSWInactive1.Location = new System.Drawing.Point(375, 483);
            LabelSWInactive1.Style = LabelStyle.SystemStandard;
            LabelSWInactive1.Text = "inactive";
            LabelSWInactive1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lineControl17
            // 
            lineControl17.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl17.EndPoint = new System.Drawing.Point(240, 5);
            lineControl17.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            lineControl17.Location = new System.Drawing.Point(238, 466);
            lineControl17.Name = "lineControl17";
            lineControl17.Size = new System.Drawing.Size(273, 10);
            lineControl17.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl17.StartPoint = new System.Drawing.Point(5, 5);
            lineControl17.TabIndex = 13;
            // 
            // lineControl19
            // 
            lineControl19.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl19.EndPoint = new System.Drawing.Point(240, 5);
            lineControl19.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            lineControl19.Location = new System.Drawing.Point(238, 560);
            lineControl19.Name = "lineControl19";
            lineControl19.Size = new System.Drawing.Size(273, 10);
            lineControl19.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl19.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(439, 552);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(48, 48);
            this.pictureBox7.BringToFront();
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(439, 458);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(48, 48);
            this.pictureBox6.BringToFront();
            // 
            // pictureBox5
            // 
            pictureBox5.Image = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.eposlimitvar);
            pictureBox5.Location = new System.Drawing.Point(520, 280);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(237, 97);
            // 
            // lineControl20
            // 
            lineControl20.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl20.EndPoint = new System.Drawing.Point(5, 5);
            lineControl20.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl20.Location = new System.Drawing.Point(320, 530);
            lineControl20.Name = "lineControl20";
            lineControl20.Size = new System.Drawing.Size(10, 38);
            lineControl20.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            lineControl20.StartPoint = new System.Drawing.Point(5, 35);
            lineControl20.TabIndex = 26;
            // 
            // lineControl18
            // 
            lineControl18.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl18.EndPoint = new System.Drawing.Point(5, 5);
            lineControl18.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl18.Location = new System.Drawing.Point(320, 436);
            lineControl18.Name = "lineControl18";
            lineControl18.Size = new System.Drawing.Size(10, 33);
            lineControl18.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Round;
            lineControl18.StartPoint = new System.Drawing.Point(5, 35);
            lineControl18.TabIndex = 27;

            // 
            // LabelSWInactive2
            // 
            LabelSWInactive2.LabelLines = LabelLine.Two;
            LabelSWInactive2.Name = "labelSWInactive2";
            LabelSWInactive2.SchemaType = SchemaType.ProjectStandard;
            LabelSWInactive2.Size = new System.Drawing.Size(50, 18);
            LabelSWInactive2.Location = new System.Drawing.Point(375, 578);
            LabelSWInactive2.Style = LabelStyle.SystemStandard;
            LabelSWInactive2.Text = "inactive";
            LabelSWInactive2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelPositiveLimitPosition2581
            // 
            LabelPositiveLimitPosition2581.Location = new System.Drawing.Point(85, 555);
            LabelPositiveLimitPosition2581.Name = "LabelPositiveLimitPosition2581";
            LabelPositiveLimitPosition2581.Size = new System.Drawing.Size(200, 18);
            LabelPositiveLimitPosition2581.Text = LabelPositiveLimitPosition2581.Name;
            LabelPositiveLimitPosition2581.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldPositiveLimitPosition2581
            // 
            EditFieldPositiveLimitPosition2581.Location = new System.Drawing.Point(260, 520);
            EditFieldPositiveLimitPosition2581.Name = "EditFieldPositiveLimitPosition2581";
            EditFieldPositiveLimitPosition2581.ShouldValidateValue = true;
            EditFieldPositiveLimitPosition2581.Size = new System.Drawing.Size(130, 18);
            EditFieldPositiveLimitPosition2581.Text = "";
            EditFieldPositiveLimitPosition2581.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Inactiveline1
            // 
            Inactiveline1.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline1.EndPoint = new System.Drawing.Point(25, 5);
            Inactiveline1.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            Inactiveline1.Location = new System.Drawing.Point(420, 130);
            Inactiveline1.Name = "Inactiveline1";
            Inactiveline1.Size = new System.Drawing.Size(65, 10);
            Inactiveline1.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline1.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Inactiveline2
            // 
            Inactiveline2.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline2.EndPoint = new System.Drawing.Point(25, 5);
            Inactiveline2.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            Inactiveline2.Location = new System.Drawing.Point(420, 210);
            Inactiveline2.Name = "Inactiveline2";
            Inactiveline2.Size = new System.Drawing.Size(65, 10);
            Inactiveline2.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline2.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Inactiveline3
            // 
            Inactiveline3.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline3.EndPoint = new System.Drawing.Point(25, 5);
            Inactiveline3.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            Inactiveline3.Location = new System.Drawing.Point(420, 488);
            Inactiveline3.Name = "Inactiveline3";
            Inactiveline3.Size = new System.Drawing.Size(65, 10);
            Inactiveline3.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline3.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Inactiveline4
            // 
            Inactiveline4.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline4.EndPoint = new System.Drawing.Point(25, 5);
            Inactiveline4.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed;
            Inactiveline4.Location = new System.Drawing.Point(420, 582);
            Inactiveline4.Name = "Inactiveline4";
            Inactiveline4.Size = new System.Drawing.Size(65, 10);
            Inactiveline4.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            Inactiveline4.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl22
            // 
            lineControl22.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl22.EndPoint = new System.Drawing.Point(5, 45);
            lineControl22.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl22.Location = new System.Drawing.Point(458, 140);
            lineControl22.Name = "lineControl22";
            lineControl22.Size = new System.Drawing.Size(11, 187);
            lineControl22.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl22.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl23
            // 
            lineControl23.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl23.EndPoint = new System.Drawing.Point(5, 60);
            lineControl23.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            lineControl23.Location = new System.Drawing.Point(458, 500);
            lineControl23.Name = "lineControl23";
            lineControl23.Size = new System.Drawing.Size(11, 187);
            lineControl23.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.NoAnchor;
            lineControl23.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // UserControl1
            // 
            Controls.Add(EditFieldNegativeLimitPosition2580);
            Controls.Add(EditFieldPositiveLimitPosition2581);
            Controls.Add(LabelPositiveLimitPosition2581);
            Controls.Add(LabelPositiveLimitPosition2581);
            Controls.Add(LabelNegativeLimitPosition2580);
            Controls.Add(LabelSWInactive1);
            Controls.Add(lineControl23);
            Controls.Add(lineControl22);
            Controls.Add(Inactiveline1);
            Controls.Add(Inactiveline2);
            Controls.Add(Inactiveline3);
            Controls.Add(Inactiveline4);
            Controls.Add(LabelSWInactive2);
            Controls.Add(Label2684_11);
            Controls.Add(EditField2684_11);
            Controls.Add(Label29245);
            Controls.Add(LabelP2582_2092);
            Controls.Add(EditFieldP2582_2092);
            Controls.Add(EditField29400_3);
            Controls.Add(EditField29245);
            Controls.Add(EditField29400_3);
            Controls.Add(EditField29400_2);
            Controls.Add(EditFieldP2092_15);
            Controls.Add(EditField29004_CCWL);
            Controls.Add(EditField29004_CWL);
            Controls.Add(Label29400_3);
            Controls.Add(Label29400_2);
            Controls.Add(LabelP2092_15);
            Controls.Add(LabelHWInactive2);
            Controls.Add(LabelHWInactive1);
            Controls.Add(lineControl18);
            Controls.Add(lineControl20);
            Controls.Add(lineControl10);
            Controls.Add(lineControl11);
            Controls.Add(lineControl9);
            Controls.Add(pictureBox4);
            Controls.Add(pictureBox3);
            Controls.Add(lineControl13);
            Controls.Add(lineControl16);
            Controls.Add(lineControl14);
            Controls.Add(lineControl15);
            Controls.Add(pictureBox7);
            Controls.Add(lineControl21);
            Controls.Add(pictureBox6);
            Controls.Add(lineControl17);
            Controls.Add(lineControl19);
            Controls.Add(lineControl12);
            Controls.Add(lineControl4);
            Controls.Add(lineControl8);
            Controls.Add(lineControl7);
            Controls.Add(pictureBox5);
            Controls.Add(lineControl6);
            Controls.Add(pictureBox2);
            Controls.Add(lineControl5);
            Controls.Add(pictureBox1);
            Controls.Add(lineControl2);
            Controls.Add(lineControl3);
            Controls.Add(lineControl1);
            Name = "UserControl1";
            Size = new System.Drawing.Size(700, 500);
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
