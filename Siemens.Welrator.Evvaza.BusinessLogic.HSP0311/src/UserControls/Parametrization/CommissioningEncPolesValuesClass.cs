/*
 * Builds a group box that shows encoder and motor values detected on the device next to their
 * offline project values. Each value is one CtrlIdent_EncValue row, created from a detected-value
 * id and an offline id. The constructor creates the rows, the headers, the save button and a
 * hidden warning label, and attaches them all. Init then positions them from top to bottom, hands
 * the running tab index to each row and sizes the box's height to fit the content. The overrides
 * pass the checked state, the transferred indicators and the write to the offline project on to
 * the rows, and leave enabling to the outer control.
 */
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Theming;

using static Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.UserControlBase;
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    internal class CommissioningEncPolesValuesClass : UnifiedParameterGroupBox
    {
        //  Controls for commissioning of encoder
        public Siemens.Automation.UI.Controls.Label label_HeaderDetValues;

        public Siemens.Automation.UI.Controls.Label label_HeaderOffValues;

        //  Controls for Motor/Encoder Parameters
        public CtrlIdent_EncValue encValCommutationAngleOffset;

        public CtrlIdent_EncValue encValPolePairCount;
        public CtrlIdent_EncValue encValIncrementsPerRevolution;
        public CtrlIdent_EncValue encValEncoderCountDirection;
        public CtrlIdent_EncValue encValHallValue;

        /// <summary>
        /// The stepper pole-pair row reads the same detected id as encValPolePairCount but targets
        /// a different offline id. The overrides below never check or write it, and they always
        /// hide its transferred panel.
        /// </summary>
        public CtrlIdent_EncValue encValPolePairCountStep;
        public CtrlIdent_EncValue encValMotorStepAngle;

        public Siemens.Automation.UI.Controls.Button buttonSaveDetectedValues;

        public Siemens.Automation.UI.Controls.Panel panel_flow_3;
        /// <summary>
        /// Init hides this label but still counts its row in the box height.
        /// </summary>
        public Siemens.Automation.UI.Controls.Label label_warn_load_in_device;

        /// <summary>
        /// Each row is built from two parameter ids, the detected one ending in _DET and the
        /// offline one. It attaches its own controls through AddToGroupBox, passing this box in
        /// both arguments.
        /// </summary>
        public CommissioningEncPolesValuesClass()
        {
            label_HeaderDetValues = new Siemens.Automation.UI.Controls.Label();
            label_HeaderOffValues = new Siemens.Automation.UI.Controls.Label();

            // The new, template based value controls
            encValCommutationAngleOffset =
                new CtrlIdent_EncValue("Id_p431_EncoderCommutationAngleOffset_DET",
                    "Id_p431_EncoderCommutationAngleOffset");
            // Shares its detected id with encValPolePairCountStep below.
            encValPolePairCount = new CtrlIdent_EncValue("Id_p30014_Motor_Number_PolePairs_Stepper_DET",
                "Id_p314_Motor_Number_PolePairs");
            encValIncrementsPerRevolution =
                new CtrlIdent_EncValue("Id_p408_Encoder_PulsesPerRevolution_DET",
                    "Id_p408_Encoder_PulsesPerRevolution");
            encValEncoderCountDirection = new CtrlIdent_EncValue("Id_p410_Encoder_Inc_CountDirection_DET",
                "Id_p410_Encoder_Inc_CountDirection");
            encValHallValue =
                new CtrlIdent_EncValue("Id_p420_EncHallValue_DET", "Id_p420_EncHallValue");

            encValPolePairCountStep =
                new CtrlIdent_EncValue("Id_p30014_Motor_Number_PolePairs_Stepper_DET",
                    "Id_p30014_Motor_Number_PolePairs_Stepper");
            encValMotorStepAngle = new CtrlIdent_EncValue("Id_p30000_Motor_Step_Angle_DET",
                "Id_p30000_Motor_Step_Angle");
            
            buttonSaveDetectedValues = new Siemens.Automation.UI.Controls.Button();

            panel_flow_3 = new Siemens.Automation.UI.Controls.Panel();

            label_warn_load_in_device = new Siemens.Automation.UI.Controls.Label();

            // Then the group box' content.
            Controls.Add(label_HeaderDetValues);
            Controls.Add(label_HeaderOffValues);

            // Encoder Commissioning (values)
            encValCommutationAngleOffset.AddToGroupBox(this, this);
            encValPolePairCount.AddToGroupBox(this, this);
            encValIncrementsPerRevolution.AddToGroupBox(this, this);
            encValEncoderCountDirection.AddToGroupBox(this, this);
            encValHallValue.AddToGroupBox(this, this);

            encValPolePairCountStep.AddToGroupBox(this, this);
            encValMotorStepAngle.AddToGroupBox(this, this);

            Controls.Add(buttonSaveDetectedValues);

            Controls.Add(panel_flow_3);

            Controls.Add(label_warn_load_in_device);
        }

        /// <summary>
        /// Lays out the rows from currY = 0 downward. Each InitAndDraw draws one row at the given
        /// y, takes tab indices through the ref parameter and returns the y below that row. Rows
        /// are drawn in this order: Hall value, step angle with commutation offset, the two
        /// pole-pair rows, count direction, then increments per revolution.
        /// </summary>
        public void Init(int a_nYpos, ref int a_nTabIndexStart)
        {
            int currY = 0;

            // First, suspend all layout
            SuspendLayoutOfAllControls();

            // Initialize the standard SIZE elements
            BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color
                .GroupboxBackgroundSublevel;

            Location = new Point(13, a_nYpos);
            // This 200 px height is only a starting value: the end of Init replaces it with the
            // measured content height.
            Size = new System.Drawing.Size(1100, 200);
            Visible = true;
            
            // The headers sit 40 px down; the offline header starts at x 280 and is moved once the
            // rows exist.
            currY += 40;

            label_HeaderDetValues.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            label_HeaderDetValues.Size = new System.Drawing.Size(190, 20);
            label_HeaderDetValues.Location = new Point(180, currY);

            label_HeaderOffValues.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            label_HeaderOffValues.Size = new System.Drawing.Size(90, 20);
            label_HeaderOffValues.Location = new Point(280, currY);

            currY += label_HeaderDetValues.Height;
            currY += 10;

            // The Hall value row comes first, and its offline text box is switched to hexadecimal
            // display.
            currY = encValHallValue.InitAndDraw(currY, ref a_nTabIndexStart);
            encValHallValue.EncValOff_TextBox.Hexadecimal = true;

            currY += 10;
            // The step angle and commutation offset rows are drawn at the same y, and only the
            // commutation offset's returned y moves the layout on, so both occupy one row
            // position.
            encValMotorStepAngle.InitAndDraw(currY, ref a_nTabIndexStart);
            currY = encValCommutationAngleOffset.InitAndDraw(currY, ref a_nTabIndexStart);

            currY += 10;
            // The two pole-pair rows share a y in the same way, and the stepper row's returned y
            // is discarded.
            encValPolePairCountStep.InitAndDraw(currY, ref a_nTabIndexStart);
            encValPolePairCountStep.EncVal_CheckBox = null;  // no checkbox (so no check marks for other values)
            currY = encValPolePairCount.InitAndDraw(currY, ref a_nTabIndexStart);

            currY += 10;
            currY = encValEncoderCountDirection.InitAndDraw(currY, ref a_nTabIndexStart);
            currY += 10;
            currY = encValIncrementsPerRevolution.InitAndDraw(currY, ref a_nTabIndexStart);
            currY += 10;

            // final alignment adjustments

            label_HeaderOffValues.Left = encValCommutationAngleOffset.EncValOff_TextBox.Left;

            //
            // panel_flow_3
            //
            panel_flow_3.Size = new Size(60, 80);
            // The arrow uses the same shared x and fixed y as the arrow panel of the detection
            // box.
            panel_flow_3.Location = new Point(nArrowXpos, 10);
            panel_flow_3.BackgroundImage = Properties.Resources.flow_arrow_3;
            panel_flow_3.BackgroundImageLayout = ImageLayout.Center;
            panel_flow_3.TabStop = false;


            // The save button starts below the last row at the shared left alignment, and it takes
            // the next tab index after all the rows.
            InitializeButton(buttonSaveDetectedValues, nButtonLeftAlignment, currY,
                new System.Drawing.Icon(Icons.ICO_PE_DownloadReady, 16, 16).ToBitmap(), nBigButtonWidth, 45);
            buttonSaveDetectedValues.TextAlign = ContentAlignment.MiddleCenter;

            buttonSaveDetectedValues.TabStop = true;
            // Set TabStop and keyboard navigation order
            buttonSaveDetectedValues.TabIndex = a_nTabIndexStart++;

            currY = buttonSaveDetectedValues.Bottom;
            currY += 10;

            label_warn_load_in_device.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            label_warn_load_in_device.Location = new Point(nButtonLeftAlignment, currY);
            label_warn_load_in_device.Size = new Size(900, 20);
            label_warn_load_in_device.TabStop = false;

            // The label starts hidden, yet currY moves to its bottom below, so its 20 px row is
            // reserved anyway.
            label_warn_load_in_device.Visible = false;

            currY = label_warn_load_in_device.Bottom;


            // Final height gets underlined here
            Height = currY;
            // The height becomes the label's bottom plus a 10 px margin, replacing the earlier
            // 200. For example, a label ending at y 330 gives a box 340 high.
            Height += 10;

            // Resume layout.
            ResumeLayoutOfAllControls();
        }


        /// <summary>
        /// Sets the encoder value checked state of all the Id values
        /// </summary>
        /// <param name="a_NewParamChkState"></param>
        public override void SetAllParametersCheckedState(ParamCheckedState a_NewParamChkState)
        {
                // Six rows receive the state; encValPolePairCountStep is left out, in line with
                // its checkbox reference being cleared in Init.
                encValCommutationAngleOffset.SetCheckedState(a_NewParamChkState);
                encValPolePairCount.SetCheckedState(a_NewParamChkState);
                encValIncrementsPerRevolution.SetCheckedState(a_NewParamChkState);
                encValEncoderCountDirection.SetCheckedState(a_NewParamChkState);
                encValHallValue.SetCheckedState(a_NewParamChkState);
                encValMotorStepAngle.SetCheckedState(a_NewParamChkState);

        }

        public override void SetAllParametersTransferredState(bool a_NewTransferredState )
        {
            // Each row's transferred panel is shown or hidden directly from the flag.
            encValCommutationAngleOffset.EncVal_TransferredPanel.Visible = a_NewTransferredState;
            encValPolePairCount.EncVal_TransferredPanel.Visible = a_NewTransferredState;
            encValIncrementsPerRevolution.EncVal_TransferredPanel.Visible = a_NewTransferredState;
            encValEncoderCountDirection.EncVal_TransferredPanel.Visible = a_NewTransferredState;
            encValHallValue.EncVal_TransferredPanel.Visible = a_NewTransferredState;
            // No lights for polepairs of stepper (forced alignment)
            encValPolePairCountStep.EncVal_TransferredPanel.Visible = false;
            encValMotorStepAngle.EncVal_TransferredPanel.Visible = a_NewTransferredState;
        }

        /// <summary>
        /// Takes care of copying the data read from the device to the offline project. This function is called when
        /// the user presses the appropriate download button.
        /// </summary>
        /// <param name="OnlineService"></param>
        /// <param name="ConfigObject"></param>
        public override void WriteParametersToOfflineProject(IOnlineService OnlineService,
            IConfigBase ConfigObject)
        {
                // Every listed row gets the same service and config object and applies its own
                // check test. The rows are handled one after another in this order, and the
                // stepper pole-pair row is not passed on.
                encValCommutationAngleOffset.TransmitToOfflineValueIfChecked(OnlineService,
                    ConfigObject);
                encValPolePairCount.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
                encValIncrementsPerRevolution.TransmitToOfflineValueIfChecked(OnlineService,
                    ConfigObject);
                encValEncoderCountDirection.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
                encValHallValue.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
                encValMotorStepAngle.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
        }

        /// <summary>
        /// Setting of enabled state continues to happen for some controls in code elsewhere
        /// This overridden method will be used to bring all controls into line with that mechanism
        /// </summary>
        /// <param name="a_NewEnabledState"></param>
        public override void SetEnabledState(bool a_NewEnabledState)
        {
            //  Leave to the outer control, which knows which controls should go grey
        }
    }
}
