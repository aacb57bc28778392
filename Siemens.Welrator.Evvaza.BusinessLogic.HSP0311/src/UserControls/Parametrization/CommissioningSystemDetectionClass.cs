/*
 * Builds and lays out a group box of input fields, a start button, progress and warning
 * indicators, a status line and a fault-acknowledge row, and reports detection progress. The
 * constructor creates every control and adds it to the box. Init must run afterwards to place,
 * size and tab-order the controls top to bottom, and it shows nothing by itself because it leaves
 * the box hidden. SetEnabledState switches the inputs on or off as a group.
 * WriteDetectionStatusText turns a status step and a result code into localized text for the
 * status box, and for some steps it also sends a feedback message of matching severity.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Label = Siemens.Automation.UI.Controls.Label;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
using Button = Siemens.Automation.UI.Controls.Button;
using Panel = Siemens.Automation.UI.Controls.Panel;

using static Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.UserControlBase;
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    internal class CommissioningSystemDetectionClass : UnifiedServoDriveGroupBox
    {
        /// <summary>
        /// Status steps passed to WriteDetectionStatusText; each value is given a fixed number from
        /// 0 to 8, and the switch there maps each one to its own resource key.
        /// </summary>
        public enum StatusInfoText
        {
            Ready = 0,
            ResistorDetectionInProgress = 1,
            ParamsTransferredToRam = 2,
            DetectionSuccessfull = 3,
            AnalysisWithError = 4,
            ErrAtTraceDataUpload = 5,
            LoadDetectionInProgress = 6,
            UploadingTraceData = 7,
            DetectionFinishedWithError = 8
        }

        /// <summary>
        /// Each input row pairs a control with a label that Init anchors beside it; the names carry
        /// the parameter numbers they stand for.
        /// </summary>
        public TextBox textbox_Id_p8991_Max_Revolutions;
        public Label label_Id_p8991_Max_Revolutions;

        public TextBox textbox_Id_p8992_Test_Speed_Setpoint;
        public Label label_Id_p8992_Test_Speed_Setpoint;

        public TextBox textbox_Id_p1520_Motor_Torque_Limit;
        public Label label_Id_p1520_Motor_Torque_Limit;

        public ComboBox combobox_Id_p5292_Dynamic_Factor;
        public Label label_Id_p8990_MeasuringDynamic;

        public TextBox textbox_Id_p8990_MeasuringDynamic;
        public TextBox textbox_Id_p8990_MeasuringDynamic_Accel;
        public Label label_Id_p8990_MeasuringDynamic_Accel;

        public Label label_Id_p5292_Dynamic_Factor;

        /// <summary>
        /// Slider placed under the read-only acceleration text box, with the low and high captions
        /// anchored at its two ends.
        /// </summary>
        public Slider slider_Id_p8990_MeasuringDynamic;
        public Label label_Id_p8990_MeasuringDynamic_l;
        public Label label_Id_p8990_MeasuringDynamic_r;
        public Label label_RevertDirection;
        public CheckBox checkbox_RevertDirection;

        /// <summary>
        /// Start button together with the flow-arrow panel, the warning icon and text, the status
        /// box and the progress indicator positioned relative to it.
        /// </summary>
        public Button buttonStartControlledSystemDetection;
        public Panel panel_flow_2_CSD;
        public Label label_warn_CSD;
        public StatusIconControl icon_warn_CSD;
        public TextBox textbox_status_CSD;
        public Label label_status_CSD;
        public CmdProgressManager CmdProgress_CSD;

        public StatusIconControl linkToParameterDlg;

        /// <summary>
        /// Fault row: acknowledge button, LED with its caption, and a link icon anchored to the
        /// right of the button.
        /// </summary>
        public Button buttonAckFaults_CSD;
        public LED led_p0967_3;
        public Label title_p0967_3;
        public StatusIconControl linkToWarningsErrors;

        /// <summary>
        /// Only creates the controls and adds them to the box; none is positioned or sized until
        /// Init runs.
        /// </summary>
        public CommissioningSystemDetectionClass()
        {
            // position and dimensions of all controls initialized in method Init

            // create new controls
            this.textbox_Id_p8991_Max_Revolutions = new TextBox();
            this.label_Id_p8991_Max_Revolutions = new Label();

            this.textbox_Id_p8992_Test_Speed_Setpoint = new TextBox();
            this.label_Id_p8992_Test_Speed_Setpoint = new Label();

            textbox_Id_p1520_Motor_Torque_Limit = new TextBox();
            label_Id_p1520_Motor_Torque_Limit = new Label();

            combobox_Id_p5292_Dynamic_Factor = new ComboBox();
            label_Id_p5292_Dynamic_Factor = new Label();

            label_Id_p8990_MeasuringDynamic = new Label();
            textbox_Id_p8990_MeasuringDynamic = new TextBox();
            textbox_Id_p8990_MeasuringDynamic_Accel = new TextBox();
            label_Id_p8990_MeasuringDynamic_Accel = new Label();
            slider_Id_p8990_MeasuringDynamic = new Slider();
            label_Id_p8990_MeasuringDynamic_l = new Label();
            label_Id_p8990_MeasuringDynamic_r = new Label();

            label_RevertDirection = new Label();
            checkbox_RevertDirection = new CheckBox();

            buttonStartControlledSystemDetection = new Button();
            panel_flow_2_CSD = new Panel();
            label_warn_CSD = new Label();
            icon_warn_CSD = new StatusIconControl();
            textbox_status_CSD = new TextBox();
            label_status_CSD = new Label();
            CmdProgress_CSD = new CmdProgressManager();

            linkToParameterDlg = new StatusIconControl();

            buttonAckFaults_CSD = new Button();
            led_p0967_3 = new LED();
            title_p0967_3 = new Label();
            linkToWarningsErrors = new StatusIconControl();

            #region Add configured controls to group box

            // Adding them here means Init can anchor one control to another, because each already
            // belongs to this box.
            Controls.Add(this.label_Id_p8991_Max_Revolutions);
            Controls.Add(this.textbox_Id_p8991_Max_Revolutions);
            Controls.Add(this.label_Id_p8992_Test_Speed_Setpoint);
            Controls.Add(this.textbox_Id_p8992_Test_Speed_Setpoint);
            Controls.Add(label_Id_p1520_Motor_Torque_Limit);
            Controls.Add(textbox_Id_p1520_Motor_Torque_Limit);
            Controls.Add(label_Id_p5292_Dynamic_Factor);
            Controls.Add(combobox_Id_p5292_Dynamic_Factor);
            Controls.Add(buttonStartControlledSystemDetection);
            Controls.Add(panel_flow_2_CSD);
            Controls.Add(icon_warn_CSD);
            Controls.Add(label_warn_CSD);
            Controls.Add(textbox_status_CSD);
            Controls.Add(label_status_CSD);
            Controls.Add(linkToParameterDlg);
            Controls.Add(label_Id_p8990_MeasuringDynamic);
            Controls.Add(label_Id_p8990_MeasuringDynamic_Accel);
            Controls.Add(textbox_Id_p8990_MeasuringDynamic_Accel);
            Controls.Add(label_Id_p8990_MeasuringDynamic_l);
            Controls.Add(label_Id_p8990_MeasuringDynamic_r);
            Controls.Add(slider_Id_p8990_MeasuringDynamic);
            Controls.Add(label_RevertDirection);
            Controls.Add(checkbox_RevertDirection);
            Controls.Add(buttonAckFaults_CSD);
            Controls.Add(led_p0967_3);
            Controls.Add(title_p0967_3);
            Controls.Add(linkToWarningsErrors);

            #endregion Add configured controls to group box

            // The progress manager is attached through its own method rather than Controls.Add.
            CmdProgress_CSD.AddToGroupBox(this);
        }

        /// <summary>
        /// a_nYpos sets the box's top edge inside its parent. a_nTabIndexStart is advanced once for
        /// each of the eight focusable controls, so a caller passing 5 gets tab indices 5 to 12 and
        /// reads back 13 for the next group.
        /// </summary>
        public void Init(int a_nYpos, ref int a_nTabIndexStart)
        {
            #region Local Variables

            // Running vertical position inside the box; each row is placed at this value, then the
            // value moves down by the row height plus a gap.
            int nYposcount = 0;

            #endregion Local Variables

            // Layout stays suspended until ResumeLayoutOfAllControls at the end, so the many
            // position changes below are applied together.
            SuspendLayoutOfAllControls();

            Text = new MultiLanguageString("Text_ControlledSystemDetection_Box", typeof(GaNResources)).ToString();
            BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            // The horizontal offset is fixed at 13; only the vertical position comes from the
            // caller.
            Location = new Point(13, a_nYpos);
            // The height set here is temporary; it is replaced with the measured content height at
            // the end of Init.
            Size = new Size(1100, 300);
            // The box starts hidden, so the caller has to make it visible.
            Visible = false;

            #region MeasuringDynamic
            // separater space
            nYposcount += 40;

            // Acceleration Time
            InitializeTextBox(textbox_Id_p8990_MeasuringDynamic_Accel, 220, nYposcount, 230, 18);
            // Two labels flank the acceleration box: the caption on the left and an empty label on
            // the right.
            InitializeAnchorLabel(label_Id_p8990_MeasuringDynamic, textbox_Id_p8990_MeasuringDynamic_Accel, ContentAlignment.MiddleLeft, 150, 16);
            InitializeAnchorLabel(label_Id_p8990_MeasuringDynamic_Accel, textbox_Id_p8990_MeasuringDynamic_Accel, ContentAlignment.MiddleRight, 150, 16);
            textbox_Id_p8990_MeasuringDynamic.ShowUnitText = true;
            textbox_Id_p8990_MeasuringDynamic.UnitText = "%";

            label_Id_p8990_MeasuringDynamic_Accel.Text = "";
            // The acceleration value is display-only, so it is read-only.
            textbox_Id_p8990_MeasuringDynamic_Accel.ReadOnly = true;
            textbox_Id_p8990_MeasuringDynamic_Accel.UnitText = "ms pro 1000 min⁻¹";
            textbox_Id_p8990_MeasuringDynamic_Accel.ShowUnitText = true;
            textbox_Id_p8990_MeasuringDynamic.TabStop = false;

            // MeasuringDynamic Slider
            slider_Id_p8990_MeasuringDynamic.Width = 230;
            // The slider goes under the acceleration box and has the same 230 width, so the two
            // line up.
            AnchorControl(slider_Id_p8990_MeasuringDynamic, textbox_Id_p8990_MeasuringDynamic_Accel, ContentAlignment.BottomCenter);
            InitializeAnchorLabel(label_Id_p8990_MeasuringDynamic_l, slider_Id_p8990_MeasuringDynamic, ContentAlignment.MiddleLeft, 60, 16);
            label_Id_p8990_MeasuringDynamic_l.Text = new MultiLanguageString("Text_Low", typeof(GaNResources)).ToString();

            InitializeAnchorLabel(label_Id_p8990_MeasuringDynamic_r, slider_Id_p8990_MeasuringDynamic, ContentAlignment.MiddleRight, 60, 16);
            label_Id_p8990_MeasuringDynamic_r.Text = new MultiLanguageString("Text_High", typeof(GaNResources)).ToString();
            slider_Id_p8990_MeasuringDynamic.TabIndex = a_nTabIndexStart++;
            slider_Id_p8990_MeasuringDynamic.TabStop = true;

            // The slider's position comes from anchoring rather than from the counter, so the
            // counter restarts from its bottom edge.
            nYposcount = slider_Id_p8990_MeasuringDynamic.Bottom;
            // white space
            nYposcount += 10;
            #endregion MeasuringDynamic

            #region MaxRevolutions
            // Motor Max. Revolutions
            InitializeTextBox(textbox_Id_p8991_Max_Revolutions, 220, nYposcount, 120, 18);
            InitializeAnchorLabel(label_Id_p8991_Max_Revolutions, textbox_Id_p8991_Max_Revolutions, ContentAlignment.MiddleLeft, 150, 16);
            // The label is anchored to the left of the box, and right-aligning its text keeps the
            // caption close to the field.
            label_Id_p8991_Max_Revolutions.TextAlign = ContentAlignment.MiddleRight;
            textbox_Id_p8991_Max_Revolutions.TabIndex = a_nTabIndexStart++;
            textbox_Id_p8991_Max_Revolutions.TabStop = true;

            //CheckBox
            checkbox_RevertDirection.Top = nYposcount;
            checkbox_RevertDirection.Left = textbox_Id_p8991_Max_Revolutions.Right + 10;
            checkbox_RevertDirection.Width = 15;
            // The checkbox caption is anchored on its right side, opposite the left-side captions
            // of the text boxes.
            InitializeAnchorLabel(label_RevertDirection, checkbox_RevertDirection, ContentAlignment.MiddleRight, 250, 16);
            checkbox_RevertDirection.TabIndex = a_nTabIndexStart++;
            checkbox_RevertDirection.TabStop = true;

            // Row advance example: if the text box keeps the 18 it was given as height, the next
            // row starts 18 + 10 = 28 below this one.
            nYposcount += textbox_Id_p8991_Max_Revolutions.Height;
            // white space
            nYposcount += 10;
            #endregion MaxRevolutions

            // Target Velocity
            InitializeTextBox(textbox_Id_p8992_Test_Speed_Setpoint, 220, nYposcount, 120, 18);
            InitializeAnchorLabel(label_Id_p8992_Test_Speed_Setpoint, textbox_Id_p8992_Test_Speed_Setpoint, ContentAlignment.MiddleLeft, 150, 16);
            label_Id_p8992_Test_Speed_Setpoint.TextAlign = ContentAlignment.MiddleRight;
            textbox_Id_p8992_Test_Speed_Setpoint.TabIndex = a_nTabIndexStart++;
            textbox_Id_p8992_Test_Speed_Setpoint.TabStop = true;

            nYposcount += textbox_Id_p8992_Test_Speed_Setpoint.Height;
            // white space
            nYposcount += 10;
            #region "Max. Torque Limit."

            // Max. Torque Limit
            InitializeTextBox(textbox_Id_p1520_Motor_Torque_Limit, 220, nYposcount, 120, 18);
            // The torque limit is shown but not edited here, so it is read-only and skipped when
            // tabbing.
            textbox_Id_p1520_Motor_Torque_Limit.ReadOnly = true;
            textbox_Id_p1520_Motor_Torque_Limit.TabStop = false;
            InitializeAnchorLabel(label_Id_p1520_Motor_Torque_Limit, textbox_Id_p1520_Motor_Torque_Limit, ContentAlignment.MiddleLeft, 150, 16);
            label_Id_p1520_Motor_Torque_Limit.TextAlign = ContentAlignment.MiddleRight;

            // A go-to icon sits 10 pixels right of the torque box on the same row and takes part
            // in the tab order.
            linkToParameterDlg.Image = new System.Drawing.Icon(Icons.ICO_PE_Goto, 16, 16).ToBitmap();
            linkToParameterDlg.Location = new System.Drawing.Point(textbox_Id_p1520_Motor_Torque_Limit.Right + 10, nYposcount);
            linkToParameterDlg.TabIndex = a_nTabIndexStart++;
            linkToParameterDlg.TabStop = true;

            nYposcount += textbox_Id_p1520_Motor_Torque_Limit.Height;
            // white space
            nYposcount += 10;
            #endregion

            #region "Dynamic Factor"

            // Dynamic Factor
            InitializeComboBox(combobox_Id_p5292_Dynamic_Factor, 220, nYposcount, 120, 18);
            // The first dynamic-factor entry is selected by default.
            combobox_Id_p5292_Dynamic_Factor.SelectedIndex = 0;
            InitializeAnchorLabel(label_Id_p5292_Dynamic_Factor, combobox_Id_p5292_Dynamic_Factor, ContentAlignment.MiddleLeft, 150, 16);
            label_Id_p5292_Dynamic_Factor.TextAlign = ContentAlignment.MiddleRight;
            combobox_Id_p5292_Dynamic_Factor.TabIndex = a_nTabIndexStart++;
            combobox_Id_p5292_Dynamic_Factor.TabStop = true;

            nYposcount += combobox_Id_p5292_Dynamic_Factor.Height;
            // A larger 30-pixel gap separates the inputs from the start button row.
            nYposcount += 30;

            #endregion

            #region Big buttons

            // Configuration of the Panels - Flow 2
            panel_flow_2_CSD.Size = new Size(60, 80);
            // The arrow panel is placed at a fixed vertical position of 10, independent of the
            // running counter.
            panel_flow_2_CSD.Location = new Point(nArrowXpos, 10);
            panel_flow_2_CSD.BackgroundImage = Properties.Resources.flow_arrow_2;
            panel_flow_2_CSD.BackgroundImageLayout = ImageLayout.Center;
            panel_flow_2_CSD.TabStop = false;

            // Button "Start Controlled System Detection" 
            InitializeButton(buttonStartControlledSystemDetection, 60, nYposcount, new System.Drawing.Icon(Icons.ICO_PE_MCSimTODriveAxis, 16, 16).ToBitmap(), nBigButtonWidth, 45);
            buttonStartControlledSystemDetection.TextAlign = ContentAlignment.MiddleCenter;
            buttonStartControlledSystemDetection.TabIndex = a_nTabIndexStart++;
            buttonStartControlledSystemDetection.TabStop = true;

            // Position CmdProgress_CSD 
            int nXoffsetCmdProgress = (nBigButtonWidth - 2 * nSmallButtonWidth);
            // The 48 x 48 indicator starts 2 pixels above the button top.
            CmdProgress_CSD.SetSizeAndPosition(new Point(buttonStartControlledSystemDetection.Right + nXoffsetCmdProgress, buttonStartControlledSystemDetection.Top - 2), new Size(48, 48));

            // wanring sign icon
            icon_warn_CSD.Location = new System.Drawing.Point(440, buttonStartControlledSystemDetection.Top);
            icon_warn_CSD.Image = new System.Drawing.Icon(Icons.ICO_PE_InfoAttention, 16, 16).ToBitmap();
            icon_warn_CSD.TabStop = false;

            // Warning Text Controlled System Detection
            label_warn_CSD.LabelLines = LabelLine.Two;
            label_warn_CSD.Location = new System.Drawing.Point(460, buttonStartControlledSystemDetection.Top);
            label_warn_CSD.Size = new System.Drawing.Size(550, 50);
            label_warn_CSD.TabStop = false;

            // The status row starts 30 pixels below the start button's bottom edge, not from the
            // earlier counter value.
            nYposcount = buttonStartControlledSystemDetection.Bottom + 30;

            InitializeTextBox(textbox_status_CSD, 220, nYposcount, 330, 18);
            // The status text starts empty and is only filled by WriteDetectionStatusText.
            textbox_status_CSD.Text = "";
            textbox_status_CSD.ReadOnly = true;
            textbox_status_CSD.TabStop = false;

            InitializeAnchorLabel(label_status_CSD, textbox_status_CSD, ContentAlignment.MiddleLeft, 150, 16);
            label_status_CSD.TextAlign = ContentAlignment.MiddleRight;
            label_status_CSD.Text = new MultiLanguageString("Text_StatusLabel", typeof(GaNResources)).ToString();
            label_status_CSD.TabStop = false;

            nYposcount += textbox_status_CSD.Height;
            // white space
            nYposcount += 10;

            #endregion

            #region "LED Icon o.k."

            // The LED is centred vertically against the acknowledge button's height as it stands
            // at this point, plus 2 pixels, on the row at the counter.
            led_p0967_3.Location = new System.Drawing.Point(220, nYposcount + (buttonAckFaults_CSD.Height - led_p0967_3.Height) / 2 + 2);
            // The LED caption goes to the right of the LED, and the acknowledge button below
            // starts at the caption's right edge, so the caption has to be placed first.
            InitializeAnchorLabel(title_p0967_3, led_p0967_3, ContentAlignment.MiddleRight, 135, 16);
            led_p0967_3.Type = LED_Types.Type4;
            led_p0967_3.TabStop = false;

            #endregion

            #region "Acknowledge Faults"
            // Acknowledge errors
            InitializeButton(buttonAckFaults_CSD, title_p0967_3.Right, nYposcount, null, 150, 25);            
            linkToWarningsErrors.Image = new System.Drawing.Icon(Icons.ICO_PE_Goto, 16, 16).ToBitmap();
            // The link icon is anchored on the button's right side, so the button has to be placed
            // before the icon.
            AnchorControl(linkToWarningsErrors, buttonAckFaults_CSD, System.Drawing.ContentAlignment.MiddleRight, 10);            

            buttonAckFaults_CSD.TabIndex = a_nTabIndexStart++;
            buttonAckFaults_CSD.TabStop = true;

            nYposcount += buttonAckFaults_CSD.Height;
            nYposcount += 10;
            #endregion

            // The box height becomes the final counter value, which replaces the 300 set earlier,
            // so the box fits exactly the rows placed above.
            Height = nYposcount;

            // Pairs with the suspend call at the start of Init; this applies all the layout
            // changes at once.
            ResumeLayoutOfAllControls();
        }   
        
        /// <summary>
        /// This method is used to set the enabled status of all grouped controls. 
        /// </summary>
        /// <param name="a_NewEnabledState">the new enabled status</param>
        public override void SetEnabledState(bool a_NewEnabledState)
        {
            // All inputs and the start button follow the requested state.
            textbox_Id_p8991_Max_Revolutions.Enabled = a_NewEnabledState;
            checkbox_RevertDirection.Enabled = a_NewEnabledState;
            textbox_Id_p8992_Test_Speed_Setpoint.Enabled = a_NewEnabledState;

            textbox_Id_p8990_MeasuringDynamic.Enabled = a_NewEnabledState;
            textbox_Id_p8990_MeasuringDynamic_Accel.Enabled = a_NewEnabledState;
            slider_Id_p8990_MeasuringDynamic.Enabled = a_NewEnabledState;

            textbox_Id_p1520_Motor_Torque_Limit.Enabled = a_NewEnabledState;
            combobox_Id_p5292_Dynamic_Factor.Enabled = a_NewEnabledState;
            buttonStartControlledSystemDetection.Enabled = a_NewEnabledState;
            // The status box and LED are forced on whatever the argument is, so progress and fault
            // state stay readable while the inputs are locked.
            textbox_status_CSD.Enabled = true;
            led_p0967_3.Enabled = true;
        }
        #region Write detection status Txt
        /// <summary>
        /// Builds the result text in two steps. The first switch turns a_AdditionErr into an error
        /// suffix and a feedback severity, and the second chooses the status resource key and, for
        /// some steps, sends a feedback message. Example: AnalysisWithError with
        /// RESULT_WARNING_CALCULATE_FRICTION sends the analysis text plus ": " plus the friction
        /// text as FB_WARNING, while the status box shows only the analysis text.
        /// </summary>
        public void WriteDetectionStatusText(IConfigObject cfgObject, StatusInfoText a_StatusTxtID, ResultValid_e a_AdditionErr = ResultValid_e.RESULT_VALID)
        {
            // The suffix always starts with ": ", so it can be joined straight to the status text.
            string errorMsg = ": ";
            string txtID = "";
            FeedbackType feedbackType;

            // RESULT_VALID leaves the suffix bare and yields success. Any code not listed here
            // yields FB_ERROR with no explanatory text.
            switch (a_AdditionErr)
            {
                case ResultValid_e.RESULT_ERROR:
                    errorMsg+=new Siemens.Automation.Basics.MultiLanguageString("Text_OBT_AnalysisErr_GeneralError", typeof(GaNResources)).ToString();
                    feedbackType = FeedbackType.FB_ERROR;
                    break;
                case ResultValid_e.RESULT_ERR_AVG_ACCELERATION_CURRENT_TOO_LOW:
                    errorMsg += new Siemens.Automation.Basics.MultiLanguageString("Text_OBT_AnalysisErr_AvgAccCurTooLow", typeof(GaNResources)).ToString();
                    feedbackType = FeedbackType.FB_ERROR;
                    break;
                case ResultValid_e.RESULT_ERR_AVG_ACCELERATION_TOO_LOW:
                    errorMsg += new Siemens.Automation.Basics.MultiLanguageString("Text_OBT_AnalysisErr_AvgAccTooLow", typeof(GaNResources)).ToString();
                    feedbackType = FeedbackType.FB_ERROR;
                    break;
                case ResultValid_e.RESULT_WARNING_CALCULATE_FRICTION:
                    errorMsg += new Siemens.Automation.Basics.MultiLanguageString("Text_OBT_AnalysisWarn_CalcFriction", typeof(GaNResources)).ToString();
                    feedbackType = FeedbackType.FB_WARNING;
                    break;
                case ResultValid_e.RESULT_ERROR_CALCULATE_MOMENT_OF_INERTIA:
                    errorMsg += new Siemens.Automation.Basics.MultiLanguageString("Text_OBT_AnalysisErr_CalcMomentOfInertia", typeof(GaNResources)).ToString();
                    feedbackType = FeedbackType.FB_ERROR;
                    break;
                case ResultValid_e.RESULT_VALID:
                    feedbackType=FeedbackType.FB_SUCCESS;
                    break;                
                default:
                    feedbackType = FeedbackType.FB_ERROR;
                    break;
            }

            // Only DetectionSuccessfull, AnalysisWithError, ErrAtTraceDataUpload and
            // DetectionFinishedWithError send a feedback message; the other steps only change the
            // status box.
            switch (a_StatusTxtID)
            {
                case StatusInfoText.Ready:
                    txtID = "Text_StatusReady";
                    // not useful to write this message
                    break;
                case StatusInfoText.ParamsTransferredToRam:
                    txtID = "Text_OBT_ParamValsTransferredToRAM";
                    break;
                case StatusInfoText.DetectionSuccessfull:
                    txtID = "Text_OBT_DetectionSuccessful";
                    // Success is always reported as FB_SUCCESS, whatever a_AdditionErr is.
                    sendFeedbackMessage(cfgObject, new Siemens.Automation.Basics.MultiLanguageString(txtID, typeof(GaNResources)).ToString(), FeedbackType.FB_SUCCESS);
                    break;
                case StatusInfoText.AnalysisWithError:
                    txtID = "Text_OBT_AnalysisEndsWithError";
                    // This is the only step that adds the error suffix, and it uses the severity
                    // derived from a_AdditionErr.
                    sendFeedbackMessage(cfgObject, new Siemens.Automation.Basics.MultiLanguageString(txtID, typeof(GaNResources)).ToString() + errorMsg, feedbackType);
                    break;
                case StatusInfoText.ErrAtTraceDataUpload:
                    txtID = "Text_OBT_ErrorAtTraceDataUpload";
                    // A trace upload error is always FB_ERROR, whatever a_AdditionErr is.
                    sendFeedbackMessage(cfgObject, new Siemens.Automation.Basics.MultiLanguageString(txtID, typeof(GaNResources)).ToString(), FeedbackType.FB_ERROR);
                    break;
                case StatusInfoText.UploadingTraceData:
                    txtID = "Text_OBT_UploadingTraceData";
                    break;
                case StatusInfoText.LoadDetectionInProgress:
                    txtID = "Text_OBT_LoadDetectionInProgress";
                    // not useful to write this message
                    break;
                case StatusInfoText.ResistorDetectionInProgress:
                    txtID = "Text_OBT_ResistorDetectionInProgress";
                    // not useful to write this message
                    break;
                case StatusInfoText.DetectionFinishedWithError:
                    txtID = "Text_OBT_DetectionFinishedWithErr";
                    // This step uses the derived severity but sends no suffix text.
                    sendFeedbackMessage(cfgObject, new Siemens.Automation.Basics.MultiLanguageString(txtID, typeof(GaNResources)).ToString(), feedbackType);
                    break;                
            }

            // The status box shows only the localized step text, never the error suffix.
            string newTxt= new Siemens.Automation.Basics.MultiLanguageString(txtID, typeof(GaNResources)).ToString();
            // make sure that every possible message is displayed successively
            if (newTxt != textbox_status_CSD.Text)
            {
                // Setting the same text twice skips both the repaint and the wait, so repeated
                // calls with the same step do not stall.
                textbox_status_CSD.Text = newTxt;
                // Update forces an immediate repaint, because the sleep that follows keeps the
                // calling thread from processing paint messages.
                textbox_status_CSD.Update();
                // Blocks the calling thread for two seconds, so each new status text stays visible
                // before the next call can replace it.
                System.Threading.Thread.Sleep(2000);
            }
        }
        #endregion Write detection status Txt
    }
}
