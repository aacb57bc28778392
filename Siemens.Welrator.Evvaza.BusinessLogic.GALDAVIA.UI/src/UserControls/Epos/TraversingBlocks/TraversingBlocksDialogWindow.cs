/*
 * Builds a fixed-layout dialog that shows the low four bits of an integer as four LEDs beside
 * labels, along with lines, a picture and a read-only number field. The constructor suspends
 * layout and calls Initialize, which sets up the window, creates the controls, adds them to the
 * form and then positions and configures them. Callers then pass an online flag, the value and a
 * symbol to HandlingTBSelectionLEDs. It stores the value and symbol, sets LED states when online
 * and attaches tooltips to the four labels. OnLoad writes the stored value into the number field,
 * and a tooltip link click opens help for the stored symbol.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using System;
using System.Drawing;
using System.Windows.Forms;
using LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle;
using LineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
using LinkClickedEventArgs = Siemens.Automation.UI.Controls.LinkClickedEventArgs;
using SymbolProvider = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Helper = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.TraversingBlocks
{
    /// <summary>
    /// Dialog whose only state besides its controls is the working context, plus the last value and
    /// symbol passed to HandlingTBSelectionLEDs.
    /// </summary>
    internal class TraversingBlocksDialogWindow : DialogWindow
    {
        #region members
        /// <summary>
        /// Set once in the constructor and used only when a tooltip link is clicked, where it is
        /// passed on to the help display.
        /// </summary>
        private readonly IWorkingContext m_WorkingContext;
        /// <summary>
        /// One label per selection bit; their English default texts are replaced by localized
        /// strings in Initialize and again in OnLoad.
        /// </summary>
        private Label Label_TBSelectionBit_0;
        private Label Label_TBSelectionBit_1;
        private Label Label_TBSelectionBit_2;
        private Label Label_TBSelectionBit_3;
        /// <summary>
        /// One horizontal line per bit row; each starts at x 275 and sits 3 pixels below its
        /// label's top (label at 130, line at 133), so it passes under the LED in that row.
        /// </summary>
        private LineControl r_2091_Bit_0_Line;
        private LineControl r_2091_Bit_1_Line;
        private LineControl r_2091_Bit_2_Line;
        private LineControl r_2091_Bit_3_Line;
        /// <summary>
        /// These four lines form the frame around the picture box: top at y 90, bottom at y 325,
        /// sides at x 365 and 425.
        /// </summary>
        private LineControl TBSelection_Rectangle_Horizontal_Up_Line;
        private LineControl TBSelection_Rectangle_Vertical_Left_Line;
        private LineControl TBSelection_Rectangle_Vertical_Right_Line;
        private LineControl TBSelection_Rectangle_Horizontal_Down_Line;
        private LineControl TB_Number_Line;
        private LineControl TB_Number_Joiner_Line;
        private Label Label_TBSelectionTraversingBlockNumberField;
        private TextBox EditField_TraversingBlockNumber;
        /// <summary>
        /// LEDs for bits 0 to 3 of the value; their State is set only by
        /// ConvertDecimalToBinaryAndUpdateLeds.
        /// </summary>
        private LED LED_r2091_Bit0;
        private LED LED_r2091_Bit1;
        private LED LED_r2091_Bit2;
        private LED LED_r2091_Bit3;
        private PictureBox PictureBox_TBSelectionbits;
        /// <summary>
        /// Value last given to HandlingTBSelectionLEDs; OnLoad copies it into the number field, so
        /// it is still 0 there if that method has not run before the form loads.
        /// </summary>
        private int m_EditFieldR2091CurrentValue;
        /// <summary>
        /// Symbol last given to HandlingTBSelectionLEDs; the tooltip link handler reads it to
        /// choose the help file and parameter number.
        /// </summary>
        SymbolProvider.Symbol m_2091Symbol;
        #endregion
        /// <summary>
        /// Constructor of TraversingBlocksDialogWindow class.
        /// </summary>
        /// <param name="workingContext"></param>
        public TraversingBlocksDialogWindow(IWorkingContext workingContext)
        {
            // Trigger autoscale work of Windows Form according to Resolution settings.
            this.SuspendLayout();
            // The helper's scaling settings are applied before Initialize, which then sets its own
            // mode and dimension before any control is placed.
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            // All controls are built while layout is suspended, so the form lays itself out once
            // at ResumeLayout instead of after each added or moved control.
            Initialize();
            // Assigned after Initialize; nothing called from Initialize reads it.
            m_WorkingContext = workingContext;
            // Because InitDialogWindow hides the OK button and relabels this one as close, this
            // handler gives the dialog its close action.
            this.RejectButton.Click += new EventHandler(RejectButton_Click);
            this.ResumeLayout();
        }

        /// <summary>
        /// TraversingBlocksDialogWindow form code.
        /// </summary>
        private void Initialize()
        {
            // Scaling mode is set to None with a 6 by 13 base dimension while the fixed pixel
            // coordinates in InitDialogWindowUIControls are applied.
            DpiAwarenessHelper.ApplyAutoScaleMode(this, AutoScaleMode.None);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this, new SizeF(6f, 13f));
            
            // Order matters: CreateDialogWindowUIControls fills the control fields that
            // AddControls and InitDialogWindowUIControls use, so configuring before creating would
            // dereference null fields.
            InitDialogWindow();
            CreateDialogWindowUIControls();
            AddControls();
            InitDialogWindowUIControls();
            
            // InitDialogWindow set MaximumSize to 800 by 500, and Windows Forms clamps Size to it,
            // so this request of 750 by 700 yields a window of 750 by 500.
            this.Size = new System.Drawing.Size(750, 700);
            this.Name = "TraversingBlocksCtl";

            ((System.ComponentModel.ISupportInitialize)(this.EditField_TraversingBlockNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_TBSelectionbits)).EndInit();
            
            // Replaces the English placeholder texts set in InitDialogWindowUIControls with
            // localized strings from the resources.
            this.Label_TBSelectionBit_0.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_0)).ToString();
            this.Label_TBSelectionBit_1.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_1)).ToString();
            this.Label_TBSelectionBit_2.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_2)).ToString();
            this.Label_TBSelectionBit_3.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_3)).ToString();
            this.Label_TBSelectionTraversingBlockNumberField.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionTraversingBlockNumberField)).ToString();
        }

        /// <summary>
        ///  Initializing the dialog window.
        /// </summary>
        public void InitDialogWindow()
        {
            // Title and close caption come from localized resources; the window is limited to 800
            // by 500, hides the size grip and opens centered on the screen.
            this.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionWindow)).ToString();
            this.Size = new System.Drawing.Size(800, 500);
            // Shows the button area but hides OK, so the reject button, relabelled as close, is
            // the way out.
            this.ShowAcknowledgeArea = true;
            this.OkButton.Visible = false;
            this.RejectButton.Text = (new MultiLanguageString(V90PNResources.Text_Close)).ToString();
            this.ShowCloseButton = true;

            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.MaximumSize = new System.Drawing.Size(800, 500);
            this.StartPosition = FormStartPosition.CenterScreen;

        }


        /// <summary>
        /// Helper for construction of User interface control of TraversingBlockslDialogWindow's.
        /// </summary>
        public void CreateDialogWindowUIControls()
        {
            // Only creates the controls; none is added to the form or positioned until AddControls
            // and InitDialogWindowUIControls run.
            this.Label_TBSelectionBit_0 = new Label();
            this.Label_TBSelectionBit_1 = new Label();
            this.Label_TBSelectionBit_2 = new Label();
            this.Label_TBSelectionBit_3 = new Label();

            this.r_2091_Bit_0_Line = new LineControl();
            this.r_2091_Bit_1_Line = new LineControl();
            this.r_2091_Bit_2_Line = new LineControl();
            this.r_2091_Bit_3_Line = new LineControl();
            this.TBSelection_Rectangle_Horizontal_Up_Line = new LineControl();
            this.TBSelection_Rectangle_Vertical_Left_Line = new LineControl();
            this.TBSelection_Rectangle_Vertical_Right_Line = new LineControl();
            this.TBSelection_Rectangle_Horizontal_Down_Line = new LineControl();
            this.TB_Number_Line = new LineControl();
            this.LED_r2091_Bit0 = new LED();
            this.LED_r2091_Bit1 = new LED();
            this.LED_r2091_Bit2 = new LED();
            this.LED_r2091_Bit3 = new LED();

            this.Label_TBSelectionTraversingBlockNumberField = new Label();
            this.EditField_TraversingBlockNumber = new TextBox();
            this.TB_Number_Joiner_Line = new LineControl();
            this.PictureBox_TBSelectionbits = new PictureBox();
        
        }

        /// <summary>
        /// Helper for adding all UI controls of TraversingBlocksDialogWindow's.
        /// </summary>
        public void AddControls()
        {
            // In Windows Forms a control added earlier is stacked above those added later. The
            // labels therefore start above the lines, the LEDs below the lines and the picture box
            // at the bottom, until the BringToFront and SendToBack calls change this.
            this.Controls.Add(this.Label_TBSelectionBit_0);
            this.Controls.Add(this.Label_TBSelectionBit_1);
            this.Controls.Add(this.Label_TBSelectionBit_2);
            this.Controls.Add(this.Label_TBSelectionBit_3);
            this.Controls.Add(this.r_2091_Bit_0_Line);
            this.Controls.Add(this.r_2091_Bit_1_Line);
            this.Controls.Add(this.r_2091_Bit_2_Line);
            this.Controls.Add(this.r_2091_Bit_3_Line);
            this.Controls.Add(this.TBSelection_Rectangle_Horizontal_Up_Line);
            this.Controls.Add(this.TBSelection_Rectangle_Vertical_Left_Line);
            this.Controls.Add(this.TBSelection_Rectangle_Vertical_Right_Line);
            this.Controls.Add(this.TBSelection_Rectangle_Horizontal_Down_Line);
            this.Controls.Add(this.LED_r2091_Bit0);
            this.Controls.Add(this.LED_r2091_Bit1);
            this.Controls.Add(this.LED_r2091_Bit2);
            this.Controls.Add(this.LED_r2091_Bit3);
            this.Controls.Add(this.Label_TBSelectionTraversingBlockNumberField);
            this.Controls.Add(this.EditField_TraversingBlockNumber);
            this.Controls.Add(this.TB_Number_Line);
            this.Controls.Add(this.TB_Number_Joiner_Line);
            this.Controls.Add(this.PictureBox_TBSelectionbits);
        }

        /// <summary>
        /// Initialize the UI controls of TraversingBlocks dialog window.
        /// </summary>
        public void InitDialogWindowUIControls()
        {
            // Labels sit at x 30 and are 270 wide and right aligned, so their text ends at x 300,
            // just left of the LEDs at x 315; rows step down by 48 pixels from y 130.
            this.Label_TBSelectionBit_0.LabelLines = ((LabelLine)(2));
            this.Label_TBSelectionBit_0.Location = new System.Drawing.Point(30, 130);
            this.Label_TBSelectionBit_0.Name = "Label_TBSelectionBit_1";
            this.Label_TBSelectionBit_0.SchemaType = (SchemaType)(0);
            this.Label_TBSelectionBit_0.Size = new System.Drawing.Size(270, 36);
            this.Label_TBSelectionBit_0.Style = ((LabelStyle)(0));
            this.Label_TBSelectionBit_0.Text = "Traversing block selection bit 0";
            this.Label_TBSelectionBit_0.TextAlign = ContentAlignment.TopRight;

            this.Label_TBSelectionBit_1.LabelLines = ((LabelLine)(2));
            this.Label_TBSelectionBit_1.Location = new System.Drawing.Point(30, 178);
            this.Label_TBSelectionBit_1.Name = "Label_TBSelectionBit_2";
            this.Label_TBSelectionBit_1.SchemaType = (SchemaType)(0);
            this.Label_TBSelectionBit_1.Size = new System.Drawing.Size(270, 36);
            this.Label_TBSelectionBit_1.Style = ((LabelStyle)(0));
            this.Label_TBSelectionBit_1.Text = "Traversing block selection bit 1";
            this.Label_TBSelectionBit_1.TextAlign = ContentAlignment.TopRight;

            this.Label_TBSelectionBit_2.LabelLines = ((LabelLine)(2));
            this.Label_TBSelectionBit_2.Location = new System.Drawing.Point(30, 226);
            this.Label_TBSelectionBit_2.Name = "Label_TBSelectionBit_2";
            this.Label_TBSelectionBit_2.SchemaType = (SchemaType)(0);
            this.Label_TBSelectionBit_2.Size = new System.Drawing.Size(270, 36);
            this.Label_TBSelectionBit_2.Style = ((LabelStyle)(0));
            this.Label_TBSelectionBit_2.Text = "Traversing block selection bit 2";
            this.Label_TBSelectionBit_2.TextAlign = ContentAlignment.TopRight;

            this.Label_TBSelectionBit_3.LabelLines = ((LabelLine)(2));
            this.Label_TBSelectionBit_3.Location = new System.Drawing.Point(30, 274);
            this.Label_TBSelectionBit_3.Name = "Label_TBSelectionBit_3";
            this.Label_TBSelectionBit_3.SchemaType = (SchemaType)(0);
            this.Label_TBSelectionBit_3.Size = new System.Drawing.Size(270, 36);
            this.Label_TBSelectionBit_3.Style = ((LabelStyle)(0));
            this.Label_TBSelectionBit_3.Text = "Traversing block selection bit 3";
            this.Label_TBSelectionBit_3.TextAlign = ContentAlignment.TopRight;


            // All four bit lines share x 275 and the label-plus-3 vertical offset, giving y values
            // of 133, 181, 229 and 277.
            this.r_2091_Bit_0_Line.EndLineCap = ((LineCap)(0));
            this.r_2091_Bit_0_Line.EndPoint = new System.Drawing.Point(100, 5);
            this.r_2091_Bit_0_Line.LineStyle = ((LineStyle)(0));
            this.r_2091_Bit_0_Line.Location = new System.Drawing.Point(275, 133);
            this.r_2091_Bit_0_Line.Name = "r_2091_Bit_0_Line";
            this.r_2091_Bit_0_Line.Size = new System.Drawing.Size(400, 10);
            this.r_2091_Bit_0_Line.StartLineCap = ((LineCap)(0));
            this.r_2091_Bit_0_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.r_2091_Bit_0_Line.TabIndex = 6;
            this.r_2091_Bit_0_Line.Text = "Line";
            // Only the bit 0 line is moved to the back here; the other bit lines keep the stacking
            // order from AddControls.
            this.r_2091_Bit_0_Line.SendToBack();

            this.r_2091_Bit_1_Line.EndLineCap = ((LineCap)(0));
            this.r_2091_Bit_1_Line.EndPoint = new System.Drawing.Point(100, 5);
            this.r_2091_Bit_1_Line.LineStyle = ((LineStyle)(0));
            this.r_2091_Bit_1_Line.Location = new System.Drawing.Point(275, 181);
            this.r_2091_Bit_1_Line.Name = "r_2091_Bit_1_Line";
            this.r_2091_Bit_1_Line.Size = new System.Drawing.Size(400, 10);
            this.r_2091_Bit_1_Line.StartLineCap = ((LineCap)(0));
            this.r_2091_Bit_1_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.r_2091_Bit_1_Line.TabIndex = 6;
            this.r_2091_Bit_1_Line.Text = "Line";

            this.r_2091_Bit_2_Line.EndLineCap = ((LineCap)(0));
            this.r_2091_Bit_2_Line.EndPoint = new System.Drawing.Point(100, 5);
            this.r_2091_Bit_2_Line.LineStyle = ((LineStyle)(0));
            this.r_2091_Bit_2_Line.Location = new System.Drawing.Point(275, 229);
            this.r_2091_Bit_2_Line.Name = "r_2091_Bit_2_Line";
            this.r_2091_Bit_2_Line.Size = new System.Drawing.Size(400, 10);
            this.r_2091_Bit_2_Line.StartLineCap = ((LineCap)(0));
            this.r_2091_Bit_2_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.r_2091_Bit_2_Line.TabIndex = 6;
            this.r_2091_Bit_2_Line.Text = "Line";

            this.r_2091_Bit_3_Line.EndLineCap = ((LineCap)(0));
            this.r_2091_Bit_3_Line.EndPoint = new System.Drawing.Point(100, 5);
            this.r_2091_Bit_3_Line.LineStyle = ((LineStyle)(0));
            this.r_2091_Bit_3_Line.Location = new System.Drawing.Point(275, 277);
            this.r_2091_Bit_3_Line.Name = "r_2091_Bit_3_Line";
            this.r_2091_Bit_3_Line.Size = new System.Drawing.Size(400, 10);
            this.r_2091_Bit_3_Line.StartLineCap = ((LineCap)(0));
            this.r_2091_Bit_3_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.r_2091_Bit_3_Line.TabIndex = 6;
            this.r_2091_Bit_3_Line.Text = "Line";

            // Top and bottom lines start at x 365 with y 90 and 325, and the sides start at y 90
            // with x 365 and 425, enclosing the picture box at (382, 190), which is 38 by 38.
            this.TBSelection_Rectangle_Horizontal_Up_Line.EndLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Horizontal_Up_Line.EndPoint = new System.Drawing.Point(70, 5);
            this.TBSelection_Rectangle_Horizontal_Up_Line.Location = new System.Drawing.Point(365, 90);
            this.TBSelection_Rectangle_Horizontal_Up_Line.Name = "Rectangle_Horizon_Up_Line";
            this.TBSelection_Rectangle_Horizontal_Up_Line.Size = new System.Drawing.Size(390, 10);
            this.TBSelection_Rectangle_Horizontal_Up_Line.StartLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Horizontal_Up_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.TBSelection_Rectangle_Horizontal_Up_Line.TabIndex = 6;
            this.TBSelection_Rectangle_Horizontal_Up_Line.Text = "Rectangle_Horizon_Up_Line";

            this.TBSelection_Rectangle_Vertical_Left_Line.EndLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Vertical_Left_Line.EndPoint = new System.Drawing.Point(5, 245);
            this.TBSelection_Rectangle_Vertical_Left_Line.Location = new System.Drawing.Point(365, 90);
            this.TBSelection_Rectangle_Vertical_Left_Line.Name = "Rectangle_Verticle_Left_Line";
            this.TBSelection_Rectangle_Vertical_Left_Line.Size = new System.Drawing.Size(135, 10);
            this.TBSelection_Rectangle_Vertical_Left_Line.StartLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Vertical_Left_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.TBSelection_Rectangle_Vertical_Left_Line.TabIndex = 12;
            this.TBSelection_Rectangle_Vertical_Left_Line.Text = "Rectangle_Verticle_Left_Line";

            this.TBSelection_Rectangle_Vertical_Right_Line.EndLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Vertical_Right_Line.EndPoint = new System.Drawing.Point(5, 245);
            this.TBSelection_Rectangle_Vertical_Right_Line.Location = new System.Drawing.Point(425, 90);
            this.TBSelection_Rectangle_Vertical_Right_Line.Name = "Rectangle_Verticle_Right_Line";
            this.TBSelection_Rectangle_Vertical_Right_Line.Size = new System.Drawing.Size(135, 10);
            this.TBSelection_Rectangle_Vertical_Right_Line.StartLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Vertical_Right_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.TBSelection_Rectangle_Vertical_Right_Line.TabIndex = 10;
            this.TBSelection_Rectangle_Vertical_Right_Line.Text = "Rectangle_Verticle_Right_Line";

            this.TBSelection_Rectangle_Horizontal_Down_Line.EndLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Horizontal_Down_Line.EndPoint = new System.Drawing.Point(70, 5);
            this.TBSelection_Rectangle_Horizontal_Down_Line.Location = new System.Drawing.Point(365, 325);
            this.TBSelection_Rectangle_Horizontal_Down_Line.Name = "Rectangle_Horizon_Down_Line";
            this.TBSelection_Rectangle_Horizontal_Down_Line.Size = new System.Drawing.Size(300, 10);
            this.TBSelection_Rectangle_Horizontal_Down_Line.StartLineCap = ((LineCap)(0));
            this.TBSelection_Rectangle_Horizontal_Down_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.TBSelection_Rectangle_Horizontal_Down_Line.TabIndex = 6;
            this.TBSelection_Rectangle_Horizontal_Down_Line.Text = "Rectangle_Horizon_Down_Line";

            // The wrapper scales the background image for high DPI, and layout None draws it
            // unstretched from the box's top-left corner.
            this.PictureBox_TBSelectionbits.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.epos_img_TraversingBlockSelection);
            this.PictureBox_TBSelectionbits.BackgroundImageLayout = ImageLayout.None;
            this.PictureBox_TBSelectionbits.InitialImage = null;
            this.PictureBox_TBSelectionbits.Location = new System.Drawing.Point(382, 190);
            this.PictureBox_TBSelectionbits.Name = "pictureBoxTBSelectionbits";
            // The picture box was added last in AddControls and so was lowest in the stacking
            // order; this call raises it to the top.
            this.PictureBox_TBSelectionbits.BringToFront();
            this.PictureBox_TBSelectionbits.Size = new System.Drawing.Size(38, 38);
            this.PictureBox_TBSelectionbits.TabIndex = 0;
            this.PictureBox_TBSelectionbits.TabStop = false;

            // Each LED sits at x 315 with the same y as its label (130, 178, 226, 274), inside the
            // span of the bit line that starts at x 275.
            this.LED_r2091_Bit0.Location = new System.Drawing.Point(315, 130);
            this.LED_r2091_Bit0.Name = "LED_TBSelectionBit1";
            this.LED_r2091_Bit0.Size = new System.Drawing.Size(14, 14);

            this.LED_r2091_Bit1.Location = new System.Drawing.Point(315, 178);
            this.LED_r2091_Bit1.Name = "LED_TBSelectionBit1";
            this.LED_r2091_Bit1.Size = new System.Drawing.Size(14, 14);

            this.LED_r2091_Bit2.Location = new System.Drawing.Point(315, 226);
            this.LED_r2091_Bit2.Name = "LED_TBSelectionBit2";
            this.LED_r2091_Bit2.Size = new System.Drawing.Size(14, 14);

            this.LED_r2091_Bit3.Location = new System.Drawing.Point(315, 274);
            this.LED_r2091_Bit3.Name = "LED_TBSelectionBit3";
            this.LED_r2091_Bit3.Size = new System.Drawing.Size(14, 14);

            this.Label_TBSelectionTraversingBlockNumberField.LabelLines = ((LabelLine)(2));
            this.Label_TBSelectionTraversingBlockNumberField.Location = new System.Drawing.Point(448, 148);
            this.Label_TBSelectionTraversingBlockNumberField.Name = "LabelTraversingBlockNumber";
            this.Label_TBSelectionTraversingBlockNumberField.SchemaType = (SchemaType)(0);
            this.Label_TBSelectionTraversingBlockNumberField.Size = new System.Drawing.Size(270, 18);
            this.Label_TBSelectionTraversingBlockNumberField.Style = ((LabelStyle)(0));
            this.Label_TBSelectionTraversingBlockNumberField.Text = "Traversing block number";
            this.Label_TBSelectionTraversingBlockNumberField.TextAlign = ContentAlignment.MiddleLeft;

            // The number field is disabled and given the theme's read-only grid color, so it only
            // displays the value. Text and Value start at 0 until OnLoad writes the stored value.
            this.EditField_TraversingBlockNumber.Location = new System.Drawing.Point(450, 178);
            this.EditField_TraversingBlockNumber.Name = "EditField_TraversingBlockNumber";
            this.EditField_TraversingBlockNumber.ShouldValidateValue = true;
            this.EditField_TraversingBlockNumber.Size = new System.Drawing.Size(153, 18);
            this.EditField_TraversingBlockNumber.Text = "0";
            this.EditField_TraversingBlockNumber.TextAlign = HorizontalAlignment.Right;
            this.EditField_TraversingBlockNumber.Enabled = false;
            this.EditField_TraversingBlockNumber.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridReadonly;
            this.EditField_TraversingBlockNumber.Value = 0;

            // Starts at x 425, the right side of the frame, at y 210, level with the middle of the
            // picture box (190 plus half of 38 is 209).
            this.TB_Number_Line.EndLineCap = ((LineCap)(0));
            this.TB_Number_Line.EndPoint = new System.Drawing.Point(200, 5);
            this.TB_Number_Line.LineStyle = ((LineStyle)(1));
            this.TB_Number_Line.Location = new System.Drawing.Point(425, 210);
            this.TB_Number_Line.Name = "TB_Number_Line";
            this.TB_Number_Line.Size = new System.Drawing.Size(400, 10);
            this.TB_Number_Line.StartLineCap = ((LineCap)(0));
            this.TB_Number_Line.StartPoint = new System.Drawing.Point(5, 5);
            this.TB_Number_Line.TabIndex = 6;
            this.TB_Number_Line.Text = "Line";

            // The joiner is placed at x 515, y 150, in the region between the number label at y
            // 148 and the line at y 210.
            this.TB_Number_Joiner_Line.EndLineCap = ((LineCap)(0));
            this.TB_Number_Joiner_Line.EndPoint = new System.Drawing.Point(5, 50);
            this.TB_Number_Joiner_Line.LineStyle = ((LineStyle)(0));
            this.TB_Number_Joiner_Line.Location = new System.Drawing.Point(515, 150);
            this.TB_Number_Joiner_Line.Name = "TB_Number_Joiner_Line";
            this.TB_Number_Joiner_Line.Size = new System.Drawing.Size(171, 10);
            this.TB_Number_Joiner_Line.StartLineCap = ((LineCap)(2));
            this.TB_Number_Joiner_Line.StartPoint = new System.Drawing.Point(5, 65);
        }

        /// <summary>
        /// Reject Button Click - To Close Traversing Blocks Dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RejectButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Based on login, LED will be either be active/disable
        /// depending upon their bic value.
        /// </summary>
        /// <param name="isOnline"></param>
        /// <param name="r2091CurrentBinaryToDecimalValue"></param>
        /// <param name="r2091Symbol"></param>
        public void HandlingTBSelectionLEDs(bool isOnline, int r2091CurrentBinaryToDecimalValue, SymbolProvider.Symbol r2091Symbol)
        {
            // Stored first, so that the tooltips attached below, whose link handler reads this
            // field, open help for this call's symbol.
            this.m_2091Symbol = r2091Symbol;
            // All four LEDs are enabled whether or not isOnline is true; only their State depends
            // on it.
            LED_r2091_Bit0.Enabled = LED_r2091_Bit1.Enabled = LED_r2091_Bit2.Enabled = LED_r2091_Bit3.Enabled = true;
            // The number field takes this value only in OnLoad, so its text reflects the value
            // stored by the time the form loaded.
            this.m_EditFieldR2091CurrentValue = r2091CurrentBinaryToDecimalValue;

            // LEDs were added after the bit lines, which stacks them underneath. BringToFront
            // raises each above the line that crosses it: the bit 0 line covers y 133 to 143 from
            // x 275, and its LED covers y 130 to 144 at x 315 to 329.
            LED_r2091_Bit0.BringToFront();
            LED_r2091_Bit1.BringToFront();
            LED_r2091_Bit2.BringToFront();
            LED_r2091_Bit3.BringToFront();
            // When offline, the LED states are not touched, so they keep whatever State they
            // already had.
            if (isOnline)
            {
                // When online mode state is Selected or Not based
                //on the individual bit calculation
                //from EditField value, will be shown as either Ture/False.
                ConvertDecimalToBinaryAndUpdateLeds(r2091CurrentBinaryToDecimalValue);
            }

            // Each call builds a new tooltip for each label from the given symbol and subscribes
            // the shared link handler to it.
            GetToolTipInfo_For2091(r2091Symbol, Label_TBSelectionBit_0);
            GetToolTipInfo_For2091(r2091Symbol, Label_TBSelectionBit_1);
            GetToolTipInfo_For2091(r2091Symbol, Label_TBSelectionBit_2);
            GetToolTipInfo_For2091(r2091Symbol, Label_TBSelectionBit_3);
        }

        #region Private Methods
        /// <summary>
        /// Convert Decimal to Binary and 
        /// Update the LEDs accordingly
        /// </summary>
        /// <param name="r2091CurrentBinaryToDecimalValue"></param>
        private void ConvertDecimalToBinaryAndUpdateLeds(int r2091CurrentBinaryToDecimalValue)
        {
            // Fills a four-element array from the right with the remainders of repeated division
            // by 2, so index 3 holds bit 0 and index 0 holds bit 3. For 6, index 3 gets 0, index 2
            // gets 1 and index 1 gets 1; the value then reaches 0, leaving index 0 at 0.
            int[] binaryArray = new int[4];
            // The loop stops after four digits or when the value reaches 0, so only the low four
            // bits count. For 18, indexes 3 down to 0 get 0, 1, 0, 0, lighting just bit 1, as 18
            // AND 15 is 2. Zero or negative values leave every element 0 and turn all LEDs off.
            for (int i = 3; r2091CurrentBinaryToDecimalValue > 0 && i >= 0; r2091CurrentBinaryToDecimalValue /= 2, i--)
            {
                binaryArray[i] = r2091CurrentBinaryToDecimalValue % 2;
            }
            // The array is read back in reverse, so each LED_r2091_BitN shows bit N; for 6, Bit1
            // and Bit2 are on and Bit0 and Bit3 are off.
            LED_r2091_Bit0.State = binaryArray[3] == 1 ? true : false;
            LED_r2091_Bit1.State = binaryArray[2] == 1 ? true : false;
            LED_r2091_Bit2.State = binaryArray[1] == 1 ? true : false;
            LED_r2091_Bit3.State = binaryArray[0] == 1 ? true : false;
        }

        /// <summary>
        /// private helper method for tooltip.
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="control"></param>
        private void GetToolTipInfo_For2091(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol symbol,
            Control control)
        {
            // The tooltip lookup receives -1 as its parameter number, together with the symbol's
            // description and its array index cast to int.
            int parameterNumber = -1;
            int arrayIndex = (int)symbol.ArrayIndex;

            ToolTipInfo toolTip = Helper.TooltipResolver.GetToolTipForSymbolDescription(
                symbol.SymbolDescription, parameterNumber, arrayIndex);
            // Connects the tooltip to the given control, which in this class is always one of the
            // four bit labels.
            toolTip.AutoConnect(control);
            // Every tooltip shares one link handler, which ignores its sender and arguments and
            // opens help from m_2091Symbol.
            toolTip.LinkClicked += new EventHandler<LinkClickedEventArgs>(toolTip_m_P2572Symbol_LinkClicked);

        }

        /// <summary>
        /// Helper for Tooltip link click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void toolTip_m_P2572Symbol_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The help file is looked up by the stored symbol's DOType with the fixed kind
            // "parameter", then opened at the symbol's parameter number in the working context.
            string helpFileName = Helper.TooltipResolver.getHelpFileName(this.m_2091Symbol.DOType, "parameter");
            Helper.Utilities.ShowHelp(helpFileName, (int)this.m_2091Symbol.ParameterNumber, this.m_WorkingContext);
        }

        /// <summary>
        /// Runs when the form loads, after construction and after any HandlingTBSelectionLEDs call
        /// made before the form is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event before the texts below are refreshed.
            base.OnLoad(e);
            // The close caption and label texts are set again from the localized resources, using
            // the same resource keys as Initialize and InitDialogWindow.
            this.RejectButton.Text = (new MultiLanguageString(V90PNResources.Text_Close)).ToString();
            this.Label_TBSelectionBit_0.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_0)).ToString();
            this.Label_TBSelectionBit_1.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_1)).ToString();
            this.Label_TBSelectionBit_2.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_2)).ToString();
            this.Label_TBSelectionBit_3.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionBit_3)).ToString();
            this.Label_TBSelectionTraversingBlockNumberField.Text = (new MultiLanguageString(V90PNResources.Text_Label_TBSelectionTraversingBlockNumberField)).ToString();
            // Shows the stored value as decimal text; if HandlingTBSelectionLEDs was not called
            // first, the field shows 0, the field's default.
            this.EditField_TraversingBlockNumber.Text = Convert.ToString(this.m_EditFieldR2091CurrentValue);
        }
        #endregion
    }
}
