/*
 * Draws a panel for entering a Hall sensor pattern: three rows of six toggle buttons for A+/H1,
 * B+/H2 and Z+/H3, one column per 60° sector, above a row of read-only text boxes, with three
 * phase-shifted sine curves and dashed sector guides drawn below for reference. The constructor
 * only allocates controls, and Init must run next to place them, wire the click handlers and add
 * everything to Controls. A click goes through selectButtons, which marks the clicked column and
 * the next two (wrapping) for that sensor. It then updates that sensor's bit in each entry of
 * hallValueList, refreshes the text boxes and calls the owner's calculateHallValue.
 * activateButtonsFromValue goes the other way, repainting the buttons from whatever hallValueList
 * already holds.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;

using Siemens.Welrator.Evvaza;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;

using Siemens.Automation.OnlineAccess.OnlineInterface;


using Button = Siemens.Automation.UI.Controls.Button;
using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;


#endregion


namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    using Resources = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources;
    /// <summary>
    /// Draws a graph of the sensor curves:
    ///    Sensor A/H1  ___-------
    ///    Sensor B/H2  ---_______-
    ///    Sensor Z/H3  _______----
    /// </summary>
    class EncoderHallLayout : GroupBox
    {
        /// <summary>
        /// Owner whose calculateHallValue is called after every button-driven change of
        /// hallValueList; set once in the constructor.
        /// </summary>
        private Control_Encoder_Handling m_control_Encoder_Handling = null;


        /// <summary>
        /// Layout constants in pixels, relative to the group box. Static fields initialize in text
        /// order, so each may only use constants declared above it; horizontalLineEndX works out to
        /// 0 + 6 * 70 + 70 = 490.
        /// </summary>
        private static int horizontalLineStartX = 0;
        private static int horizontalLineEndX = horizontalLineStartX + 6 * 70 + 70;

        /// <summary>
        /// First grid row line at y 60, with rows 50 px apart; the sensor button rows sit in the
        /// bands these lines frame.
        /// </summary>
        private static int horizontalLineStartY = 60;
        private static int horizontalSpacing = 50;

        /// <summary>
        /// Five column separators start at x 130 and step by verticalSpacing, reaching 410; they
        /// run from y 10 down to 10 + 4 * 50 + 10 = 220.
        /// </summary>
        private static int VerticalLineStartX = horizontalLineStartX + 130;
        private static int VerticalLineStartY = 10;
        private static int VerticalLineEndY = VerticalLineStartY + 4 * horizontalSpacing + 10;

        /// <summary>
        /// Width of one 60° sector column, used as the X step for separators, column labels,
        /// buttons, text boxes, dashed guides and the curve span.
        /// </summary>
        private static int verticalSpacing = 70;

        /// <summary>
        /// Row names start at x 0 + 40 / 2 = 20, and the first one at y 60 + 50 / 2 = 85, halfway
        /// into the first band.
        /// </summary>
        private static int rowLabelWidth = 40;
        private static int rowLabelX = horizontalLineStartX + rowLabelWidth / 2;
        private static int rowLabelYStart = horizontalLineStartY + horizontalSpacing / 2;

        /// <summary>
        /// First column heading at x 130 - 70 + 10 = 70, so each heading sits in the column left of
        /// its separator, at y 10 + 20 = 30.
        /// </summary>
        private static int columnLabelWidth = 60;
        private static int columnLabelXStart = VerticalLineStartX - verticalSpacing + 10;
        private static int columnLabelY = VerticalLineStartY + 20;

        /// <summary>
        /// Button column i is at x 85 + 70 * i and sensor row r at y 75 + 50 * r; the text boxes
        /// use the next row at y 225.
        /// </summary>
        private static int buttonStartX = horizontalLineStartX + 85;
        private static int buttonStartY = 75;

        /// <summary>
        /// One list per sensor row, each holding six buttons after Init; the list index is the
        /// sector column 0..5, matching the index into hallValueList.
        /// </summary>
        private List<Button> A_H1_button_list = null;
        private List<Button> B_H2_button_list = null;
        private List<Button> Z_H3_button_list = null;

        /// <summary>
        /// One read-only text box per sector column, showing the matching hallValueList entry as
        /// decimal text.
        /// </summary>
        private List<TextBox> hallValueEditList = null;

        /// <summary>
        /// Per-sector bit mask: bit 0 for A/H1, bit 1 for B/H2 and bit 2 for Z/H3, so each entry
        /// lies in 0..7. It starts as six zeros, and it is public, so activateButtonsFromValue
        /// repaints from whatever values it holds.
        /// </summary>
        public List<int> hallValueList = new List<int>(new int[6]);


        // Horizontal lines
        public Control HorizontalLine1;
        public Control HorizontalLine2;
        public Control HorizontalLine3;
        public Control HorizontalLine4;
        public Control HorizontalLine5;
        public Control HorizontalLine6;


        // Vertical lines
        public Control VerticalLine1;
        public Control VerticalLine2;
        public Control VerticalLine3;
        public Control VerticalLine4;
        public Control VerticalLine5;

        public List<Control> dashedLine1;
        public List<Control> dashedLine2;
        public List<Control> dashedLine3;
        public List<Control> dashedLine4;
        public List<Control> dashedLine5;

        /// <summary>
        /// Point controls of the three reference curves, filled by drawSinusCurve in Init.
        /// </summary>
        List<Control> sinusCurve1;
        List<Control> sinusCurve2;
        List<Control> sinusCurve3;

        // Labels       
        public Label label_A_H1;
        public Label label_B_H2;
        public Label label_Z_H3;

        /// <summary>
        /// Six sector headings and three curve row names; created in the constructor and given text
        /// and position only in Init.
        /// </summary>
        public Label label_0_60;
        public Label label_60_120;
        public Label label_120_180;
        public Label label_180_240;
        public Label label_240_300;
        public Label label_300_360;

        public Label label_U_V;
        public Label label_V_W;
        public Label label_W_U;

        /// <summary>
        /// Only allocates empty lists and unpositioned controls. Until Init has run, the button
        /// lists are empty, so enableHallInput does nothing and activateButtonsFromValue would
        /// index past the end of an empty list.
        /// </summary>
        public EncoderHallLayout(Control_Encoder_Handling control_Encoder_Handling)
        {
            m_control_Encoder_Handling = control_Encoder_Handling;

            A_H1_button_list = new List<Button>();
            B_H2_button_list = new List<Button>();
            Z_H3_button_list = new List<Button>();
            hallValueEditList = new List<TextBox>();

            // Horizontal lines
            HorizontalLine1 = new Control();
            HorizontalLine2 = new Control();
            HorizontalLine3 = new Control();
            HorizontalLine4 = new Control();
            HorizontalLine5 = new Control();
            HorizontalLine6 = new Control();


            // Vertical lines
            VerticalLine1 = new Control();
            VerticalLine2 = new Control();
            VerticalLine3 = new Control();
            VerticalLine4 = new Control();
            VerticalLine5 = new Control();

            dashedLine1 = new List<Control>();
            dashedLine2 = new List<Control>();
            dashedLine3 = new List<Control>();
            dashedLine4 = new List<Control>();
            dashedLine5 = new List<Control>();

            // Labels       
            label_A_H1 = new Label();
            label_B_H2 = new Label();
            label_Z_H3 = new Label();

            label_0_60 = new Label();
            label_60_120 = new Label();
            label_120_180 = new Label();
            label_180_240 = new Label();
            label_240_300 = new Label();
            label_300_360 = new Label();

            label_U_V = new Label();
            label_V_W = new Label();
            label_W_U = new Label();


        }

        // This method starts the initialization of the User Control.
        public void Init(int a_nXpos, int a_nYpos)
        {
            // Fixed size 500 x 464 holds the grid: the horizontal lines end at x 490 and the
            // dashed guides reach about y 460.
            Location = new Point(a_nXpos, a_nYpos);
            Size = new Size(500, 464);


            // create the horizontale lines
            Control baseHorizontalLine1Left = UserControlBase.CreatePoint(horizontalLineStartX, horizontalLineStartY);
            Control baseHorizontalLine1Right = UserControlBase.CreatePoint(horizontalLineEndX, horizontalLineStartY);

            Control baseHorizontalLine2Left = UserControlBase.CreatePoint(horizontalLineStartX, baseHorizontalLine1Left.Top + horizontalSpacing);
            Control baseHorizontalLine2Right = UserControlBase.CreatePoint(horizontalLineEndX, baseHorizontalLine1Left.Top + horizontalSpacing);

            Control baseHorizontalLine3Left = UserControlBase.CreatePoint(horizontalLineStartX, baseHorizontalLine2Left.Top + horizontalSpacing);
            Control baseHorizontalLine3Right = UserControlBase.CreatePoint(horizontalLineEndX, baseHorizontalLine2Left.Top + horizontalSpacing);

            Control baseHorizontalLine4Left = UserControlBase.CreatePoint(horizontalLineStartX + horizontalSpacing, baseHorizontalLine3Left.Top + 3 * horizontalSpacing);
            Control baseHorizontalLine4Right = UserControlBase.CreatePoint(horizontalLineEndX, baseHorizontalLine3Left.Top + 3 * horizontalSpacing);

            Control baseHorizontalLine5Left = UserControlBase.CreatePoint(horizontalLineStartX + horizontalSpacing, baseHorizontalLine4Left.Top + horizontalSpacing);
            Control baseHorizontalLine5Right = UserControlBase.CreatePoint(horizontalLineEndX, baseHorizontalLine4Left.Top + horizontalSpacing);

            Control baseHorizontalLine6Left = UserControlBase.CreatePoint(horizontalLineStartX + horizontalSpacing, baseHorizontalLine5Left.Top + horizontalSpacing);
            Control baseHorizontalLine6Right = UserControlBase.CreatePoint(horizontalLineEndX, baseHorizontalLine5Left.Top + horizontalSpacing);


            // Only these line controls are added to Controls later; the endpoint controls serve as
            // coordinates.
            Control horizontalLine1 = UserControlBase.CreateLine_h(baseHorizontalLine1Left, baseHorizontalLine1Right);
            Control horizontalLine2 = UserControlBase.CreateLine_h(baseHorizontalLine2Left, baseHorizontalLine2Right);
            Control horizontalLine3 = UserControlBase.CreateLine_h(baseHorizontalLine3Left, baseHorizontalLine3Right);
            Control horizontalLine4 = UserControlBase.CreateLine_h(baseHorizontalLine4Left, baseHorizontalLine4Right);
            Control horizontalLine5 = UserControlBase.CreateLine_h(baseHorizontalLine5Left, baseHorizontalLine5Right);
            Control horizontalLine6 = UserControlBase.CreateLine_h(baseHorizontalLine6Left, baseHorizontalLine6Right);


            // create the vertical lines
            Control baseVerticalLine1Left = UserControlBase.CreatePoint(VerticalLineStartX, VerticalLineStartY);
            Control baseVerticalLine1Right = UserControlBase.CreatePoint(VerticalLineStartX, VerticalLineEndY);

            Control baseVerticalLine2Left = UserControlBase.CreatePoint(baseVerticalLine1Left.Left + verticalSpacing, VerticalLineStartY);
            Control baseVerticalLine2Right = UserControlBase.CreatePoint(baseVerticalLine1Left.Left + verticalSpacing, VerticalLineEndY);

            Control baseVerticalLine3Left = UserControlBase.CreatePoint(baseVerticalLine2Left.Left + verticalSpacing, VerticalLineStartY);
            Control baseVerticalLine3Right = UserControlBase.CreatePoint(baseVerticalLine2Left.Left + verticalSpacing, VerticalLineEndY);

            Control baseVerticalLine4Left = UserControlBase.CreatePoint(baseVerticalLine3Left.Left + verticalSpacing, VerticalLineStartY);
            Control baseVerticalLine4Right = UserControlBase.CreatePoint(baseVerticalLine3Left.Left + verticalSpacing, VerticalLineEndY);

            Control baseVerticalLine5Left = UserControlBase.CreatePoint(baseVerticalLine4Left.Left + verticalSpacing, VerticalLineStartY);
            Control baseVerticalLine5Right = UserControlBase.CreatePoint(baseVerticalLine4Left.Left + verticalSpacing, VerticalLineEndY);


            Control verticalLine1 = UserControlBase.CreateLine_v(baseVerticalLine1Left, baseVerticalLine1Right);
            Control verticalLine2 = UserControlBase.CreateLine_v(baseVerticalLine2Left, baseVerticalLine2Right);
            Control verticalLine3 = UserControlBase.CreateLine_v(baseVerticalLine3Left, baseVerticalLine3Right);
            Control verticalLine4 = UserControlBase.CreateLine_v(baseVerticalLine4Left, baseVerticalLine4Right);
            Control verticalLine5 = UserControlBase.CreateLine_v(baseVerticalLine5Left, baseVerticalLine5Right);


            // Create the dashed lines
            Control dashedLineBase1Left = UserControlBase.CreatePoint(VerticalLineStartX, VerticalLineEndY + horizontalSpacing);
            Control dashedLineBase1Right = UserControlBase.CreatePoint(VerticalLineStartX, baseHorizontalLine6Left.Top + horizontalSpacing);

            List<Control> dashedLineA = UserControlBase.CreateDashedLine_v(dashedLineBase1Left, dashedLineBase1Right);


            Control dashedLineBase2Left = UserControlBase.CreatePoint(dashedLineBase1Left.Left + verticalSpacing, VerticalLineEndY + horizontalSpacing);
            Control dashedLineBase2Right = UserControlBase.CreatePoint(dashedLineBase1Left.Left + verticalSpacing, baseHorizontalLine6Left.Top + horizontalSpacing);

            List<Control> dashedLineB = UserControlBase.CreateDashedLine_v(dashedLineBase2Left, dashedLineBase2Right);


            Control dashedLineBase3Left = UserControlBase.CreatePoint(dashedLineBase2Left.Left + verticalSpacing, VerticalLineEndY + horizontalSpacing);
            Control dashedLineBase3Right = UserControlBase.CreatePoint(dashedLineBase2Left.Left + verticalSpacing, baseHorizontalLine6Left.Top + horizontalSpacing);

            List<Control> dashedLineC = UserControlBase.CreateDashedLine_v(dashedLineBase3Left, dashedLineBase3Right);


            Control dashedLineBase4Left = UserControlBase.CreatePoint(dashedLineBase3Left.Left + verticalSpacing, VerticalLineEndY + horizontalSpacing);
            Control dashedLineBase4Right = UserControlBase.CreatePoint(dashedLineBase3Left.Left + verticalSpacing, baseHorizontalLine6Left.Top + horizontalSpacing);

            List<Control> dashedLineD = UserControlBase.CreateDashedLine_v(dashedLineBase4Left, dashedLineBase4Right);


            Control dashedLineBase5Left = UserControlBase.CreatePoint(dashedLineBase4Left.Left + verticalSpacing, VerticalLineEndY + horizontalSpacing);
            Control dashedLineBase5Right = UserControlBase.CreatePoint(dashedLineBase4Left.Left + verticalSpacing, baseHorizontalLine6Left.Top + horizontalSpacing);

            List<Control> dashedLineE = UserControlBase.CreateDashedLine_v(dashedLineBase5Left, dashedLineBase5Right);


            sinusCurve1 = drawSinusCurve(verticalLine1.Right - verticalSpacing, verticalLine5.Left + verticalSpacing, baseHorizontalLine4Left.Top + 5, 20, Color.Red, 1.046150353645401);
            sinusCurve2 = drawSinusCurve(verticalLine1.Right - verticalSpacing, verticalLine5.Left + verticalSpacing, baseHorizontalLine5Left.Top + 5, 20, Color.Green, -1.046150353645401);
            sinusCurve3 = drawSinusCurve(verticalLine1.Right - verticalSpacing, verticalLine5.Left + verticalSpacing, baseHorizontalLine6Left.Top + 5, 20, Color.Blue, -Math.PI);

            // create the labels
            label_A_H1.Text = "A+/H1";
            label_B_H2.Text = "B+/H2";
            label_Z_H3.Text = "Z+/H3";

            // PadLeft(9) adds leading spaces up to nine characters: "0-60°" gets four and
            // "120-180°" one, so every heading has the same length.
            label_0_60.Text = "0-60°".PadLeft(9, ' ');
            label_60_120.Text = "60-120°".PadLeft(9, ' ');
            label_120_180.Text = "120-180°".PadLeft(9, ' ');
            label_180_240.Text = "180-240°".PadLeft(9, ' ');
            label_240_300.Text = "240-300°".PadLeft(9, ' ');
            label_300_360.Text = "300-360°".PadLeft(9, ' ');

            label_U_V.Text = "U-V";
            label_V_W.Text = "V-W";
            label_W_U.Text = "W-U";



            // Initialize the Label
            UserControlBase.InitializeLabel(label_A_H1, rowLabelX, rowLabelYStart, rowLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_B_H2, rowLabelX, label_A_H1.Top + horizontalSpacing, rowLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_Z_H3, rowLabelX, label_B_H2.Top + horizontalSpacing, rowLabelWidth, 18, true);

            // Headings start at x 70 and step by 70, giving 70, 140, 210, 280, 350 and 420.
            UserControlBase.InitializeLabel(label_0_60, columnLabelXStart, columnLabelY, columnLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_60_120, label_0_60.Left + verticalSpacing, columnLabelY, columnLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_120_180, label_60_120.Left + verticalSpacing, columnLabelY, columnLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_180_240, label_120_180.Left + verticalSpacing, columnLabelY, columnLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_240_300, label_180_240.Left + verticalSpacing, columnLabelY, columnLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_300_360, label_240_300.Left + verticalSpacing, columnLabelY, columnLabelWidth, 18, true);

            UserControlBase.InitializeLabel(label_U_V, rowLabelX, horizontalLine4.Top - 9, rowLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_V_W, rowLabelX, horizontalLine5.Top - 9, rowLabelWidth, 18, true);
            UserControlBase.InitializeLabel(label_W_U, rowLabelX, horizontalLine6.Top - 9, rowLabelWidth, 18, true);


            // Every button starts with the StepActive icon, which selectButtons also uses for
            // unset sectors, so all hallValueList entries of zero match the initial look.
            for (int i = 0; i < 6; i++)
            {
                A_H1_button_list.Add(new Button());
                UserControlBase.InitializeButton(A_H1_button_list[i], buttonStartX + i * verticalSpacing, buttonStartY, new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap());
                // Tying the Event Handler for click of button to the buttons
                A_H1_button_list[i].Click += new EventHandler(A_H1_button_click);
                // Pack x position in Tag, so we can receive it in the click handler
                A_H1_button_list[i].Tag = i;
            }
            // B+/H2 row, one band lower at y 125.
            for (int i = 0; i < 6; i++)
            {
                B_H2_button_list.Add(new Button());
                UserControlBase.InitializeButton(B_H2_button_list[i], buttonStartX + i * verticalSpacing, buttonStartY + horizontalSpacing, new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap());
                // Tying the Event Handler for click of button to the buttons
                B_H2_button_list[i].Click += new EventHandler(B_H2_button_click);
                // Pack x position in Tag, so we can receive it in the click handler
                B_H2_button_list[i].Tag = i;
            }
            // Z+/H3 row, two bands lower at y 175.
            for (int i = 0; i < 6; i++)
            {
                Z_H3_button_list.Add(new Button());
                UserControlBase.InitializeButton(Z_H3_button_list[i], buttonStartX + i * verticalSpacing, buttonStartY + 2 * horizontalSpacing, new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap());
                // Tying the Event Handler for click of button to the buttons
                Z_H3_button_list[i].Click += new EventHandler(Z_H3_button_click);
                // Pack x position in Tag, so we can receive it in the click handler
                Z_H3_button_list[i].Tag = i;
            }

            // Text boxes at y 225, below the three button rows. They are read-only, so
            // hallValueList is changed only by the buttons or by code.
            for (int i = 0; i < 6; i++)
            {
                hallValueEditList.Add(new TextBox());
                UserControlBase.InitializeTextBox(hallValueEditList[i], buttonStartX + i * verticalSpacing, buttonStartY + 3 * horizontalSpacing);
                hallValueEditList[i].ReadOnly = true;
                hallValueEditList[i].TextAlign = HorizontalAlignment.Center;
            }

            // In Windows Forms, controls earlier in the collection are drawn above later ones, so
            // the lines, guides and curves are in front of the labels, buttons and text boxes.
            Controls.Add(horizontalLine1);
            Controls.Add(horizontalLine2);
            Controls.Add(horizontalLine3);
            Controls.Add(horizontalLine4);
            Controls.Add(horizontalLine5);
            Controls.Add(horizontalLine6);

            Controls.Add(verticalLine1);
            Controls.Add(verticalLine2);
            Controls.Add(verticalLine3);
            Controls.Add(verticalLine4);
            Controls.Add(verticalLine5);

            Controls.AddRange(dashedLineA.ToArray());
            Controls.AddRange(dashedLineB.ToArray());
            Controls.AddRange(dashedLineC.ToArray());
            Controls.AddRange(dashedLineD.ToArray());
            Controls.AddRange(dashedLineE.ToArray());

            Controls.AddRange(sinusCurve1.ToArray());
            Controls.AddRange(sinusCurve2.ToArray());
            Controls.AddRange(sinusCurve3.ToArray());

            Controls.Add(label_A_H1);
            Controls.Add(label_B_H2);
            Controls.Add(label_Z_H3);

            Controls.Add(label_0_60);
            Controls.Add(label_60_120);
            Controls.Add(label_120_180);
            Controls.Add(label_180_240);
            Controls.Add(label_240_300);
            Controls.Add(label_300_360);

            Controls.Add(label_U_V);
            Controls.Add(label_V_W);
            Controls.Add(label_W_U);

            Controls.AddRange(A_H1_button_list.ToArray());
            Controls.AddRange(B_H2_button_list.ToArray());
            Controls.AddRange(Z_H3_button_list.ToArray());


            Controls.AddRange(hallValueEditList.ToArray());
        }

        /// <summary>
        /// Uses the A row's count for all three rows, which relies on Init having created six
        /// buttons in each. The text boxes stay read-only either way. Disabled buttons keep showing
        /// the selection through the IconDisabled images that selectButtons and
        /// activateButtonsFromValue set.
        /// </summary>
        internal void enableHallInput(bool enable)
        {
            for (int i = 0; i < A_H1_button_list.Count; i++)
            {
                A_H1_button_list[i].Enabled = enable;
                B_H2_button_list[i].Enabled = enable;
                Z_H3_button_list[i].Enabled = enable;
            }
        }

        /// <summary>
        /// Row 0 maps to bit 0 of hallValueList; the Tag set in Init gives the clicked column.
        /// </summary>
        private void A_H1_button_click(Object sender, EventArgs e)
        {
            selectButtons(0, (int)((Button)sender).Tag);
        }

        /// <summary>
        /// Row 1 maps to bit 1.
        /// </summary>
        private void B_H2_button_click(Object sender, EventArgs e)
        {
            selectButtons(1, (int)((Button)sender).Tag);
        }

        /// <summary>
        /// Row 2 maps to bit 2.
        /// </summary>
        private void Z_H3_button_click(Object sender, EventArgs e)
        {
            selectButtons(2, (int)((Button)sender).Tag);
        }

        /// <summary>
        /// Marks one sensor as high for three consecutive 60° sectors starting at the clicked
        /// column, rewriting the whole row. Example: A at column 0, B at column 2 and Z at column 4
        /// give hallValueList 5, 1, 3, 2, 6, 4.
        /// </summary>
        private void selectButtons(int sensorListIndex, int indexFirstButton)
        {
            // Placeholder, replaced by the switch with the row that matches sensorListIndex.
            List<Button> buttonList = new List<Button>();

            switch (sensorListIndex)
            {
                case 0:
                    buttonList = A_H1_button_list;
                    break;
                case 1:
                    buttonList = B_H2_button_list;
                    break;
                case 2:
                    buttonList = Z_H3_button_list;
                    break;
                default:
                    break;
            }

            // The three affected columns wrap past the last one: a click on column 4 gives 4, 5, 6
            // and then 4, 5, 0. The start is at most 5, so one subtraction of the count is enough.
            var indexAffected = new List<int>();

            indexAffected.Add(indexFirstButton);
            indexAffected.Add(indexAffected[0] + 1);
            indexAffected.Add(indexAffected[0] + 2);

            if (indexAffected[1] >= buttonList.Count)
            {
                indexAffected[1] -= buttonList.Count;
            }
            if (indexAffected[2] >= buttonList.Count)
            {
                indexAffected[2] -= buttonList.Count;
            }


            // Every column of the row is revisited. Columns outside the new three lose this
            // sensor's bit and icon, while the other sensors' bits in each entry are left alone by
            // the OR and AND masks.
            for (int i = 0; i < A_H1_button_list.Count; i++)
            {
                if (indexAffected.Contains(i))
                {
                    buttonList[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    buttonList[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    buttonList[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();

                    // Example: sensorListIndex 2 ORs in 4, so an entry of 1 becomes 5.
                    hallValueList[i] |= (1 << sensorListIndex);
                }
                else
                {
                    buttonList[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    buttonList[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    buttonList[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();

                    // Clears only this sensor's bit; an entry of 5 with sensorListIndex 0 becomes
                    // 4.
                    hallValueList[i] &= ~(1 << sensorListIndex);
                }
            }
            // The text boxes are refreshed first, and the owner's calculateHallValue then runs
            // after every click, once hallValueList holds the new row.
            setHallValueTextBoxes();

            m_control_Encoder_Handling.calculateHallValue();
        }

        /// <summary>
        /// Repaints all 18 buttons from the bits already in hallValueList and refreshes the text
        /// boxes. It does not call calculateHallValue and does not check that each row forms three
        /// consecutive columns. hallValueList may hold no more entries than the six button columns.
        /// Example: 6 in column 4 shows B and Z selected and A unselected.
        /// </summary>
        public void activateButtonsFromValue()
        {
            // Batches the icon changes; ResumeLayout(false) resumes without forcing an immediate
            // layout pass.
            SuspendLayout();
            for (int i = 0; i < hallValueList.Count; i++)
            {
                // Sensor A/H1
                if ((hallValueList[i] & 1) == 1)
                {
                    A_H1_button_list[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    A_H1_button_list[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    A_H1_button_list[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                }
                else
                {
                    A_H1_button_list[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    A_H1_button_list[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    A_H1_button_list[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                }

                // Sensor B/H2
                if ((hallValueList[i] & 2) == 2)
                {
                    B_H2_button_list[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    B_H2_button_list[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    B_H2_button_list[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                }
                else
                {
                    B_H2_button_list[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    B_H2_button_list[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    B_H2_button_list[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                }

                // Sensor Z/H3
                if ((hallValueList[i] & 4) == 4)
                {
                    Z_H3_button_list[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    Z_H3_button_list[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                    Z_H3_button_list[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepSelected, 16, 16).ToBitmap();
                }
                else
                {
                    Z_H3_button_list[i].IconNormal = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    Z_H3_button_list[i].IconOver = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                    Z_H3_button_list[i].IconDisabled = new Icon(Resources.ICO_PE_Wizard_StepActive, 16, 16).ToBitmap();
                }
            }
            setHallValueTextBoxes();
            ResumeLayout(false);
        }

        /// <summary>
        /// Writes each hallValueList entry as decimal text into the text box of the same column,
        /// which needs one text box per entry; Init provides six.
        /// </summary>
        public void setHallValueTextBoxes()
        {
            for (int i = 0; i < hallValueList.Count; i++)
            {
                hallValueEditList[i].Text = hallValueList[i].ToString();
            }
        }

        /// <summary>
        /// Plots one period of a sine as a list of point controls of the given color and size 3,
        /// one every 2 px. Example with a width of 420: the step is 4π / 420 ≈ 0.0299 rad, giving
        /// about 211 points. A positive phaseShift moves the curve left by phaseShift / (2π) of the
        /// width.
        /// </summary>
        private List<Control> drawSinusCurve(int xStart, int xEnd, int yStart, int height, Color color, double phaseShift = 0)
        {
            List<Control> points = new List<Control>();
            // Equal xStart and xEnd make the step infinite, so the loop places only the point at
            // angle 0.
            double spacing = 2 * Math.PI * 2 / (xEnd - xStart);                    // Calculate the angle increment so that a point is placed every second pixel

            for (double angle = 0; angle <= 2 * Math.PI; angle += spacing)  // Iterate over 360 degrees to plot the entire sine curve
            {
                // Maps angles 0..2π linearly onto 0..width, truncated to whole pixels; each step
                // adds 2 to xPos.
                int xPos = (int)(angle * (xEnd - xStart) / (2 * Math.PI));                                      // Scale the angle to fit the X-axis range

                // Screen Y grows downward, so subtracting sin * height puts positive values above
                // yStart, within ±height of it.
                points.Add(UserControlBase.CreatePoint(xStart + xPos, (int)(yStart - Math.Sin((angle + phaseShift)) * height), color, 3));       // Create the Control with the Position

            }

            return points;
        }
    }

}
