/*
 * Builds an encoder diagnostics panel and binds it to drive values: actual position and angle, the
 * high-resolution data format, and the encoder signal states. Initialize reads one feature value
 * into four flags, then lays out up to three group boxes stacked vertically. It then binds only
 * the fields those flags allow, and last hides fields according to the configured encoder type.
 * The flags must be set before layout, because the box builders read them to decide which controls
 * join each box and which rows get space. The builders share two spacing fields, and each returns
 * its box height so the caller can place the next box below it.
 */
using System;
using System.ComponentModel;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
	/// <summary>
	/// User control for encoder diagnostics display.
	/// </summary>
	class Control_Diag_Encoder : MddPropertyBindingManager<ControlDiagEncVals>, ICustomControlInitialize
    {
        #region Constructors
        /// <summary>
        /// Both constructors only call BaseInit; the labels, textboxes and boxes of this class are
        /// created later, inside Initialize.
        /// </summary>
        internal Control_Diag_Encoder(UserControlFactory factory)
            : base(factory)
		{
            this.BaseInit();
		}

		internal Control_Diag_Encoder()
		{
            this.BaseInit();
        }

        #endregion

        #region Internal methods

		/// <summary>
		/// Fixed help identifier, the same for every configuration of this control.
		/// </summary>
		internal override int HelpId
		{
			get { return 160006; }
		}

        #endregion
        /// <summary>
        /// These variables indicate weather the specific feature bit is supported or not.
        /// This is useful to show or hide content controls according to concerned feature bit.
        /// </summary>
        private bool Feat_IncEnc_Active = false;
        /// <summary>
        /// All four flags start false, and only LoadSupportedFeatureIDs sets them, and only to
        /// true. If the feature is unsupported they stay false, so the format box is hidden and the
        /// signal box is never created.
        /// </summary>
        private bool Feat_AbsEnc_Active = false;
        private bool Feat_HallEnc_Active = false;
        private bool Feat_IncEncAB_Active = false;

        /// <summary>
        /// Get the calculated features after reading the overall TM SERVO FLAGS
        /// </summary>
        private void LoadSupportedFeatureIDs()
        {
            // When the servo flags feature is unsupported, the method returns without touching any
            // flag. Each bit is tested on its own, so several flags can be true at once; for
            // example a value of 0x0014 sets both the incremental and the absolute flag.
            if (Utilities.IsFeatureSupported(this.ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS))
            {
                long _TM_SERVO_FLAGS_VALUE = Utilities.GetFeatureValue(this.ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS);
                if ((_TM_SERVO_FLAGS_VALUE & 0x0004) > 0)
                {
                    Feat_IncEnc_Active = true;
                }
                if ((_TM_SERVO_FLAGS_VALUE & 0x0010) > 0)
                {
                    Feat_AbsEnc_Active = true;
                }
                if ((_TM_SERVO_FLAGS_VALUE & 0x0020) > 0)
                {
                    Feat_HallEnc_Active = true;
                }
                if ((_TM_SERVO_FLAGS_VALUE & 0x0040) > 0)
                {
                    Feat_IncEncAB_Active = true;
                }
            }
        }

        #region ICustomControlInitialize Members
        /// <summary>
        /// If parameters is null, nothing is built or bound, but the final StateChanged and
        /// ResumeLayout calls still run.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			if (parameters != null)
			{
				//Initialize base class: The base Initialize() does all the necessary for binding
				this.baseInitialize(propertyContainer, parameters);
                // Must run before InitializeComponent, because the box builders read these flags.
                // Called earlier, every box would be laid out as if no feature were present.
                this.LoadSupportedFeatureIDs();

                this.InitializeComponent();

                //Check encoder is enabled or not
                IPropertyAdapter encPropAdapter = getPropertyAdapter("Id_p404_Encoder_Type_Config");

                //Iq-value of encoder
                AddMddProperty(ControlDiagEncVals.eId_p7810_IQ_Encoder_Actual_Position_Singleturn, "Id_p7810_IQ_Encoder_Actual_Position_Singleturn", title_p7810_0, edit_p7810_0, true);

                // p7811 and p7810[0] are bound in every case, matching the values box, which
                // always contains them.
                AddMddProperty(ControlDiagEncVals.eId_p7811_IQ_Encoder_Angle, "Id_p7811_IQ_Encoder_Angle", title_p7811, edit_p7811, true);

                // The absolute flag takes precedence. When both bits are set, only this branch
                // runs, and it binds the larger set of format fields plus p7810[1].
                if (Feat_AbsEnc_Active)
                {
                    //high resolution encoder data format
                    AddMddProperty(ControlDiagEncVals.eId_p979_2_ProfiDrive_Giver_Format_SensorRes, "Id_p979_2_ProfiDrive_Giver_Format_SensorRes", title_p979_2, edit_p979_2, true);
                    AddMddProperty(ControlDiagEncVals.eId_p979_3_ProfiDrive_Giver_Format_Shift_XIST1, "Id_p979_3_ProfiDrive_Giver_Format_Shift_XIST1", title_p979_3, edit_p979_3, true);
                    AddMddProperty(ControlDiagEncVals.eId_p979_4_ProfiDrive_Enc_Format_Shift_XIST2, "Id_p979_4_ProfiDrive_Enc_Format_Shift_XIST2", title_p979_4, edit_p979_4, true);
                    AddMddProperty(ControlDiagEncVals.eId_p979_5_Enc_Num_Of_Revs, "Id_p979_5_Enc_Num_Of_Revs", title_p979_5, edit_p979_5, true);

                    AddMddProperty(ControlDiagEncVals.eId_p7810_IQ_Encoder_Actual_Position_Multiturn, "Id_p7810_IQ_Encoder_Actual_Position_Multiturn", title_p7810_1, edit_p7810_1, true);
                }
                else if (Feat_IncEnc_Active)
                {
                    //high resolution encoder data format
                    AddMddProperty(ControlDiagEncVals.eId_p979_2_ProfiDrive_Giver_Format_SensorRes, "Id_p979_2_ProfiDrive_Giver_Format_SensorRes", title_p979_2, edit_p979_2, true);
                    AddMddProperty(ControlDiagEncVals.eId_p979_3_ProfiDrive_Giver_Format_Shift_XIST1, "Id_p979_3_ProfiDrive_Giver_Format_Shift_XIST1", title_p979_3, edit_p979_3, true);
                }
                else
                {
                    // InitializeComponent always creates the format box, so with neither flag it
                    // exists and is hidden here as a whole.
                    box_HighResolution.Visible = false;                    
                }

                // Same condition as the one that creates the signal box in InitializeComponent, so
                // the signal controls bound here exist; outside this condition they are null.
                if (Feat_HallEnc_Active || Feat_IncEncAB_Active)
                {
                    //signals of the encoder in hall sensor mode (incremental or hall) or incremental (trk0, trk0/trk1)
                    AddMddProperty(ControlDiagEncVals.eId_r420_EncHallSignal_A_H1, "Id_r420_EncHallSignal_A_H1", title_EncHallSignal_A_H1, led_EncHallSignal_A_H1, true);
                    AddMddProperty(ControlDiagEncVals.eId_r420_EncHallSignal_B_H2, "Id_r420_EncHallSignal_B_H2", title_EncHallSignal_B_H2, led_EncHallSignal_B_H2, true);
                    AddMddProperty(ControlDiagEncVals.eId_r420_EncHallSignal_Z_H3, "Id_r420_EncHallSignal_Z_H3", title_EncHallSignal_Z_H3, led_EncHallSignal_Z_H3, true);

                    //If output is hall, show Current Angle of Hall Sensors
                    if (encPropAdapter != null && Convert.ToInt16(encPropAdapter.PropertyValue) == Convert.ToInt16(EncoderType.eEncType_HallEnc))
                    {
                        // The current hall value is bound only when the configured type is the
                        // hall encoder. Otherwise only its textbox is hidden.
                        AddMddProperty(ControlDiagEncVals.eId_r420_CurValueOfHallEncSignals, "Id_r420_CurValueOfHallEncSignals", title_CurValueOfHallEncSignals, edit_CurValueOfHallEncSignals, true);
                    }
                    else
                    {
                        edit_CurValueOfHallEncSignals.Visible = false;
                    }
                }

                //check selected encoder type is EnDat2.1/Analog and disable the relevant controls
                if (encPropAdapter != null)
                {
                    // This runs after the bindings above, so it can hide fields that were already
                    // bound. Setting box_EncoderSignals.Visible is skipped when the signal box
                    // was not created, which happens without the hall or AB feature flag.
                    switch (Convert.ToInt16(encPropAdapter.PropertyValue))
                    {
                        //EnDat2.1/Analog
                        case (Int16)EncoderType.eEncType_EndatAnalog:
                            //No P979[3] and P7810[1] --> Extra lines not needed
                            this.edit_p979_4.Visible = false;
                            // These controls are created by the builders even without the absolute
                            // flag, so hiding them needs no null check. Without the flag they were
                            // simply never added to a box.
                            this.title_p979_4.Visible = false;
                            this.edit_p7810_1.Visible = false;
                            this.title_p7810_1.Visible = false;
                            this.edit_p979_5.Visible = false;
                            this.title_p979_5.Visible = false;
                            if (this.box_EncoderSignals != null) this.box_EncoderSignals.Visible = true;
                            break;
                        //EnDat2.1/2.2
                        case (Int16)EncoderType.eEncType_Endat21_22:
                        // Both EnDat variants and the hall type share the branch that shows the
                        // signal box.
                        case (Int16)EncoderType.eEncType_EndatSSIHiperface:
                        //HallEnc
                        case (Int16)EncoderType.eEncType_HallEnc:
                            if (this.box_EncoderSignals != null) this.box_EncoderSignals.Visible = true;
                            break;
                        //IncEnc_A_B
                        case (Int16)EncoderType.eEncType_IncEnc_A_B:
                        //IncEnc_Trk0_A_B
                        case (Int16)EncoderType.eEncType_IncEnc_Trk0_A_B:
                        //IncEnc_Trk0_Trk1_A_B
                        case (Int16)EncoderType.eEncType_IncEnc_Trk0_Trk1_A_B:
                        //None
                        default:
                            // Incremental, no encoder and any unknown type all hide the
                            // signal box.
                            if (this.box_EncoderSignals != null) this.box_EncoderSignals.Visible = false;
                            break;
                    }
                }
				// Called only after every visibility change above has been made.
				this.AdaptVertical();
			}
            // Runs whether or not parameters was null.
            this.StateChanged(null, null);
            this.ResumeLayout();
		}
        #endregion

        #region FormComponentAddition

        /// <summary>
        /// Diag Encoder Values
        /// </summary>
        private Label title_p7811;
        /// <summary>
        /// The box builders create these fields, not the constructor. Each edit_ or led_ control is
        /// paired with the title_ label anchored to it.
        /// </summary>
        private Label title_p7810_0;
        private Label title_p979_2;
        private Label title_p979_3;
        private Label title_p979_4;
        private Label title_p979_5;
        private Label title_p7810_1;
        private Label title_EncHallSignal_A_H1;
        private Label title_EncHallSignal_B_H2;
        private Label title_EncHallSignal_Z_H3;
        private Label title_CurValueOfHallEncSignals;
        private TextBox edit_p7811;
        private TextBox edit_p7810_0;
        private TextBox edit_p979_2;
        private TextBox edit_p979_3;
        private TextBox edit_p979_4;
        private TextBox edit_p979_5;
        private TextBox edit_p7810_1;
        private TextBox edit_CurValueOfHallEncSignals;
        private LED led_EncHallSignal_A_H1;
        private LED led_EncHallSignal_B_H2;
        private LED led_EncHallSignal_Z_H3;

        private GroupBox box_iQEnc;
        private GroupBox box_HighResolution;        
        private GroupBox box_EncoderSignals;

        /// <summary>
        /// Shared layout values. 10 is the starting offset inside each box, the bottom padding of
        /// each box and the left x of each box; 22 is the step between rows.
        /// </summary>
        private int m_DefVerticalOffset        = 10;
        private int m_ParamVerticalLineSpace   = 22;

        /// <summary>
        /// Draws the encoderSignal in a GroupBox
        /// </summary>
        /// <param name="a_BoxLocation">Location at which Box should be drawn</param>
        /// <param name="a_BoxWidth">Width of the Box</param>
        /// <returns></returns>
        private int CreateAndDrawEncoderSignalsBox(System.Drawing.Point a_BoxLocation, int a_BoxWidth)
        {
            // The offset is advanced before each row is placed, so the four rows start at 32, 54,
            // 76 and 98 (10 plus one to four steps of 22).
            int nextline_verticalOfset = m_DefVerticalOffset;
            int box_Height = 0;
            
            // Every call assigns new controls to these fields and adds another box to this
            // control, so the builder runs once, from InitializeComponent.
            box_EncoderSignals = new GroupBox();
            this.box_EncoderSignals.SuspendLayout();
            this.box_EncoderSignals.Text = new MultiLanguageString("Text_EncoderSignals", typeof(GaNResources)).ToString();

            title_EncHallSignal_A_H1            = new Label();
            title_EncHallSignal_B_H2            = new Label();
            title_EncHallSignal_Z_H3            = new Label();
            title_CurValueOfHallEncSignals      = new Label();
            led_EncHallSignal_A_H1              = new LED();
            led_EncHallSignal_B_H2              = new LED();
            led_EncHallSignal_Z_H3              = new LED();
            edit_CurValueOfHallEncSignals       = new TextBox();
            
            this.box_EncoderSignals.Controls.Add(this.title_EncHallSignal_A_H1);
            this.box_EncoderSignals.Controls.Add(this.title_EncHallSignal_B_H2);
            this.box_EncoderSignals.Controls.Add(this.title_EncHallSignal_Z_H3);
            this.box_EncoderSignals.Controls.Add(this.title_CurValueOfHallEncSignals);
            
            this.box_EncoderSignals.Controls.Add(this.led_EncHallSignal_A_H1);
            this.box_EncoderSignals.Controls.Add(this.led_EncHallSignal_B_H2);
            this.box_EncoderSignals.Controls.Add(this.led_EncHallSignal_Z_H3);
            this.box_EncoderSignals.Controls.Add(this.edit_CurValueOfHallEncSignals);

            // The embedded assignment advances the shared offset and uses the new value in one
            // step, so the order of these statements fixes the vertical order of the rows.
            this.led_EncHallSignal_A_H1.Location = new System.Drawing.Point(250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace);
            UserControlBase.InitializeAnchorLabel(title_EncHallSignal_A_H1,
                                                    led_EncHallSignal_A_H1,
                                                    System.Drawing.ContentAlignment.MiddleRight,
                                                    100, 16, 2);

            this.led_EncHallSignal_B_H2.Location = new System.Drawing.Point(250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace);
            UserControlBase.InitializeAnchorLabel(title_EncHallSignal_B_H2,
                                                    led_EncHallSignal_B_H2,
                                                    System.Drawing.ContentAlignment.MiddleRight,
                                                    100, 16, 2);

            this.led_EncHallSignal_Z_H3.Location = new System.Drawing.Point(250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace);
            UserControlBase.InitializeAnchorLabel(title_EncHallSignal_Z_H3,
                                                    led_EncHallSignal_Z_H3,
                                                    System.Drawing.ContentAlignment.MiddleRight,
                                                    100, 16, 2);

            UserControlBase.InitializeTextBox(edit_CurValueOfHallEncSignals, 250,
                                        nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
            UserControlBase.InitializeAnchorLabel(title_CurValueOfHallEncSignals, edit_CurValueOfHallEncSignals,
                                                    System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);

            // The box ends 10 below the bottom of its last row, the current-value textbox.
            box_Height = this.edit_CurValueOfHallEncSignals.Bottom + m_DefVerticalOffset;

            this.box_EncoderSignals.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_EncoderSignals.Location = a_BoxLocation;
            this.box_EncoderSignals.Size = new System.Drawing.Size(a_BoxWidth, box_Height);
            // The box is attached to this control here; the caller gets back only its height.
            this.Controls.Add(box_EncoderSignals);
            
            this.box_EncoderSignals.ResumeLayout(false);
            this.box_EncoderSignals.PerformLayout();

            return box_Height;
        }

        /// <summary>
        /// Draws the groupbox for Encoder Values from the control
        /// </summary>
        /// <param name="a_BoxLocation">Location at which Box should be drawn</param>
        /// <param name="a_BoxWidth">Width of the Box</param>
        /// <returns></returns>
        private int CreateAndDrawEncoderValuesBox(System.Drawing.Point a_BoxLocation, int a_BoxWidth)
        {
            // Rows start at 32. With the absolute flag, p7811, p7810[1] and p7810[0] sit at 32, 54
            // and 76; without it, p7811 and p7810[0] sit at 32 and 54. Either way p7810[0] is the
            // last row and sets the height.
            int nextline_verticalOfset = m_DefVerticalOffset;
            int box_Height = 0;
            
            box_iQEnc    = new GroupBox();
            this.box_iQEnc.SuspendLayout();

            title_p7811                         = new Label();
            title_p7810_0                       = new Label();
            // The p7810[1] pair is created even without the absolute flag, which lets the
            // encoder-type switch in Initialize hide it unconditionally. Without the flag the pair
            // is never added to the box.
            title_p7810_1                       = new Label();

            edit_p7811                          = new TextBox();
            edit_p7810_0                        = new TextBox();
            edit_p7810_1                        = new TextBox();
            

            this.box_iQEnc.Controls.Add(this.edit_p7811);
            this.box_iQEnc.Controls.Add(this.title_p7811);

            this.box_iQEnc.Controls.Add(this.edit_p7810_0);
            this.box_iQEnc.Controls.Add(this.title_p7810_0);
            
            this.box_iQEnc.Text = new MultiLanguageString("Text_iQEnc", typeof(GaNResources)).ToString();

            if (Feat_AbsEnc_Active)
            {
                this.box_iQEnc.Controls.Add(this.edit_p7810_1);
                this.box_iQEnc.Controls.Add(this.title_p7810_1);
            }

            //p7811            
            UserControlBase.InitializeTextBox(edit_p7811, 250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
            UserControlBase.InitializeAnchorLabel(title_p7811, edit_p7811, System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);

            if (Feat_AbsEnc_Active)
            {
                //p7810[1]
                UserControlBase.InitializeTextBox(edit_p7810_1, 250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
                UserControlBase.InitializeAnchorLabel(title_p7810_1, edit_p7810_1, System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);
            }
            //p7810[0]
            UserControlBase.InitializeTextBox(edit_p7810_0, 250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
            UserControlBase.InitializeAnchorLabel(title_p7810_0, edit_p7810_0, System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);

            // Height is the bottom of p7810[0] plus 10.
            box_Height = this.edit_p7810_0.Bottom + m_DefVerticalOffset;

            this.box_iQEnc.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_iQEnc.Location = a_BoxLocation;
            this.box_iQEnc.Size = new System.Drawing.Size(a_BoxWidth, box_Height);
            this.Controls.Add(box_iQEnc);
            
            this.box_iQEnc.ResumeLayout(false);
            this.box_iQEnc.PerformLayout();


            return box_Height;
        }

        /// <summary>
        /// Draws the groupbox for the high resolution encoder data format
        /// </summary>
        /// <param name="a_BoxLocation">Location at which Box should be drawn</param>
        /// <param name="a_BoxWidth">Width of the Box</param>
        /// <returns></returns>
        private int CreateAndDrawEncoderFormatBox(System.Drawing.Point a_BoxLocation, int a_BoxWidth)
        {
            // p979[2] always takes the row at 32. With the absolute flag, p979[5], p979[3] and
            // p979[4] follow at 54, 76 and 98, and the height comes from p979[4]. Without it,
            // p979[3] is at 54 and ends the box.
            int nextline_verticalOfset = m_DefVerticalOffset;
            int box_Height = 0;
            
            box_HighResolution  = new GroupBox();
            this.box_HighResolution.SuspendLayout();

            // All eight controls are created whatever the flags, because Initialize may hide
            // p979[4] and p979[5] for the EnDat analog type without checking for null.
            this.title_p979_2                           = new Label ();
            this.title_p979_3                           = new Label ();
            this.title_p979_4                           = new Label ();
            this.title_p979_5                           = new Label ();
            this.edit_p979_2                            = new TextBox();
            this.edit_p979_3                            = new TextBox();
            this.edit_p979_4                            = new TextBox();
            this.edit_p979_5                            = new TextBox();

            this.box_HighResolution.Controls.Add(this.edit_p979_3);
            this.box_HighResolution.Controls.Add(this.title_p979_3);

            this.box_HighResolution.Text = new MultiLanguageString("Text_EncoderHighResolution", typeof(GaNResources)).ToString();

            // Only the incremental flag adds p979[2] to the box, although its row is positioned in
            // every case.
            if (Feat_IncEnc_Active)
            {
                this.box_HighResolution.Controls.Add(this.edit_p979_2);
                this.box_HighResolution.Controls.Add(this.title_p979_2);
            }
            if (Feat_AbsEnc_Active)
            {
                this.box_HighResolution.Controls.Add(this.edit_p979_5);
                this.box_HighResolution.Controls.Add(this.title_p979_5);
                this.box_HighResolution.Controls.Add(this.edit_p979_4);
                this.box_HighResolution.Controls.Add(this.title_p979_4);
            }

            //P979[1]
            UserControlBase.InitializeTextBox(edit_p979_2, 250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
            UserControlBase.InitializeAnchorLabel(title_p979_2, edit_p979_2, System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);
            if (Feat_AbsEnc_Active)
            {
                //P979[4]
                UserControlBase.InitializeTextBox(edit_p979_5, 250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
                UserControlBase.InitializeAnchorLabel(title_p979_5, edit_p979_5, System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);
            }
            //P979[2]
            UserControlBase.InitializeTextBox(edit_p979_3, 250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
            UserControlBase.InitializeAnchorLabel(title_p979_3, edit_p979_3, System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);
            // Height is first taken from p979[3], then overwritten below when a p979[4] row
            // follows it.
            box_Height = this.edit_p979_3.Bottom + m_DefVerticalOffset;
            if (Feat_AbsEnc_Active)
            {
                //p979[3]
                UserControlBase.InitializeTextBox(edit_p979_4, 250, nextline_verticalOfset = nextline_verticalOfset + m_ParamVerticalLineSpace, 120, 18);
                UserControlBase.InitializeAnchorLabel(title_p979_4, edit_p979_4, System.Drawing.ContentAlignment.MiddleLeft, 230, 16, 2);
                box_Height = this.edit_p979_4.Bottom + m_DefVerticalOffset;

            }
            this.box_HighResolution.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_HighResolution.Location = a_BoxLocation;
            this.box_HighResolution.Size = new System.Drawing.Size(a_BoxWidth, box_Height);
            this.Controls.Add(box_HighResolution);

            this.box_HighResolution.ResumeLayout(false);
            this.box_HighResolution.PerformLayout();

            return box_Height;
        }
        
        /// <summary>
        /// Stacks the boxes at x 10, each 400 wide. y starts at 0 and grows by each returned height
        /// plus 20: the values box sits at 0, the format box at the values height plus 20, and the
        /// signal box, created only with the hall or AB flag, below that. The height returned by
        /// the signal box is not used, and the control size is set to 642 by 400 whatever the
        /// content.
        /// </summary>
        private void InitializeComponent()
        {
            int              y = 0;
            int box_Height = 0;

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Diag_Encoder));

            this.SuspendLayout();

            box_Height = this.CreateAndDrawEncoderValuesBox(new System.Drawing.Point(m_DefVerticalOffset, y), 400);            
           
            y += box_Height + 20;

            box_Height = this.CreateAndDrawEncoderFormatBox(new System.Drawing.Point(m_DefVerticalOffset, y), 400);
            
            y += box_Height + 20;

            if (Feat_HallEnc_Active || Feat_IncEncAB_Active)
            {
                box_Height = this.CreateAndDrawEncoderSignalsBox(new System.Drawing.Point(m_DefVerticalOffset, y), 400);
            }

            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.Size = new System.Drawing.Size(642, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion FormComponentAddition
        
    }
}
