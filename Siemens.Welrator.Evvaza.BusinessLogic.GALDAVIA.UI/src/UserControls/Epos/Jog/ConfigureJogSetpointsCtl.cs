/*
 * Builds a page that edits six drive parameters and shows bits of two status values as LEDs and
 * switch pictures. Both constructors apply DPI scaling, build the designer layout and call
 * BaseInit, all inside one SuspendLayout/ResumeLayout pair. The host then calls
 * ICustomControlInitialize.Initialize. That call looks up the symbols, creates nine property
 * bindings, sets localized texts, draws the pictures once and subscribes to value changes of
 * symbols 2090 and 2092. Every value change or online state change rereads both status values in
 * HandlingLedBasedOnJogData and redraws. Dispose removes the two event subscriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Jog
{
    /// <summary>
    /// View´Configure JogSetpoints'
    /// </summary>
    internal class ConfigureJogSetpointsCtl : Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.UserControlBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize
    {
      
        /// <summary>
        /// Parameter symbols shown in edit fields. They are assigned only in Initialize when
        /// parameters is non-null and otherwise stay null.
        /// </summary>
        private Symbol m_P2585Symbol;
        private Symbol m_P2586Symbol;
        private Symbol m_P2587Symbol;
        private Symbol m_P2588Symbol;
        private Symbol m_P2572Symbol;
        private Symbol m_P2573Symbol;

        /// <summary>
        /// Status symbols whose bits feed the LEDs and switch pictures. They are the only symbols
        /// whose ValueChangedEvent is subscribed, and Dispose checks them for null before
        /// unsubscribing.
        /// </summary>
        private Symbol m_R2090Symbol;
        private Symbol m_R2092Symbol;

        /// <summary>
        /// Designer-created child controls. Their positions, sizes and placeholder texts are set in
        /// InitializeComponent.
        /// </summary>
        private Siemens.Automation.UI.Controls.Label Label_0_T1;
        private Siemens.Automation.UI.Controls.Label LabelP2585;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2585;
        private Siemens.Automation.UI.Controls.Label LabelP2586;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2586;
        private Siemens.Automation.UI.Controls.Label Label_T1_RetainSetpoint;
        /// <summary>
        /// The LED for bit 8 of 2090. Two paths set its state: its property binding, and a direct
        /// write in HandlingLedBasedOnJogData while online.
        /// </summary>
        private Siemens.Automation.UI.Controls.LED EditField_2090_8;
        private Siemens.Automation.UI.Controls.Label LabelJog_1;
        private Siemens.Automation.UI.Controls.LED EditField_2090_9;
        private Siemens.Automation.UI.Controls.Label LabelJog_2;
        private Siemens.Automation.UI.Controls.Label Label_0_T2;
        private Siemens.Automation.UI.Controls.Label LabelP2587;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2587;
        private Siemens.Automation.UI.Controls.Label LabelP2588;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2588;
        private Siemens.Automation.UI.Controls.Label Label_T2_RetainSetpoint;
        private Siemens.Automation.UI.Controls.LED EditField_2092_5;
        private Siemens.Automation.UI.Controls.Label Label_JoggingIncremental;
        private Siemens.Automation.UI.Controls.Label Label_RampfunctionGenerator;
        private Siemens.Automation.UI.Controls.Label Label_Integrator;
        private Siemens.Automation.UI.Controls.Label Label_MaxAcceleration;
        /// <summary>
        /// The designer sets this field to ReadOnly, and Initialize also marks its binding (index
        /// 7) UIReadOnly.
        /// </summary>
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2572;
        private Siemens.Automation.UI.Controls.Label Label_Maxdeceleration;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2573;
        private Siemens.Automation.UI.Controls.Label Label_0_T3;
        /// <summary>
        /// pictureBox3 and pictureBox5 get fixed images in InitializeComponent. pictureBox1,
        /// pictureBox2 and pictureBox4 get no image there and are filled only by
        /// HandlingLedBasedOnJogData.
        /// </summary>
        private Siemens.Automation.UI.Controls.PictureBox pictureBox5;
        private Siemens.Automation.UI.Controls.PictureBox pictureBox3;
        private Siemens.Automation.UI.Controls.PictureBox pictureBox2;
        private Siemens.Automation.UI.Controls.PictureBox pictureBox1;
        private Siemens.Automation.UI.Controls.PictureBox pictureBox4;
        /// <summary>
        /// Connector lines for the diagram, dotted or solid and some with arrow caps. Only
        /// InitializeComponent touches them.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl8;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl7;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl9;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl10;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl11;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl12;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl3;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl4;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl2;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl1;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl14;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl15;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl16;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl17;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl21;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl20;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl19;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl18;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl6;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl5;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl13;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl22;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl23;
        
        /// <summary>
        /// Fixed value handed to the base class for this page. Nothing else in this control reads
        /// it.
        /// </summary>
        internal override int HelpId
        {
            get { return 160010; }
        }

        internal ConfigureJogSetpointsCtl()
        {
            // Korrektur des zu kleinen Fonts wegen unterschiedlicher DPI Einstellungen
            SuspendLayout();
            // Scaling runs before InitializeComponent, so the child controls are created after the
            // scaling call.
            BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);

            // Leaves the three switch picture boxes empty. They first receive images when
            // Initialize or StateChanged calls HandlingLedBasedOnJogData.
            InitializeComponent();
            // Runs after InitializeComponent, so every child control already exists when it is
            // called.
            BaseInit();
            // Closes the SuspendLayout above, so the layout is computed once for all added
            // controls.
            ResumeLayout();
        }

        /// <summary>
        /// Same sequence as the parameterless constructor. DPI scaling is applied inside
        /// SuspendLayout and before InitializeComponent, and both constructors must keep that
        /// order.
        /// </summary>
        internal ConfigureJogSetpointsCtl(Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory factory)
            : base(factory)
        {
            // Korrektur des zu kleinen Fonts wegen unterschiedlicher DPI Einstellungen
            SuspendLayout();
            // The base constructor taking the factory has already completed before this line, as
            // C# always runs the base constructor first.
            BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        #region ICustomControlInitialize Member

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// ICustomControlInitialize reference. Layout stays suspended for the whole call, both with
        /// and without parameters.
        /// </summary>
        void Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Paired with the ResumeLayout at the end of the method, which runs on both branches.
            SuspendLayout();
            // With null parameters no symbols or bindings are created and no events are
            // subscribed. StateChanged below still runs, and Dispose relies on the null checks for
            // the symbol fields.
            if (parameters != null)
            {
                // Runs before any symbol lookup or binding below.
                baseInitialize(propertyContainer, parameters);

                // The first argument 2 must match the one passed to GetCurrentValue in
                // HandlingLedBasedOnJogData, or the bindings and the pictures read different
                // symbols.
                m_P2585Symbol = Symbols.getSymbol(2, 2585);
                // Each lookup uses the same first argument 2 and a parameter number.
                m_P2586Symbol = Symbols.getSymbol(2, 2586);
                m_P2587Symbol = Symbols.getSymbol(2, 2587);
                m_P2588Symbol = Symbols.getSymbol(2, 2588);

                // These two parameters are bound like the others but end up read-only on this
                // page.
                m_P2572Symbol = Symbols.getSymbol(2, 2572);
                m_P2573Symbol = Symbols.getSymbol(2, 2573);

                // The same two symbol objects are used by three LED bindings and by both event
                // subscriptions. Dispose unsubscribes through these fields.
                m_R2090Symbol = Symbols.getSymbol(2, 2090);
                m_R2092Symbol = Symbols.getSymbol(2, 2092);

                // Running index into PropertyBindings. It ends at 9 after the last binding.
                int i = 0;

                // The size must equal the number of bindings created below (nine). One more
                // binding without resizing throws IndexOutOfRangeException.
                PropertyBindings = new PropertyBinding[9];
               
                // The fill order fixes the indices: 0 is P2585, 1 P2586, 2 the bit 8 LED, 3 the
                // bit 9 LED, 4 P2587, 5 P2588, 6 the bit 5 LED, 7 P2572 and 8 P2573.
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(this, m_P2585Symbol, LabelP2585, EditFieldP2585);
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(this, m_P2586Symbol, LabelP2586, EditFieldP2586);

                // Both LEDs bind to the same r2090 symbol and differ only in the last argument,
                // the bit number. It has to match the bit tested for that LED in
                // HandlingLedBasedOnJogData (8 here, 9 below).
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(true, this, m_R2090Symbol, LabelJog_1, EditField_2090_8, true, -1, 8);
                // Apart from the symbol, label, LED and bit, the r2092 LED binding below differs
                // from these two only in its sixth argument, false instead of true.
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(true, this, m_R2090Symbol, LabelJog_2, EditField_2090_9, true, -1, 9);
               
                // The second setpoint pair takes indices 4 and 5.
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(this, m_P2587Symbol, LabelP2587, EditFieldP2587);
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(this, m_P2588Symbol, LabelP2588, EditFieldP2588);

                // Bit 5 of r2092 feeds this LED, and the same bit drives pictureBox4 in
                // HandlingLedBasedOnJogData.
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(true, this, m_R2092Symbol, Label_JoggingIncremental, EditField_2092_5, false, -1, 5);

                // Index 7, which later receives UIReadOnly. Index 8 follows on the next line.
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(this, m_P2572Symbol, Label_MaxAcceleration, EditFieldP2572);
                PropertyBindings[i++] = PropertyBinding.CreatePropertyBinding(this, m_P2573Symbol, Label_Maxdeceleration, EditFieldP2573);

                // Replaces the designer placeholder text. LabelJog_1, LabelJog_2 and
                // Label_JoggingIncremental show the placeholder "LabelP2585" in the designer, so a
                // skipped assignment leaves that string visible.
                LabelP2585.Text = new MultiLanguageString(V90PNResources.Text_Label2585).ToString();
                LabelP2586.Text = new MultiLanguageString(V90PNResources.Text_Label2586).ToString();

                LabelP2587.Text = new MultiLanguageString(V90PNResources.Text_Label2587).ToString();
                LabelP2588.Text = new MultiLanguageString(V90PNResources.Text_Label2588).ToString();

                // Labels for the two bound LEDs. Their designer Names "Jog 1" and "Jog 2" differ
                // from the field names.
                LabelJog_1.Text = new MultiLanguageString(V90PNResources.Text_LabelJog1).ToString();
                LabelJog_2.Text = new MultiLanguageString(V90PNResources.Text_LabelJog2).ToString();

                Label_JoggingIncremental.Text = new MultiLanguageString(V90PNResources.Text_LabelJogging_Incremental).ToString();

                // All label texts are set only in the non-null branch. With null parameters every
                // label keeps its designer placeholder.
                Label_MaxAcceleration.Text = new MultiLanguageString(V90PNResources.Text_Label2572).ToString(); 
                Label_Maxdeceleration.Text = new MultiLanguageString(V90PNResources.Text_Label2573).ToString(); 

                // Statische Texte
                Label_0_T1.Text = new MultiLanguageString(V90PNResources.Label_0_T1).ToString();
                // Headings for the second block and the third area of the page. They are not tied
                // to any binding.
                Label_0_T2.Text = new MultiLanguageString(V90PNResources.Label_0_T2).ToString();
                Label_0_T3.Text = new MultiLanguageString(V90PNResources.Label_0_T3).ToString();

                // Both retain-setpoint labels carry the placeholder "Label_0_T3" in the designer
                // until these lines run.
                Label_T1_RetainSetpoint.Text = new MultiLanguageString(V90PNResources.Label_RetainSetPoint_T1).ToString();
                Label_T2_RetainSetpoint.Text = new MultiLanguageString(V90PNResources.Label_RetainSetPoint_T2).ToString();

                // Both of these labels show the placeholder "Label_MaxAcceleration" in the
                // designer until set here.
                Label_RampfunctionGenerator.Text = new MultiLanguageString(V90PNResources.Label_RampfunctionGenerator).ToString();
                Label_Integrator.Text = new MultiLanguageString(V90PNResources.Label_Integrator).ToString();

                // HandlingLedBasedOnJogData:
                HandlingLedBasedOnJogData();
                // (Konvention: Methode ist in der Elternklasse wegen AdaptVertical():)
                AdaptVertical();

                // One handler serves both symbols, because any change in r2090 or r2092 redraws
                // all switch pictures and LEDs together. The first refresh already ran above, so
                // the page is drawn before the first value change arrives.
                m_R2090Symbol.ValueChangedEvent+= SWJogstatus_ValueChangedEvent;
                // The same handler is added once per symbol, so a change in either one triggers
                // one redraw. Dispose removes both subscriptions.
                m_R2092Symbol.ValueChangedEvent += SWJogstatus_ValueChangedEvent;

                // Abwahl cyclic-read
                PropertyBindings[7].UIReadOnly = true;       
                // PropertyBindings[7] and [8] are the P2572 and P2573 bindings only because of the
                // order they are filled in above. Inserting or reordering a binding would make
                // these two lines mark other parameters read-only. The designer already sets both
                // edit fields to ReadOnly.
                PropertyBindings[8].UIReadOnly = true;
            }

            // the current state is needed because the online state has been event may sent before initialize and the control is not visible at all
            StateChanged(null, null);

            // Runs in both the null and the non-null case, after StateChanged has drawn the
            // current state.
            ResumeLayout();
        }
        #endregion
     
        /// <summary>
        /// Redraws the switch pictures and, when online, the LEDs from the current r2090 and r2092
        /// values. It reads both values fresh on every call, so calling it from either event or
        /// from a state change gives the same result.
        /// </summary>
        private void HandlingLedBasedOnJogData()
        {
  
            // r2090 0 oder 1 setzen
            int num = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2090, true);

            // Bits 8 and 9 of the same read value are tested. For example, bit 8 clear and bit 9
            // set give suffix 0 + 2·1 = 2, which selects switch_2_2.
            bool bit8 = SymbolDescription.getBit(num, 8);
            // Both bits come from one read, so the two LEDs and the pictures can never show values
            // from different reads.
            bool bit9 = SymbolDescription.getBit(num, 9);

            // A separate fresh read of 2092, of which only bit 5 is kept. It shares the same first
            // argument 2 as the bindings.
            bool bitValue = SymbolDescription.getBit(Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2092, true), 5);

            // The four branches cover every combination of bit 8 and bit 9, so pictureBox1 and
            // pictureBox2 always receive an image. The suffix is bit8 + 2 * bit9: bit 8 only gives
            // switch_2_1, bit 9 only gives switch_2_2, both give switch_2_3.
            if ((bit8 == false)&& (bit9 == false))
            {
                // Both jog switch pictures always show the same image, one for each jog block on
                // the page.
                pictureBox1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_0);
                // Each assignment makes its own GetScaledImagesForHDPI call, so the two picture
                // boxes do not share one returned object reference from this code.
                pictureBox2.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_0);                      
            }
            else    if ((bit8 == true) && (bit9 == false))
            {
                // Bit 8 set and bit 9 clear give suffix 1 + 0 = 1.
                pictureBox1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_1);
                pictureBox2.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_1);
            }
            else    if ((bit8 == false) && (bit9 == true))
            {
                pictureBox1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_2);
                pictureBox2.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_2);
            }
            else    if ((bit8 == true) && (bit9 == true))
            {
                // The last branch is reached only when both bits are set, giving suffix 1 + 2 = 3.
                pictureBox1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_3);
                pictureBox2.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_2_3);
            }

            // Bit 5 of r2092 alone picks the picture, switch_1_0 when clear and switch_1_1 when
            // set.
            if (bitValue == false)
            {
                // Written on every call, online or offline.
                pictureBox4.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0);                
            }
            else
            {
                // With bit 5 set, pictureBox4 shows switch_1_1 while online; EditField_2092_5 also
                // turns on.
                pictureBox4.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_1);               
            }

          
            // Offline, the pictures still follow the values read above, but the LEDs keep their
            // last state. After the page goes offline they are not cleared here.
            if (IsOnline == true)
            {
                // LED states are written directly here in addition to their property bindings. The
                // bits match those passed to the bindings (8, 9 and 5), so both paths set each LED
                // from the same bit.
                EditField_2090_8.State = bit8;
                EditField_2090_9.State = bit9;

                // Set from the same bitValue that chose the pictureBox4 image above, so LED and
                // picture agree after each online call.
                EditField_2092_5.State = bitValue;
            }
            

        }

        /// <summary>
        /// Base handling runs first, then the pictures and LEDs are refreshed, so the IsOnline
        /// check in HandlingLedBasedOnJogData is made after the state change. Initialize also calls
        /// this with null arguments to pick up a state that was reported before the control
        /// existed.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            // Runs the base handling first with whatever arguments arrived, including the nulls
            // that Initialize passes.
            base.StateChanged(sender, e);
            // Runs even when Initialize received null parameters. In that case it still reads 2090
            // and 2092 through Symbols and SymbolReader.
            HandlingLedBasedOnJogData();
        }

        /// <summary>
        /// Raised by either r2090 or r2092, and both cases need the same full redraw.
        /// </summary>
        private void SWJogstatus_ValueChangedEvent(object sender, System.EventArgs e)
        {
            // The sender is ignored, which is why one handler can serve both symbols.
            HandlingLedBasedOnJogData();
        }


        /// <summary>
        /// The handler is removed from both symbols so they no longer call into this control after
        /// it is disposed. The null checks cover a control whose Initialize received null
        /// parameters.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Unsubscribing happens only when disposing is true. When disposing is false, only the
            // base class runs.
            if( disposing )
            {
                // Without this null check, a control initialized with null parameters would fail
                // here, since no symbol was ever assigned.
                if (m_R2090Symbol != null)
                    m_R2090Symbol.ValueChangedEvent -=SWJogstatus_ValueChangedEvent;

                // The second subscription from Initialize, removed the same way.
                if (m_R2092Symbol != null)
                    m_R2092Symbol.ValueChangedEvent -= SWJogstatus_ValueChangedEvent;
            }
            // Called on both paths, after the handlers are gone, so the symbols cannot call back
            // into this control while the base class is being disposed.
            base.Dispose( disposing );
        }
     
        

    #region Vom Designer generierter Code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureJogSetpointsCtl));
            this.Label_0_T1 = new Siemens.Automation.UI.Controls.Label();
            this.LabelP2585 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2585 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2586 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2586 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label_T1_RetainSetpoint = new Siemens.Automation.UI.Controls.Label();
            this.LabelJog_1 = new Siemens.Automation.UI.Controls.Label();
            this.EditField_2090_8 = new Siemens.Automation.UI.Controls.LED();
            this.LabelJog_2 = new Siemens.Automation.UI.Controls.Label();
            this.EditField_2090_9 = new Siemens.Automation.UI.Controls.LED();
            this.Label_0_T2 = new Siemens.Automation.UI.Controls.Label();
            this.LabelP2587 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2587 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2588 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2588 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label_T2_RetainSetpoint = new Siemens.Automation.UI.Controls.Label();
            this.Label_JoggingIncremental = new Siemens.Automation.UI.Controls.Label();
            this.EditField_2092_5 = new Siemens.Automation.UI.Controls.LED();
            this.Label_RampfunctionGenerator = new Siemens.Automation.UI.Controls.Label();
            this.Label_Integrator = new Siemens.Automation.UI.Controls.Label();
            this.Label_Maxdeceleration = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2573 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label_0_T3 = new Siemens.Automation.UI.Controls.Label();
            this.Label_MaxAcceleration = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2572 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureBox5 = new Siemens.Automation.UI.Controls.PictureBox();
            this.pictureBox3 = new Siemens.Automation.UI.Controls.PictureBox();
            this.pictureBox2 = new Siemens.Automation.UI.Controls.PictureBox();
            this.pictureBox1 = new Siemens.Automation.UI.Controls.PictureBox();
            this.pictureBox4 = new Siemens.Automation.UI.Controls.PictureBox();
            this.lineControl20 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl21 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl14 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl15 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl16 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl17 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl2 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl1 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl4 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl3 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl12 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl11 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl10 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl9 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl7 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl8 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl19 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl18 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl6 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl5 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl13 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl22 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl23 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2585)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2586)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2587)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2588)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2572)).BeginInit();
            this.SuspendLayout();
            // 
            // Label_0_T1
            // 
            this.Label_0_T1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_0_T1.Location = new System.Drawing.Point(215, 43);
            this.Label_0_T1.Name = "Label_0_T1";
            this.Label_0_T1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_0_T1.Size = new System.Drawing.Size(120, 18);
            this.Label_0_T1.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_0_T1.Text = "Label_0_T1";
            this.Label_0_T1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_0_T1.BringToFront();
            // 
            // LabelP2585
            // 
            this.LabelP2585.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2585.Location = new System.Drawing.Point(3, 68);
            this.LabelP2585.Name = "LabelP2585";
            this.LabelP2585.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.LabelP2585.Size = new System.Drawing.Size(176, 18);
            this.LabelP2585.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.LabelP2585.Text = "LabelP2585";
            this.LabelP2585.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2585
            // 
            this.EditFieldP2585.Location = new System.Drawing.Point(179, 68);
            this.EditFieldP2585.Name = "EditFieldP2585";
            this.EditFieldP2585.ShouldValidateValue = true;
            this.EditFieldP2585.Size = new System.Drawing.Size(160, 18);
            this.EditFieldP2585.Text = "";
            this.EditFieldP2585.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelP2586
            // 
            this.LabelP2586.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2586.Location = new System.Drawing.Point(3, 93);
            this.LabelP2586.Name = "LabelP2586";
            this.LabelP2586.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.LabelP2586.Size = new System.Drawing.Size(176, 18);
            this.LabelP2586.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.LabelP2586.Text = "LabelP2586";
            this.LabelP2586.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2586
            // 
            this.EditFieldP2586.Location = new System.Drawing.Point(179, 93);
            this.EditFieldP2586.Name = "EditFieldP2586";
            this.EditFieldP2586.ShouldValidateValue = true;
            this.EditFieldP2586.Size = new System.Drawing.Size(160, 18);
            this.EditFieldP2586.Text = "";
            this.EditFieldP2586.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label_T1_RetainSetpoint
            // 
            this.Label_T1_RetainSetpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_T1_RetainSetpoint.Location = new System.Drawing.Point(133, 115);
            this.Label_T1_RetainSetpoint.Name = "Label_T1_RetainSetpoint";
            this.Label_T1_RetainSetpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_T1_RetainSetpoint.Size = new System.Drawing.Size(200, 18);
            this.Label_T1_RetainSetpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_T1_RetainSetpoint.Text = "Label_0_T3";
            this.Label_T1_RetainSetpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_T1_RetainSetpoint.BringToFront();
            // 
            // LabelJog_1
            // 
            this.LabelJog_1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelJog_1.Location = new System.Drawing.Point(122, 236);
            this.LabelJog_1.Name = "Jog 1";
            this.LabelJog_1.BringToFront();
            this.LabelJog_1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.LabelJog_1.Size = new System.Drawing.Size(100, 18);
            this.LabelJog_1.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.LabelJog_1.Text = "LabelP2585";
            this.LabelJog_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField_2090_8
            // 
            this.EditField_2090_8.Enabled = false;
            this.EditField_2090_8.BringToFront();
            this.EditField_2090_8.Location = new System.Drawing.Point(240, 238);
            this.EditField_2090_8.Name = "EditField_2090_8";
            this.EditField_2090_8.Size = new System.Drawing.Size(14, 14);
            // 
            // LabelJog_2
            // 
            this.LabelJog_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelJog_2.Location = new System.Drawing.Point(122, 262);
            this.LabelJog_2.Name = "Jog 2";
            this.LabelJog_1.BringToFront();
            this.LabelJog_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.LabelJog_2.Size = new System.Drawing.Size(100, 18);
            this.LabelJog_2.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.LabelJog_2.Text = "LabelP2585";
            this.LabelJog_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField_2090_9
            // 
            this.EditField_2090_9.Enabled = false;
            this.EditField_2090_9.Location = new System.Drawing.Point(240, 264);
            this.EditField_2090_9.Name = "EditField_2090_9";
            this.EditField_2090_9.Size = new System.Drawing.Size(14, 14);
            // 
            // Label_0_T2
            // 
            this.Label_0_T2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_0_T2.Location = new System.Drawing.Point(216, 337);
            this.Label_0_T2.Name = "Label_0_T2";
            this.Label_0_T2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_0_T2.Size = new System.Drawing.Size(120, 18);
            this.Label_0_T2.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_0_T2.Text = "Label_0_T2";
            this.Label_0_T2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_0_T2.BringToFront();
            // 
            // LabelP2587
            // 
            this.LabelP2587.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2587.Location = new System.Drawing.Point(3, 359);
            this.LabelP2587.Name = "LabelP2587";
            this.LabelP2587.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.LabelP2587.Size = new System.Drawing.Size(176, 18);
            this.LabelP2587.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.LabelP2587.Text = "LabelP2587";
            this.LabelP2587.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2587
            // 
            this.EditFieldP2587.Location = new System.Drawing.Point(179, 359);
            this.EditFieldP2587.Name = "EditFieldP2587";
            this.EditFieldP2587.ShouldValidateValue = true;
            this.EditFieldP2587.Size = new System.Drawing.Size(160, 18);
            this.EditFieldP2587.Text = "";
            this.EditFieldP2587.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelP2588
            // 
            this.LabelP2588.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2588.Location = new System.Drawing.Point(3, 383);
            this.LabelP2588.Name = "LabelP2588";
            this.LabelP2588.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.LabelP2588.Size = new System.Drawing.Size(176, 18);
            this.LabelP2588.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.LabelP2588.Text = "LabelP2588";
            this.LabelP2588.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2588
            // 
            this.EditFieldP2588.Location = new System.Drawing.Point(179, 383);
            this.EditFieldP2588.Name = "EditFieldP2588";
            this.EditFieldP2588.ShouldValidateValue = true;
            this.EditFieldP2588.Size = new System.Drawing.Size(160, 18);
            this.EditFieldP2588.Text = "";
            this.EditFieldP2588.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // Label_T2_RetainSetpoint
            // 
            this.Label_T2_RetainSetpoint.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_T2_RetainSetpoint.Location = new System.Drawing.Point(133, 406);
            this.Label_T2_RetainSetpoint.Name = "Label_T2_RetainSetpoint";
            this.Label_T2_RetainSetpoint.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_T2_RetainSetpoint.Size = new System.Drawing.Size(200, 18);
            this.Label_T2_RetainSetpoint.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_T2_RetainSetpoint.Text = "Label_0_T3";
            this.Label_T2_RetainSetpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_T2_RetainSetpoint.BringToFront();
            // 
            // Label_JoggingIncremental
            // 
            this.Label_JoggingIncremental.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_JoggingIncremental.Location = new System.Drawing.Point(71, 470);
            this.Label_JoggingIncremental.Name = "Jogging Incremental";
            this.Label_JoggingIncremental.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_JoggingIncremental.Size = new System.Drawing.Size(150, 18);
            this.Label_JoggingIncremental.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_JoggingIncremental.Text = "LabelP2585";
            this.Label_JoggingIncremental.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_JoggingIncremental.BringToFront();
            // 
            // EditField_2092_5
            // 
            this.EditField_2092_5.Enabled = false;
            this.EditField_2092_5.Location = new System.Drawing.Point(240, 471);
            this.EditField_2092_5.Name = "EditField_2092_5";
            this.EditField_2092_5.Size = new System.Drawing.Size(14, 14);
            // 
            // Label_RampfunctionGenerator
            // 
            this.Label_RampfunctionGenerator.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_RampfunctionGenerator.Location = new System.Drawing.Point(472, 40);
            this.Label_RampfunctionGenerator.Name = "Label_RampfunctionGenerator";
            this.Label_RampfunctionGenerator.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_RampfunctionGenerator.Size = new System.Drawing.Size(220, 18);
            this.Label_RampfunctionGenerator.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_RampfunctionGenerator.Text = "Label_MaxAcceleration";
            this.Label_RampfunctionGenerator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_RampfunctionGenerator.BringToFront();
            // 
            // Label_Integrator
            // 
            this.Label_Integrator.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Integrator.Location = new System.Drawing.Point(975, 105);
            this.Label_Integrator.Name = "Label_Integrator";
            this.Label_Integrator.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_Integrator.Size = new System.Drawing.Size(180, 18);
            this.Label_Integrator.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_Integrator.Text = "Label_MaxAcceleration";
            this.Label_Integrator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Integrator.BringToFront();
            // 
            // Label_MaxAcceleration
            // 
            this.Label_MaxAcceleration.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_MaxAcceleration.Location = new System.Drawing.Point(478, 270);
            this.Label_MaxAcceleration.Name = "Label_MaxAcceleration";
            this.Label_MaxAcceleration.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_MaxAcceleration.Size = new System.Drawing.Size(180, 18);
            this.Label_MaxAcceleration.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_MaxAcceleration.Text = "Label_MaxAcceleration";
            this.Label_MaxAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_MaxAcceleration.BringToFront();
            // 
            // EditFieldP2572
            // 
            this.EditFieldP2572.Location = new System.Drawing.Point(479, 247);
            this.EditFieldP2572.Name = "EditFieldP2572";
            this.EditFieldP2572.ShouldValidateValue = true;
            this.EditFieldP2572.Size = new System.Drawing.Size(153, 18);
            this.EditFieldP2572.Text = "";
            this.EditFieldP2572.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldP2572.ReadOnly = true;
            this.EditFieldP2572.ShowUnitText = true;

            // 
            // Label_Maxdeceleration
            // 
            this.Label_Maxdeceleration.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Maxdeceleration.Location = new System.Drawing.Point(760, 270);
            this.Label_Maxdeceleration.Name = "Label_Maxdeceleration";
            this.Label_Maxdeceleration.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_Maxdeceleration.Size = new System.Drawing.Size(180, 18);
            this.Label_Maxdeceleration.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_Maxdeceleration.Text = "Label_MaxAcceleration";
            this.Label_Maxdeceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Maxdeceleration.BringToFront();
            // 
            // EditFieldP2573
            // 
            this.EditFieldP2573.Location = new System.Drawing.Point(760, 247);
            this.EditFieldP2573.Name = "EditFieldP2573";
            this.EditFieldP2573.ShouldValidateValue = true;
            this.EditFieldP2573.Size = new System.Drawing.Size(153, 18);
            this.EditFieldP2573.Text = "";
            this.EditFieldP2573.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldP2573.ReadOnly = true;
            this.EditFieldP2573.ShowUnitText = true;
            this.EditFieldP2573.ThousandsSeparator = false;
            this.EditFieldP2573.BringToFront();
            // 
            // Label_0_T3
            // 
            this.Label_0_T3.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_0_T3.Location = new System.Drawing.Point(707, 347);
            this.Label_0_T3.Name = "Label_0_T3";
            this.Label_0_T3.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.Label_0_T3.Size = new System.Drawing.Size(120, 18);
            this.Label_0_T3.Style = Siemens.Automation.UI.Controls.LabelStyle.RichText;
            this.Label_0_T3.Text = "Label_0_T3";
            this.Label_0_T3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_0_T3.BringToFront();
            // 
            // ConfigureJogSetpointsCtl
            // 
            this.Size = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.Label_0_T1);
            this.Controls.Add(this.LabelP2585);
            this.Controls.Add(this.EditFieldP2585);
            this.Controls.Add(this.LabelP2586);
            this.Controls.Add(this.EditFieldP2586);
            this.Controls.Add(this.Label_T1_RetainSetpoint);
            this.Controls.Add(this.LabelJog_1);
            this.Controls.Add(this.EditField_2090_8);
            this.Controls.Add(this.LabelJog_2);
            this.Controls.Add(this.EditField_2090_9);
            this.Controls.Add(this.Label_0_T2);
            this.Controls.Add(this.LabelP2587);
            this.Controls.Add(this.EditFieldP2587);
            this.Controls.Add(this.LabelP2588);
            this.Controls.Add(this.EditFieldP2588);
            this.Controls.Add(this.Label_T2_RetainSetpoint);
            this.Controls.Add(this.Label_JoggingIncremental);
            this.Controls.Add(this.EditField_2092_5);
            this.Controls.Add(this.Label_RampfunctionGenerator);
            this.Controls.Add(this.Label_Integrator);
            this.Controls.Add(this.Label_MaxAcceleration);
            this.Controls.Add(this.EditFieldP2572);
            this.Controls.Add(this.Label_Maxdeceleration);
            this.Controls.Add(this.EditFieldP2573);
            this.Controls.Add(this.Label_0_T3);
            this.Name = "ConfigureJogSetPointsCtl";
            // 
            // pictureBox5
            // 
            this.pictureBox5.ErrorImage = null;
            this.pictureBox5.Image = BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.act_proportional_gain_small);
            this.pictureBox5.InitialImage = null;
            this.pictureBox5.Location = new System.Drawing.Point(974, 125);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(73, 48);
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.diag_hochlaufgeber_epos);
            this.pictureBox3.Location = new System.Drawing.Point(474, 64);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(456, 158);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(354, 320);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(62, 122);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(354, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 121);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(849, 343);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(49, 50);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // lineControl1
            // 
            this.lineControl1.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl1.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl1.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl1.Location = new System.Drawing.Point(333, 46);
            this.lineControl1.Name = "lineControl1";
            this.lineControl1.Size = new System.Drawing.Size(35, 10);
            this.lineControl1.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl1.StartPoint = new System.Drawing.Point(22, 5);
            this.lineControl1.BringToFront();
            // 
            // lineControl2
            // 
            this.lineControl2.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl2.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl2.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl2.Location = new System.Drawing.Point(330, 71);
            this.lineControl2.Name = "lineControl2";
            this.lineControl2.Size = new System.Drawing.Size(36, 10);
            this.lineControl2.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl2.StartPoint = new System.Drawing.Point(25, 5);
            // 
            // lineControl3
            // 
            this.lineControl3.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl3.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl3.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl3.Location = new System.Drawing.Point(330, 95);
            this.lineControl3.Name = "lineControl3";
            this.lineControl3.Size = new System.Drawing.Size(38, 10);
            this.lineControl3.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl3.StartPoint = new System.Drawing.Point(25, 5);
            // 
            // lineControl4
            // 
            this.lineControl4.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl4.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl4.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl4.Location = new System.Drawing.Point(330, 119);
            this.lineControl4.Name = "lineControl4";
            this.lineControl4.Size = new System.Drawing.Size(36, 10);
            this.lineControl4.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl4.StartPoint = new System.Drawing.Point(25, 5);
            // 
            // lineControl5
            // 
            this.lineControl5.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl5.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl5.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl5.Location = new System.Drawing.Point(409, 82);
            this.lineControl5.Name = "lineControl5";
            this.lineControl5.Size = new System.Drawing.Size(69, 10);
            this.lineControl5.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl5.StartPoint = new System.Drawing.Point(65, 5);
            // 
            // lineControl6
            // 
            this.lineControl6.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl6.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl6.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl6.Location = new System.Drawing.Point(923, 145);
            this.lineControl6.Name = "lineControl6";
            this.lineControl6.Size = new System.Drawing.Size(54, 10);
            this.lineControl6.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl6.StartPoint = new System.Drawing.Point(50, 5);
            // 
            // lineControl7
            // 
            this.lineControl7.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl7.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl7.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl7.Location = new System.Drawing.Point(361, 143);
            this.lineControl7.Name = "lineControl7";
            this.lineControl7.Size = new System.Drawing.Size(10, 152);
            this.lineControl7.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl7.StartPoint = new System.Drawing.Point(5, 178);
            // 
            // lineControl8
            // 
            this.lineControl8.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl8.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl8.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl8.Location = new System.Drawing.Point(378, 143);
            this.lineControl8.Name = "lineControl8";
            this.lineControl8.Size = new System.Drawing.Size(10, 149);
            this.lineControl8.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl8.StartPoint = new System.Drawing.Point(5, 178);
            // 
            // lineControl9
            // 
            this.lineControl9.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl9.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl9.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl9.Location = new System.Drawing.Point(220, 240);
            this.lineControl9.Name = "lineControl9";
            this.lineControl9.Size = new System.Drawing.Size(171, 10);
            this.lineControl9.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.ArrowStart));
            this.lineControl9.StartPoint = new System.Drawing.Point(162, 5);
            // 
            // lineControl10
            // 
            this.lineControl10.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl10.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl10.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl10.Location = new System.Drawing.Point(220, 266);
            this.lineControl10.Name = "lineControl10";
            this.lineControl10.Size = new System.Drawing.Size(146, 10);
            this.lineControl10.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.ArrowStart));
            this.lineControl10.StartPoint = new System.Drawing.Point(147, 5);
            // 
            // lineControl11
            // 
            this.lineControl11.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl11.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl11.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl11.Location = new System.Drawing.Point(553, 215);
            this.lineControl11.Name = "lineControl11";
            this.lineControl11.Size = new System.Drawing.Size(10, 25);
            this.lineControl11.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl11.StartPoint = new System.Drawing.Point(5, 40);
            this.lineControl11.TabIndex = 17;
            // 
            // lineControl12
            // 
            this.lineControl12.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl12.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl12.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl12.Location = new System.Drawing.Point(829, 215);
            this.lineControl12.Name = "lineControl12";
            this.lineControl12.Size = new System.Drawing.Size(10, 23);
            this.lineControl12.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl12.StartPoint = new System.Drawing.Point(5, 40);
            // 
            // lineControl13
            // 
            this.lineControl13.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl13.EndPoint = new System.Drawing.Point(5, 207);
            this.lineControl13.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl13.Location = new System.Drawing.Point(1003, 165);
            this.lineControl13.Name = "lineControl13";
            this.lineControl13.Size = new System.Drawing.Size(25, 200);
            this.lineControl13.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Arrow));
            this.lineControl13.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl14
            // 
            this.lineControl14.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl14.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl14.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl14.Location = new System.Drawing.Point(333, 340);
            this.lineControl14.Name = "lineControl14";
            this.lineControl14.Size = new System.Drawing.Size(36, 10);
            this.lineControl14.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl14.StartPoint = new System.Drawing.Point(22, 5);
            // 
            // lineControl15
            // 
            this.lineControl15.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl15.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl15.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl15.Location = new System.Drawing.Point(330, 363);
            this.lineControl15.Name = "lineControl15";
            this.lineControl15.Size = new System.Drawing.Size(35, 10);
            this.lineControl15.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl15.StartPoint = new System.Drawing.Point(25, 5);
            this.lineControl15.TabIndex = 35;
            // 
            // lineControl16
            // 
            this.lineControl16.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl16.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl16.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl16.Location = new System.Drawing.Point(330, 387);
            this.lineControl16.Name = "lineControl16";
            this.lineControl16.Size = new System.Drawing.Size(36, 10);
            this.lineControl16.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl16.StartPoint = new System.Drawing.Point(25, 5);
            this.lineControl16.TabIndex = 34;
            // 
            // lineControl17
            // 
            this.lineControl17.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl17.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl17.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl17.Location = new System.Drawing.Point(330, 410);
            this.lineControl17.Name = "lineControl17";
            this.lineControl17.Size = new System.Drawing.Size(38, 10);
            this.lineControl17.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl17.StartPoint = new System.Drawing.Point(25, 5);
            this.lineControl17.TabIndex = 33;
            // 
            // lineControl18
            // 
            this.lineControl18.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl18.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl18.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl18.Location = new System.Drawing.Point(888, 361);
            this.lineControl18.Name = "lineControl18";
            this.lineControl18.Size = new System.Drawing.Size(179, 11);
            this.lineControl18.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl18.StartPoint = new System.Drawing.Point(119, 5);
            // 
            // lineControl19
            // 
            this.lineControl19.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl19.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl19.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl19.Location = new System.Drawing.Point(405, 374);
            this.lineControl19.Name = "lineControl19";
            this.lineControl19.Size = new System.Drawing.Size(390, 10);
            this.lineControl19.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl19.StartPoint = new System.Drawing.Point(445, 5);
            // 
            // lineControl20
            // 
            this.lineControl20.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl20.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl20.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl20.Location = new System.Drawing.Point(868, 385);
            this.lineControl20.Name = "lineControl20";
            this.lineControl20.Size = new System.Drawing.Size(10, 107);
            this.lineControl20.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl20.StartPoint = new System.Drawing.Point(5, 93);
            // 
            // lineControl21
            // 
            this.lineControl21.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl21.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl21.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl21.Location = new System.Drawing.Point(200, 473);
            this.lineControl21.Name = "lineControl21";
            this.lineControl21.Size = new System.Drawing.Size(560, 10);
            this.lineControl21.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl21.StartPoint = new System.Drawing.Point(673, 5);
            // 
            // lineControl22
            // 
            this.lineControl22.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl22.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl22.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl22.Location = new System.Drawing.Point(825, 350);
            this.lineControl22.Name = "lineControl14";
            this.lineControl22.Size = new System.Drawing.Size(36, 10);
            this.lineControl22.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl22.StartPoint = new System.Drawing.Point(25, 5);
            // 
            // lineControl23
            // 
            this.lineControl23.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl23.EndPoint = new System.Drawing.Point(5, 5);
            this.lineControl23.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dotted));
            this.lineControl23.Location = new System.Drawing.Point(1040, 145);
            this.lineControl23.Name = "lineControl23";
            this.lineControl23.Size = new System.Drawing.Size(54, 10);
            this.lineControl23.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None));
            this.lineControl23.StartPoint = new System.Drawing.Point(50, 5);
            this.Controls.Add(this.lineControl13);
            this.Controls.Add(this.lineControl5);
            this.Controls.Add(this.lineControl6);
            this.Controls.Add(this.lineControl18);
            this.Controls.Add(this.lineControl19);
            this.Controls.Add(this.lineControl20);
            this.Controls.Add(this.lineControl21);
            this.Controls.Add(this.lineControl14);
            this.Controls.Add(this.lineControl15);
            this.Controls.Add(this.lineControl16);
            this.Controls.Add(this.lineControl17);
            this.Controls.Add(this.lineControl2);
            this.Controls.Add(this.lineControl1);
            this.Controls.Add(this.lineControl4);
            this.Controls.Add(this.lineControl3);
            this.Controls.Add(this.lineControl12);
            this.Controls.Add(this.lineControl11);
            this.Controls.Add(this.lineControl10);
            this.Controls.Add(this.lineControl9);
            this.Controls.Add(this.lineControl7);
            this.Controls.Add(this.lineControl8);
            this.Controls.Add(this.lineControl22);
            this.Controls.Add(this.lineControl23);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox5);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2585)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2586)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2587)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2588)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2572)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
  
    }
}
