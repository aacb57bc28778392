/*
 * Builds the group box for detecting encoder poles during commissioning. The top holds two
 * read-only combo boxes and an editable current text box. Below them are a start button with a
 * progress indicator and a two-line warning beside it. The bottom row holds a fault-acknowledge
 * LED, title, button and goto icon. The constructor only creates the controls and attaches them to
 * the group box. Init must then run to theme, size and position them, using the box's vertical
 * position and a running tab index that it advances. SetEnabledState lets outer code switch the
 * start button and the text box together.
 */
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Automation.UI.Controls;

using static Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.UserControlBase;
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    internal class CommissioningEncPolesDetectionClass : UnifiedServoDriveGroupBox
    {
        //  Controls for motor/encoder type configuration
        public Siemens.Automation.UI.Controls.Label label_Id_Id_p300_Motor_Type_Config;
        public Siemens.Automation.UI.Controls.Label label_Id_p404_Encoder_Type_Config;
        public Siemens.Automation.UI.Controls.Label label_Id_p329_Commissioning_Enc_Ident_Current;

        /// <summary>
        /// Both combo boxes are for display only: Init makes them read-only and takes them out of
        /// the tab order.
        /// </summary>
        public Siemens.Automation.UI.Controls.ComboBox combobox_Id_p300_Motor_Type_Config;
        public Siemens.Automation.UI.Controls.ComboBox combobox_Id_p404_Encoder_Type_Config;
        public Siemens.Automation.UI.Controls.TextBox
            textbox_Id_p329_Commissioning_Enc_Ident_Current;

        //  Controls for commissioning of encoder
        public Siemens.Automation.UI.Controls.Button buttonStartEncDetection;

        /// <summary>
        /// The warning icon and label sit to the right of the start button, and Init gives the
        /// label room for two lines of text.
        /// </summary>
        public Siemens.Automation.UI.Controls.Label label_warn;
        public Siemens.Automation.UI.Controls.StatusIconControl icon_warn;

        /// <summary>
        /// This decorative arrow panel gets a fixed position in Init that does not depend on the
        /// rows laid out below it.
        /// </summary>
        public Siemens.Automation.UI.Controls.Panel panel_flow_2;
        /// <summary>
        /// Progress indicator for the start command: the constructor attaches it to this group box,
        /// and Init places it next to the start button.
        /// </summary>
        public CmdProgressManager CmdProgress;

        // SP_AckFault controls
        public Siemens.Automation.UI.Controls.Button buttonAckFaults;
        /// <summary>
        /// The LED, title and goto icon share one row with buttonAckFaults, and Init positions each
        /// of them relative to its neighbour.
        /// </summary>
        public Siemens.Automation.UI.Controls.LED led_p0967_3;
        public Siemens.Automation.UI.Controls.Label title_p0967_3;
        public Siemens.Automation.UI.Controls.StatusIconControl linkToWarningsErrors;

        /// <summary>
        /// Creates every control and adds it to Controls without sizing or placing it, so the box
        /// is not laid out until Init has run.
        /// </summary>
        public CommissioningEncPolesDetectionClass()
        {
            //  ComboBoxes
            combobox_Id_p300_Motor_Type_Config = new Siemens.Automation.UI.Controls.ComboBox();
            label_Id_Id_p300_Motor_Type_Config = new Siemens.Automation.UI.Controls.Label();
            combobox_Id_p404_Encoder_Type_Config = new Siemens.Automation.UI.Controls.ComboBox();
            label_Id_p404_Encoder_Type_Config = new Siemens.Automation.UI.Controls.Label();

            //  Commissioning Encoder
            textbox_Id_p329_Commissioning_Enc_Ident_Current = new Siemens.Automation.UI.Controls.TextBox();
            label_Id_p329_Commissioning_Enc_Ident_Current = new Siemens.Automation.UI.Controls.Label();
            buttonStartEncDetection = new Siemens.Automation.UI.Controls.Button();
            label_warn = new Siemens.Automation.UI.Controls.Label();
            icon_warn = new Siemens.Automation.UI.Controls.StatusIconControl();
            panel_flow_2 = new Siemens.Automation.UI.Controls.Panel();
            CmdProgress = new CmdProgressManager();

            // SP_AckFault
            buttonAckFaults = new Siemens.Automation.UI.Controls.Button();
            led_p0967_3 = new Siemens.Automation.UI.Controls.LED();
            title_p0967_3 = new Siemens.Automation.UI.Controls.Label();
            linkToWarningsErrors = new Siemens.Automation.UI.Controls.StatusIconControl();

            // Then the group box' content.
            Controls.Add(label_Id_p329_Commissioning_Enc_Ident_Current);
            Controls.Add(label_Id_Id_p300_Motor_Type_Config);
            Controls.Add(label_Id_p404_Encoder_Type_Config);
            Controls.Add(textbox_Id_p329_Commissioning_Enc_Ident_Current);
            Controls.Add(combobox_Id_p300_Motor_Type_Config);
            Controls.Add(combobox_Id_p404_Encoder_Type_Config);
            Controls.Add(buttonStartEncDetection);
            Controls.Add(panel_flow_2);
            Controls.Add(label_warn);
            Controls.Add(icon_warn);
            Controls.Add(buttonAckFaults);
            Controls.Add(led_p0967_3);
            Controls.Add(title_p0967_3);
            Controls.Add(linkToWarningsErrors);


            // Contained Panel to overlay the Button receiving Focus.
            CmdProgress.AddToGroupBox(this);
        }

        /// <summary>
        /// Lays the controls out from top to bottom, with currY as the running y coordinate.
        /// a_nYpos is the box's top inside its parent. a_nTabIndexStart is used once each for the
        /// text box, the start button and the acknowledge button, in that order. Entering with 5
        /// gives them 5, 6 and 7 and leaves 8 for the caller's next control.
        /// </summary>
        public void Init(int a_nYpos, ref int a_nTabIndexStart)
        {
            int currY = 0;

            // First, suspend all layout
            SuspendLayoutOfAllControls();

            // Initialize the standard SIZE elements
            Text = new MultiLanguageString("Text_EncoderPolesDetection_Box", typeof(GaNResources)).ToString();
            BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;

            // The box keeps a fixed 1100 x 225 size, and the row positions worked out below never
            // change its height.
            Location = new Point(13, a_nYpos);
            Size = new System.Drawing.Size(1100, 225);

            // The first row starts 30 px down, below the group box caption.
            currY += 30;

            // Commissioning-Combobox
            InitializeComboBox(combobox_Id_p300_Motor_Type_Config, 220, currY, 350,
                18);
            combobox_Id_p300_Motor_Type_Config.ReadOnly = true; // user cannot change via keyboard
            // Because the combo boxes are skipped in the tab order, the current text box becomes
            // this box's first focus stop.
            combobox_Id_p300_Motor_Type_Config.TabStop = false;

            // Commissioning-Combobox label
            InitializeAnchorLabel(label_Id_Id_p300_Motor_Type_Config, combobox_Id_p300_Motor_Type_Config,
                ContentAlignment.MiddleLeft, 150, 16,
                2);
            label_Id_Id_p300_Motor_Type_Config.TextAlign = ContentAlignment.MiddleRight;
            // Each row moves currY down by the control's actual height plus a 10 px gap, so the
            // next row starts below it whatever height the helper gave the control.
            currY += combobox_Id_p300_Motor_Type_Config.Height;

            // Commissioning-Combobox
            currY += 10;
            InitializeComboBox(combobox_Id_p404_Encoder_Type_Config, 220, currY, 350,
                18);
            combobox_Id_p404_Encoder_Type_Config.ReadOnly = true; // user cannot change via keyboard
            combobox_Id_p404_Encoder_Type_Config.TabStop = false;

            // Commissioning-Combobox label
            InitializeAnchorLabel(label_Id_p404_Encoder_Type_Config, combobox_Id_p404_Encoder_Type_Config,
                ContentAlignment.MiddleLeft, 150, 16,
                2);
            label_Id_p404_Encoder_Type_Config.TextAlign = ContentAlignment.MiddleRight;
            currY += combobox_Id_p404_Encoder_Type_Config.Height;


            // Commissioning-Textbox current
            currY += 10;
            InitializeTextBox(textbox_Id_p329_Commissioning_Enc_Ident_Current, 220, currY, 120,
                18);

            // Commissioning-Textbox label
            InitializeAnchorLabel(label_Id_p329_Commissioning_Enc_Ident_Current,
                textbox_Id_p329_Commissioning_Enc_Ident_Current,
                ContentAlignment.MiddleLeft, 150, 16,
                2);
            label_Id_p329_Commissioning_Enc_Ident_Current.TextAlign = ContentAlignment.MiddleRight;

            // Set TabStop and keyboard navigation order
            textbox_Id_p329_Commissioning_Enc_Ident_Current.TabIndex = a_nTabIndexStart++;

            // Allow focus for editing this control
            textbox_Id_p329_Commissioning_Enc_Ident_Current.TabStop = true;
            currY += textbox_Id_p329_Commissioning_Enc_Ident_Current.Height;

            currY += 10;

            //
            // panel_flow_2
            //
            panel_flow_2.Size = new Size(60, 80);
            // The arrow uses the shared nArrowXpos and a fixed y of 10, so it stays put whatever
            // currY has reached.
            panel_flow_2.Location = new Point(nArrowXpos, 10);
            panel_flow_2.BackgroundImage = Properties.Resources.flow_arrow_2;
            panel_flow_2.BackgroundImageLayout = ImageLayout.Center;
            panel_flow_2.TabStop = false;

            // Commissioning-button

            InitializeButton(buttonStartEncDetection, 60, currY,
                new System.Drawing.Icon(Siemens.Automation.Basics.Icons.ICO_PE_MCSimTODriveAxis, 16, 16).ToBitmap(),
                nBigButtonWidth, 45);
            buttonStartEncDetection.TextAlign = ContentAlignment.MiddleCenter;
            // Set TabStop
            buttonStartEncDetection.TabIndex = a_nTabIndexStart++;
            // Allow focus for executing this control
            buttonStartEncDetection.TabStop = true;

            // change position of progress controls
            int diffPlus = nBigButtonWidth - 2 * nSmallButtonWidth;
            // diffPlus shifts the 48 x 48 progress indicator to the right of the start button by
            // the width left over when two small buttons fit into one big one. If nBigButtonWidth
            // is exactly twice nSmallButtonWidth, the indicator touches the button's right edge.
            // Starting it 2 px above the 45 px button roughly centres it vertically against the
            // button.
            CmdProgress.SetSizeAndPosition(
                new Point(buttonStartEncDetection.Right + diffPlus, buttonStartEncDetection.Top - 2),
                new Size(48, 48));

            // The icon and the warning text both start at the start button's top edge, at fixed x
            // positions to the right of the input column.
            icon_warn.Location = new Point(440,
                buttonStartEncDetection.Top);
            icon_warn.Image = new System.Drawing.Icon(Icons.ICO_PE_InfoAttention, 16, 16).ToBitmap();

            label_warn.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            label_warn.Location = new Point(460,
                buttonStartEncDetection.Top);
            label_warn.Size = new Size(550, 80);
            currY = buttonStartEncDetection.Bottom;


            // The next row starts below whichever ends lower, the start button or the 80 px
            // warning label. For example, with the button spanning y 150 to 195, the label spans
            // 150 to 230, so currY becomes 230.
            if (label_warn.Bottom > currY) currY = label_warn.Bottom;

            // SP_AckFaults Group
            led_p0967_3.Location = new Point(220,
                currY + (buttonAckFaults.Height - led_p0967_3.Height) / 2 + 2);
            // The LED above is offset by half its height difference to the acknowledge button plus
            // 2 px so it lines up with that row. It is placed first because the title is anchored
            // to it, and the acknowledge button then starts at the title's right edge. Reordering
            // these steps would leave the button at a stale x.
            InitializeAnchorLabel(title_p0967_3, led_p0967_3, ContentAlignment.MiddleRight,
                135, 16, 2);
            led_p0967_3.Type = LED_Types.Text_Transparent;
            led_p0967_3.TabStop = false;
            // The button's top is currY, the same row start the LED offset above was computed
            // from.
            InitializeButton(buttonAckFaults, title_p0967_3.Right, currY, null, 150, 25);

            linkToWarningsErrors.Image = new System.Drawing.Icon(Icons.ICO_PE_Goto, 16, 16).ToBitmap();
            // Anchoring reads the acknowledge button's final position, so it has to follow
            // InitializeButton.
            AnchorControl(linkToWarningsErrors, buttonAckFaults, ContentAlignment.MiddleRight, 10);
            // Set TabStop and keyboard navigation order
            buttonAckFaults.TabIndex = a_nTabIndexStart++;
            // Allow focus for executing this control
            buttonAckFaults.TabStop = true;
            currY = buttonAckFaults.Bottom;
            // End box SP_AckFaults


            ResumeLayoutOfAllControls();
        }

        /// <summary>
        /// Setting of enabled state continues to happen for some controls in code elsewhere
        /// This overridden method will be called as a part of that, so it is possible to bring
        /// the parameters into line with that behavior.
        /// </summary>
        /// <param name="a_NewEnabledState"></param>
        public override void SetEnabledState(bool a_NewEnabledState)
        {
            // Only the start button and the current text box follow the new state, while the combo
            // boxes and the acknowledge row are left unchanged.
            buttonStartEncDetection.Enabled = a_NewEnabledState;
            textbox_Id_p329_Commissioning_Enc_Ident_Current.Enabled = a_NewEnabledState;
        }
    }
}
