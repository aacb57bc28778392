using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Diagnostics {
    partial class DiagnosticsCtl {

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticsCtl));
            this.panelOperatingMode = new Siemens.Automation.UI.Controls.Panel();
            this.OperatingModeCaption = new Siemens.Automation.UI.Controls.Label();
            this.panelEnables = new Siemens.Automation.UI.Controls.Panel();
            this.EnablesCaption = new Siemens.Automation.UI.Controls.Label();
            this.EditField2669_0 = new Siemens.Automation.UI.Controls.LED();
            this.Label2669_0 = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxJog = new Siemens.Automation.UI.Controls.PictureBox();
            this.EditField2669_1 = new Siemens.Automation.UI.Controls.LED();
            this.Label2669_1 = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxReferencing = new Siemens.Automation.UI.Controls.PictureBox();
            this.EditField2669_2 = new Siemens.Automation.UI.Controls.LED();
            this.Label2669_2 = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxTraversingBlock = new Siemens.Automation.UI.Controls.PictureBox();
            this.EditField2669_3 = new Siemens.Automation.UI.Controls.LED();
            this.Label2669_3 = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxDirectSetpoint = new Siemens.Automation.UI.Controls.PictureBox();
            this.EditField2669 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditFieldr2 = new Siemens.Automation.UI.Controls.LED();
            this.Labelr2 = new Siemens.Automation.UI.Controls.Label();
            this.EditField0899_2 = new Siemens.Automation.UI.Controls.LED();
            this.Label0899_2 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2684_11 = new Siemens.Automation.UI.Controls.LED();
            this.Label2684_11 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2641 = new Siemens.Automation.UI.Controls.LED();
            this.Label2641 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2640 = new Siemens.Automation.UI.Controls.LED();
            this.Label2640 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2646 = new Siemens.Automation.UI.Controls.LED();
            this.Label2646 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2050_4 = new Siemens.Automation.UI.Controls.TextBox();
            this.panelStatus = new Siemens.Automation.UI.Controls.Panel();
            this.StatusCaption = new Siemens.Automation.UI.Controls.Label();
            this.EditField2683_2 = new Siemens.Automation.UI.Controls.LED();
            this.Label2683_2 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2684_15 = new Siemens.Automation.UI.Controls.LED();
            this.Label2684_15 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2684_1 = new Siemens.Automation.UI.Controls.LED();
            this.Label2684_1 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2683_1 = new Siemens.Automation.UI.Controls.LED();
            this.Label2683_1 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2684_6 = new Siemens.Automation.UI.Controls.LED();
            this.Label2684_6 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2669_Setup = new Siemens.Automation.UI.Controls.LED();
            this.Label2669_Setup = new Siemens.Automation.UI.Controls.Label();
            this.EditField2669_Positioning = new Siemens.Automation.UI.Controls.LED();
            this.Label2669_Positioning = new Siemens.Automation.UI.Controls.Label();
            this.EditField0054_10 = new Siemens.Automation.UI.Controls.LED();
            this.Label0054_10 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2683_0 = new Siemens.Automation.UI.Controls.LED();
            this.Label2683_0 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2683_7 = new Siemens.Automation.UI.Controls.LED();
            this.Label2683_7 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2683_6 = new Siemens.Automation.UI.Controls.LED();
            this.Label2683_6 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2684_14 = new Siemens.Automation.UI.Controls.LED();
            this.Label2684_14 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2684_13 = new Siemens.Automation.UI.Controls.LED();
            this.Label2684_13 = new Siemens.Automation.UI.Controls.Label();
            this.LabelVelocity = new Siemens.Automation.UI.Controls.Label();
            this.LabelPosition = new Siemens.Automation.UI.Controls.Label();
            this.LabelSet = new Siemens.Automation.UI.Controls.Label();
            this.LabelAct = new Siemens.Automation.UI.Controls.Label();
            this.Label2682 = new Siemens.Automation.UI.Controls.Label();
            this.Label2565 = new Siemens.Automation.UI.Controls.Label();
            this.EditField2665 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField2666 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField2522 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField2521 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField2682 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField2565 = new Siemens.Automation.UI.Controls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2665)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2666)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2522)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2521)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2682)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2565)).BeginInit();
            this.panelOperatingMode.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelEnables.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOperatingMode
            // 
            this.panelOperatingMode.Controls.Add(this.OperatingModeCaption);
            this.panelOperatingMode.Controls.Add(this.EditField2669_0);
            this.panelOperatingMode.Controls.Add(this.Label2669_0);
            this.Controls.Add(this.PictureBoxJog);
            this.panelOperatingMode.Controls.Add(this.EditField2669_1);
            this.panelOperatingMode.Controls.Add(this.Label2669_1);
            this.Controls.Add(this.PictureBoxReferencing);
            this.panelOperatingMode.Controls.Add(this.EditField2669_2);
            this.panelOperatingMode.Controls.Add(this.Label2669_2);
            this.Controls.Add(this.PictureBoxTraversingBlock);
            this.panelOperatingMode.Controls.Add(this.EditField2669_3);
            this.panelOperatingMode.Controls.Add(this.Label2669_3);
            this.Controls.Add(this.PictureBoxDirectSetpoint);
            this.panelOperatingMode.Location = new System.Drawing.Point(0, 3);
            this.panelOperatingMode.Name = "panelOperatingMode";
            this.panelOperatingMode.Size = new System.Drawing.Size(345, 213);
            this.panelOperatingMode.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            // 
            // OperatingModeCaption
            // 
            this.OperatingModeCaption.Location = new System.Drawing.Point(12, 6);
            this.OperatingModeCaption.Font = new System.Drawing.Font("Siemens TIA Portal Basic", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(14f), FontStyle.Bold, GraphicsUnit.Pixel);
            this.OperatingModeCaption.Name = "OperatingModeCaption";
            this.OperatingModeCaption.Size = new System.Drawing.Size(192, 25);
            this.OperatingModeCaption.Text = "Operating Mode";
            // 
            // EditField2669_0
            // 
            this.EditField2669_0.Location = new System.Drawing.Point(26, 38);
            this.EditField2669_0.Enabled = false;
            this.EditField2669_0.Name = "EditField2669_0";
            this.EditField2669_0.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2669_0
            // 
            this.Label2669_0.Location = new System.Drawing.Point(48, 36);
            this.Label2669_0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2669_0.Name = "Label2669_0";
            this.Label2669_0.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2669_0.Size = new System.Drawing.Size(250, 18);
            this.Label2669_0.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2669_0.Text = this.Label2669_0.Name;
            this.Label2669_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxJog
            // 
            this.PictureBoxJog.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_Goto;
            this.PictureBoxJog.ControlToolTipSupport = null;
            this.PictureBoxJog.Location = new System.Drawing.Point(303, 36);
            this.PictureBoxJog.Name = "PictureBoxJog";
            this.PictureBoxJog.Size = new System.Drawing.Size(16, 16);
            this.PictureBoxJog.TabIndex = 36;
            this.PictureBoxJog.TabStop = false;
            this.PictureBoxJog.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxJog.AccessibleName = "PictureBoxJog";
            this.PictureBoxJog.BringToFront();
            // 
            // EditField2669_1
            // 
            this.EditField2669_1.Location = new System.Drawing.Point(26, 68);
            this.EditField2669_1.Enabled = false;
            this.EditField2669_1.Name = "EditField2669_1";
            this.EditField2669_1.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2669_1
            // 
            this.Label2669_1.Location = new System.Drawing.Point(48, 66);
            this.Label2669_1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2669_1.Name = "Label2669_1";
            this.Label2669_1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2669_1.Size = new System.Drawing.Size(250, 18);
            this.Label2669_1.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2669_1.Text = this.Label2669_1.Name; ;
            this.Label2669_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxReferencing
            // 
            this.PictureBoxReferencing.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_Goto);
            this.PictureBoxReferencing.ControlToolTipSupport = null;
            this.PictureBoxReferencing.Location = new System.Drawing.Point(303, 66);
            this.PictureBoxReferencing.Name = "PictureBoxReferencing";
            this.PictureBoxReferencing.Size = new System.Drawing.Size(16, 16);
            this.PictureBoxReferencing.TabIndex = 36;
            this.PictureBoxReferencing.TabStop = false;
            this.PictureBoxReferencing.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxReferencing.AccessibleName = "PictureBoxReferencing";
            this.PictureBoxReferencing.BringToFront();
            // 
            // EditField2669_2
            // 
            this.EditField2669_2.Enabled = false;
            this.EditField2669_2.Location = new System.Drawing.Point(26, 98);
            this.EditField2669_2.Name = "EditField2669_2";
            this.EditField2669_2.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2669_2
            // 
            this.Label2669_2.Location = new System.Drawing.Point(48, 96);
            this.Label2669_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2669_2.Name = "Label2669_2";
            this.Label2669_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2669_2.Size = new System.Drawing.Size(250, 18);
            this.Label2669_2.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2669_2.Text = this.Label2669_2.Name;
            this.Label2669_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxTraversingBlock
            // 
            this.PictureBoxTraversingBlock.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_Goto);
            this.PictureBoxTraversingBlock.ControlToolTipSupport = null;
            this.PictureBoxTraversingBlock.Location = new System.Drawing.Point(303, 96);
            this.PictureBoxTraversingBlock.Name = "PictureBoxTraversingBlock";
            this.PictureBoxTraversingBlock.Size = new System.Drawing.Size(16, 16);
            this.PictureBoxTraversingBlock.TabIndex = 36;
            this.PictureBoxTraversingBlock.TabStop = false;
            this.PictureBoxTraversingBlock.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxTraversingBlock.AccessibleName = "PictureBoxTraversingBlock";
            this.PictureBoxTraversingBlock.BringToFront();
            // 
            // EditField2669_3
            // 
            this.EditField2669_3.Enabled = false;
            this.EditField2669_3.Location = new System.Drawing.Point(26, 128);
            this.EditField2669_3.Name = "EditField2669_3";
            this.EditField2669_3.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2669_3
            // 
            this.Label2669_3.Location = new System.Drawing.Point(48, 126);
            this.Label2669_3.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2669_3.Name = "Label2669_3";
            this.Label2669_3.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2669_3.Size = new System.Drawing.Size(250, 18);
            this.Label2669_3.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2669_3.Text = this.Label2669_3.Name;
            this.Label2669_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxDirectSetpoint
            // 
            this.PictureBoxDirectSetpoint.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Properties.Resources.ICO_Goto);
            this.PictureBoxDirectSetpoint.ControlToolTipSupport = null;
            this.PictureBoxDirectSetpoint.Location = new System.Drawing.Point(303, 126);
            this.PictureBoxDirectSetpoint.Name = "PictureBoxDirectSetpoint";
            this.PictureBoxDirectSetpoint.Size = new System.Drawing.Size(16, 16);
            this.PictureBoxDirectSetpoint.TabIndex = 36;
            this.PictureBoxDirectSetpoint.TabStop = false;
            this.PictureBoxDirectSetpoint.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxDirectSetpoint.AccessibleName = "PictureBoxDirectSetpoint";
            this.PictureBoxDirectSetpoint.BringToFront();
            // 
            // EditField2669
            // 
            this.EditField2669.Location = new System.Drawing.Point(48, 156);
            this.EditField2669.Name = "EditField2669";
            this.EditField2669.ShouldValidateValue = true;
            this.EditField2669.Size = new System.Drawing.Size(160, 18);
            this.EditField2669.Text = "";
            this.EditField2669.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField2669.Visible = false;
            // 
            // panelEnables
            // 
            this.panelEnables.Controls.Add(this.EnablesCaption);
            this.panelEnables.Controls.Add(this.EditFieldr2);
            this.panelEnables.Controls.Add(this.Labelr2);
            this.panelEnables.Controls.Add(this.EditField0899_2);
            this.panelEnables.Controls.Add(this.Label0899_2);
            this.panelEnables.Controls.Add(this.EditField2684_11);
            this.panelEnables.Controls.Add(this.Label2684_11);
            this.panelEnables.Controls.Add(this.EditField2641);
            this.panelEnables.Controls.Add(this.Label2641);
            this.panelEnables.Controls.Add(this.EditField2640);
            this.panelEnables.Controls.Add(this.Label2640);
            this.panelEnables.Controls.Add(this.EditField2646);
            this.panelEnables.Controls.Add(this.Label2646);
            this.panelEnables.Controls.Add(this.EditField2050_4);
            this.panelEnables.Location = new System.Drawing.Point(355, 3);
            this.panelEnables.Name = "panelEnables";
            this.panelEnables.Size = new System.Drawing.Size(645, 213);
            this.panelEnables.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            // 
            // EnablesCaption
            // 
            this.EnablesCaption.Location = new System.Drawing.Point(12, 6);
            this.EnablesCaption.Font = new System.Drawing.Font("Siemens TIA Portal Basic", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(14f), FontStyle.Bold, GraphicsUnit.Pixel);
            this.EnablesCaption.Name = "EnablesCaption";
            this.EnablesCaption.Size = new System.Drawing.Size(192, 25);
            this.EnablesCaption.Text = "Enables";
            // 
            // EditFieldr2
            // 
            this.EditFieldr2.Location = new System.Drawing.Point(26, 38);
            this.EditFieldr2.Enabled = false;
            this.EditFieldr2.Name = "EditFieldr2";
            this.EditFieldr2.Size = new System.Drawing.Size(14, 14);
            // 
            // Labelr2
            // 
            this.Labelr2.Location = new System.Drawing.Point(48, 36);
            this.Labelr2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Labelr2.Name = "Labelr2";
            this.Labelr2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Labelr2.Size = new System.Drawing.Size(277, 18);
            this.Labelr2.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Labelr2.Text = this.Labelr2.Name; ;
            this.Labelr2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField0899_2
            // 
            this.EditField0899_2.Location = new System.Drawing.Point(26, 60);
            this.EditField0899_2.Enabled = false;
            this.EditField0899_2.Name = "EditField0899_2";
            this.EditField0899_2.Size = new System.Drawing.Size(14, 14);
            // 
            // Label0899_2
            // 
            this.Label0899_2.Location = new System.Drawing.Point(48, 58);
            this.Label0899_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_2.Name = "Label0899_2";
            this.Label0899_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label0899_2.Size = new System.Drawing.Size(277, 18);
            this.Label0899_2.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label0899_2.Text = this.Label0899_2.Name; ;
            this.Label0899_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2684_11
            // 
            this.EditField2684_11.Location = new System.Drawing.Point(26, 82);
            this.EditField2684_11.Enabled = false;
            this.EditField2684_11.Name = "EditField2684_11";
            this.EditField2684_11.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2684_11
            // 
            this.Label2684_11.Location = new System.Drawing.Point(48, 80);
            this.Label2684_11.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2684_11.Name = "Label2684_11";
            this.Label2684_11.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2684_11.Size = new System.Drawing.Size(277, 18);
            this.Label2684_11.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2684_11.Text = this.Label2684_11.Name; ;
            this.Label2684_11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2641
            // 
            this.EditField2641.Location = new System.Drawing.Point(26, 104);
            this.EditField2641.Enabled = false;
            this.EditField2641.Name = "EditField2641";
            this.EditField2641.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2641
            // 
            this.Label2641.Location = new System.Drawing.Point(48, 102);
            this.Label2641.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2641.Name = "Label2641";
            this.Label2641.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2641.Size = new System.Drawing.Size(277, 18);
            this.Label2641.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2641.Text = this.Label2641.Name; ;
            this.Label2641.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2640
            // 
            this.EditField2640.Location = new System.Drawing.Point(26, 126);
            this.EditField2640.Enabled = false;
            this.EditField2640.Name = "EditField2640";
            this.EditField2640.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2640
            // 
            this.Label2640.Location = new System.Drawing.Point(48, 124);
            this.Label2640.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2640.Name = "Label2640";
            this.Label2640.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2640.Size = new System.Drawing.Size(277, 18);
            this.Label2640.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2640.Text = this.Label2640.Name; ;
            this.Label2640.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2646
            // 
            this.EditField2646.Location = new System.Drawing.Point(26, 148);
            this.EditField2646.Enabled = false;
            this.EditField2646.Name = "EditField2646";
            this.EditField2646.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2646
            // 
            this.Label2646.Location = new System.Drawing.Point(48, 146);
            this.Label2646.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2646.Name = "Label2646";
            this.Label2646.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2646.Size = new System.Drawing.Size(277, 18);
            this.Label2646.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2646.Text = this.Label2646.Name; ;
            this.Label2646.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2050_4
            // 
            this.EditField2050_4.Location = new System.Drawing.Point(48, 168);
            this.EditField2050_4.Name = "EditField2050_4";
            this.EditField2050_4.ShouldValidateValue = false;
            this.EditField2050_4.Hexadecimal = true;
            this.EditField2050_4.Size = new System.Drawing.Size(160, 18);
            this.EditField2050_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditField2050_4.ShowUnitText = true;
            // 
            // panelStatus
            // 
            this.StatusCaption.Location = new System.Drawing.Point(12, 6);
            this.StatusCaption.Font = new System.Drawing.Font("Siemens TIA Portal Basic", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(14f), FontStyle.Bold, GraphicsUnit.Pixel);
            this.StatusCaption.Name = "StatusCaption";
            this.StatusCaption.Size = new System.Drawing.Size(192, 25);
            this.StatusCaption.TabIndex = 0;
            this.StatusCaption.Text = "Status";
            this.panelStatus.Controls.Add(this.EditField2683_2);
            this.panelStatus.Controls.Add(this.Label2683_2);
            this.panelStatus.Controls.Add(this.EditField2684_15);
            this.panelStatus.Controls.Add(this.Label2684_15);
            this.panelStatus.Controls.Add(this.EditField2684_1);
            this.panelStatus.Controls.Add(this.Label2684_1);
            this.panelStatus.Controls.Add(this.EditField2683_1);
            this.panelStatus.Controls.Add(this.Label2683_1);
            this.panelStatus.Controls.Add(this.EditField2684_6);
            this.panelStatus.Controls.Add(this.Label2684_6);
            this.panelStatus.Controls.Add(this.EditField2669_Setup);
            this.panelStatus.Controls.Add(this.Label2669_Setup);
            this.panelStatus.Controls.Add(this.EditField2669_Positioning);
            this.panelStatus.Controls.Add(this.Label2669_Positioning);
            this.panelStatus.Controls.Add(this.EditField0054_10);
            this.panelStatus.Controls.Add(this.Label0054_10);
            this.panelStatus.Controls.Add(this.EditField2683_0);
            this.panelStatus.Controls.Add(this.Label2683_0);
            this.panelStatus.Controls.Add(this.EditField2683_7);
            this.panelStatus.Controls.Add(this.Label2683_7);
            this.panelStatus.Controls.Add(this.EditField2683_6);
            this.panelStatus.Controls.Add(this.Label2683_6);
            this.panelStatus.Controls.Add(this.EditField2684_14);
            this.panelStatus.Controls.Add(this.Label2684_14);
            this.panelStatus.Controls.Add(this.EditField2684_13);
            this.panelStatus.Controls.Add(this.Label2684_13);
            this.panelStatus.Controls.Add(this.LabelVelocity);
            this.panelStatus.Controls.Add(this.LabelPosition);
            this.panelStatus.Controls.Add(this.LabelAct);
            this.panelStatus.Controls.Add(this.LabelSet);
            this.panelStatus.Controls.Add(this.EditField2666);
            this.panelStatus.Controls.Add(this.EditField2665);
            this.panelStatus.Controls.Add(this.EditField2522);
            this.panelStatus.Controls.Add(this.EditField2521);
            this.panelStatus.Controls.Add(this.Label2682);
            this.panelStatus.Controls.Add(this.Label2565);
            this.panelStatus.Controls.Add(this.EditField2682);
            this.panelStatus.Controls.Add(this.EditField2565);
            this.panelStatus.Controls.Add(this.StatusCaption);
            this.panelStatus.Location = new System.Drawing.Point(0, 226);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(1000, 350);
            this.panelStatus.TabIndex = 2;
            this.panelStatus.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            // 
            // EditField2683_2
            // 
            this.EditField2683_2.Location = new System.Drawing.Point(26, 38);
            this.EditField2683_2.Enabled = false;
            this.EditField2683_2.Name = "EditField2683_2";
            this.EditField2683_2.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2683_2
            // 
            this.Label2683_2.Location = new System.Drawing.Point(48, 36);
            this.Label2683_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2683_2.Name = "Label2683_2";
            this.Label2683_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Character;
            this.Label2683_2.Size = new System.Drawing.Size(277, 18);
            this.Label2683_2.Style = Siemens.Automation.UI.Controls.LabelStyle.Top;
            this.Label2683_2.Text = this.Label2683_2.Name;
            this.Label2683_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelVelocity
            // 
            this.LabelVelocity.Location = new System.Drawing.Point(456, 36);
            this.LabelVelocity.Name = "LabelVelocity";
            this.LabelVelocity.Size = new System.Drawing.Size(160, 18);
            this.LabelVelocity.Text = this.LabelVelocity.Name;
            this.LabelVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelPosition
            // 
            this.LabelPosition.Location = new System.Drawing.Point(624, 36);
            this.LabelPosition.Name = "LabelPosition";
            this.LabelPosition.Size = new System.Drawing.Size(160, 18);
            this.LabelPosition.Text = this.LabelPosition.Name;
            this.LabelPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2684_15
            // 
            this.EditField2684_15.Location = new System.Drawing.Point(26, 60);
            this.EditField2684_15.Enabled = false;
            this.EditField2684_15.Name = "EditField2684_15";
            this.EditField2684_15.Size = new System.Drawing.Size(14, 14);
            // 
            // Label2684_15
            // 
            this.Label2684_15.Location = new System.Drawing.Point(48, 58);
            this.Label2684_15.Name = "Label2684_15";
            this.Label2684_15.Size = new System.Drawing.Size(277, 18);
            this.Label2684_15.TabIndex = 7;
            this.Label2684_15.Text = this.Label2684_15.Name;
            this.Label2684_15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSet
            // 
            this.LabelSet.Location = new System.Drawing.Point(350, 58);
            this.LabelSet.Name = "LabelSet";
            this.LabelSet.Size = new System.Drawing.Size(100, 18);
            this.LabelSet.Text = this.LabelSet.Name;
            this.LabelSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField2666
            // 
            this.EditField2666.Location = new System.Drawing.Point(456, 58);
            this.EditField2666.Name = "EditField2666";
            this.EditField2666.ShouldValidateValue = true;
            this.EditField2666.Size = new System.Drawing.Size(160, 18);
            this.EditField2666.Text = "";
            this.EditField2666.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EditField2665
            // 
            this.EditField2665.Location = new System.Drawing.Point(624, 58);
            this.EditField2665.Name = "EditField2665";
            this.EditField2665.ShouldValidateValue = true;
            this.EditField2665.Size = new System.Drawing.Size(160, 18);
            this.EditField2665.Text = "";
            this.EditField2665.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EditField2684_1
            // 
            this.EditField2684_1.Location = new System.Drawing.Point(26, 82);
            this.EditField2684_1.Enabled = false;
            this.EditField2684_1.Name = "EditField2684_1";
            this.EditField2684_1.Size = new System.Drawing.Size(14, 14);
            this.EditField2684_1.TabIndex = 4;
            // 
            // Label2684_1
            // 
            this.Label2684_1.Location = new System.Drawing.Point(48, 80);
            this.Label2684_1.Name = "Label2684_1";
            this.Label2684_1.Size = new System.Drawing.Size(277, 18);
            this.Label2684_1.TabIndex = 7;
            this.Label2684_1.Text = this.Label2684_1.Name;
            this.Label2684_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelAct
            // 
            this.LabelAct.Location = new System.Drawing.Point(350, 80);
            this.LabelAct.Name = "LabelAct";
            this.LabelAct.Size = new System.Drawing.Size(100, 18);
            this.LabelAct.Text = this.LabelAct.Name;
            this.LabelAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField2522
            // 
            this.EditField2522.Location = new System.Drawing.Point(456, 80);
            this.EditField2522.Name = "EditField2522";
            this.EditField2522.ShouldValidateValue = true;
            this.EditField2522.Size = new System.Drawing.Size(160, 18);
            this.EditField2522.Text = "";
            this.EditField2522.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EditField2521
            // 
            this.EditField2521.Location = new System.Drawing.Point(624, 80);
            this.EditField2521.Name = "EditField2521";
            this.EditField2521.ShouldValidateValue = true;
            this.EditField2521.Size = new System.Drawing.Size(160, 18);
            this.EditField2521.Text = "";
            this.EditField2521.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EditField2683_1
            // 
            this.EditField2683_1.Location = new System.Drawing.Point(26, 104);
            this.EditField2683_1.Enabled = false;
            this.EditField2683_1.Name = "EditField2683_1";
            this.EditField2683_1.Size = new System.Drawing.Size(14, 14);
            this.EditField2683_1.TabIndex = 4;
            // 
            // Label2683_1
            // 
            this.Label2683_1.Location = new System.Drawing.Point(48, 102);
            this.Label2683_1.Name = "Label2683_1";
            this.Label2683_1.Size = new System.Drawing.Size(277, 18);
            this.Label2683_1.TabIndex = 7;
            this.Label2683_1.Text = this.Label2683_1.Name;
            this.Label2683_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2682
            // 
            this.Label2682.Location = new System.Drawing.Point(456, 102);
            this.Label2682.Name = "Label2682";
            this.Label2682.Size = new System.Drawing.Size(160, 18);
            this.Label2682.Text = this.Label2682.Name;
            this.Label2682.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField2682
            // 
            this.EditField2682.Location = new System.Drawing.Point(624, 102);
            this.EditField2682.Name = "EditField2682";
            this.EditField2682.ShouldValidateValue = true;
            this.EditField2682.Size = new System.Drawing.Size(160, 18);
            this.EditField2682.Text = "";
            this.EditField2682.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EditField2684_6
            // 
            this.EditField2684_6.Location = new System.Drawing.Point(26, 126);
            this.EditField2684_6.Enabled = false;
            this.EditField2684_6.Name = "EditField2684_6";
            this.EditField2684_6.Size = new System.Drawing.Size(14, 14);
            this.EditField2684_6.TabIndex = 4;
            // 
            // Label2684_6
            // 
            this.Label2684_6.Location = new System.Drawing.Point(48, 124);
            this.Label2684_6.Name = "Label2684_6";
            this.Label2684_6.Size = new System.Drawing.Size(277, 18);
            this.Label2684_6.TabIndex = 7;
            this.Label2684_6.Text = this.Label2684_6.Name;
            this.Label2684_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2565
            // 
            this.Label2565.Location = new System.Drawing.Point(456, 122);
            this.Label2565.Name = "Label2565";
            this.Label2565.Size = new System.Drawing.Size(160, 18);
            this.Label2565.Text = this.Label2565.Name;
            this.Label2565.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField2565
            // 
            this.EditField2565.Location = new System.Drawing.Point(624, 122);
            this.EditField2565.Name = "EditField2565";
            this.EditField2565.ShouldValidateValue = true;
            this.EditField2565.Size = new System.Drawing.Size(160, 18);
            this.EditField2565.Text = "";
            this.EditField2565.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EditField2669_Setup
            // 
            this.EditField2669_Setup.Location = new System.Drawing.Point(26, 148);
            this.EditField2669_Setup.Enabled = false;
            this.EditField2669_Setup.Name = "EditField2669_Setup";
            this.EditField2669_Setup.Size = new System.Drawing.Size(14, 14);
            this.EditField2669_Setup.TabIndex = 4;
            // 
            // Label2669_Setup
            // 
            this.Label2669_Setup.Location = new System.Drawing.Point(48, 146);
            this.Label2669_Setup.Name = "Label2669_Setup";
            this.Label2669_Setup.Size = new System.Drawing.Size(277, 18);
            this.Label2669_Setup.TabIndex = 7;
            this.Label2669_Setup.Text = this.Label2669_Setup.Name;
            this.Label2669_Setup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2669_Positioning
            // 
            this.EditField2669_Positioning.Location = new System.Drawing.Point(26, 170);
            this.EditField2669_Positioning.Enabled = false;
            this.EditField2669_Positioning.Name = "EditField2669_Positioning";
            this.EditField2669_Positioning.Size = new System.Drawing.Size(14, 14);
            this.EditField2669_Positioning.TabIndex = 4;
            // 
            // Label2669_Positioning
            // 
            this.Label2669_Positioning.Location = new System.Drawing.Point(48, 168);
            this.Label2669_Positioning.Name = "Label2669_Positioning";
            this.Label2669_Positioning.Size = new System.Drawing.Size(277, 18);
            this.Label2669_Positioning.TabIndex = 7;
            this.Label2669_Positioning.Text = this.Label2669_Positioning.Name;
            this.Label2669_Positioning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField0054_10
            // 
            this.EditField0054_10.Location = new System.Drawing.Point(26, 192);
            this.EditField0054_10.Enabled = false;
            this.EditField0054_10.Name = "EditField2654_10";
            this.EditField0054_10.Size = new System.Drawing.Size(14, 14);
            this.EditField0054_10.TabIndex = 4;
            // 
            // Label0054_10
            // 
            this.Label0054_10.Location = new System.Drawing.Point(48, 190);
            this.Label0054_10.Name = "Label2654_10";
            this.Label0054_10.Size = new System.Drawing.Size(277, 18);
            this.Label0054_10.TabIndex = 7;
            this.Label0054_10.Text = this.Label0054_10.Name;
            this.Label0054_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2683_0
            // 
            this.EditField2683_0.Location = new System.Drawing.Point(26, 214);
            this.EditField2683_0.Enabled = false;
            this.EditField2683_0.Name = "EditField2683_0";
            this.EditField2683_0.Size = new System.Drawing.Size(14, 14);
            this.EditField2683_0.TabIndex = 4;
            // 
            // Label2683_0
            // 
            this.Label2683_0.Location = new System.Drawing.Point(48, 212);
            this.Label2683_0.Name = "Label2683_0";
            this.Label2683_0.Size = new System.Drawing.Size(277, 18);
            this.Label2683_0.TabIndex = 7;
            this.Label2683_0.Text = this.Label2683_0.Name;
            this.Label2683_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2683_7
            // 
            this.EditField2683_7.Location = new System.Drawing.Point(26, 236);
            this.EditField2683_7.Enabled = false;
            this.EditField2683_7.Name = "EditField2683_7";
            this.EditField2683_7.Size = new System.Drawing.Size(14, 14);
            this.EditField2683_7.TabIndex = 4;
            // 
            // Label2683_7
            // 
            this.Label2683_7.Location = new System.Drawing.Point(48, 234);
            this.Label2683_7.Name = "Label2683_7";
            this.Label2683_7.Size = new System.Drawing.Size(277, 18);
            this.Label2683_7.TabIndex = 7;
            this.Label2683_7.Text = this.Label2683_7.Name;
            this.Label2683_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2683_6
            // 
            this.EditField2683_6.Location = new System.Drawing.Point(26, 258);
            this.EditField2683_6.Enabled = false;
            this.EditField2683_6.Name = "EditField2683_6";
            this.EditField2683_6.Size = new System.Drawing.Size(14, 14);
            this.EditField2683_6.TabIndex = 4;
            // 
            // Label2683_6
            // 
            this.Label2683_6.Location = new System.Drawing.Point(48, 256);
            this.Label2683_6.Name = "Label2683_6";
            this.Label2683_6.Size = new System.Drawing.Size(277, 18);
            this.Label2683_6.TabIndex = 7;
            this.Label2683_6.Text = this.Label2683_6.Name;
            this.Label2683_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2684_14
            // 
            this.EditField2684_14.Location = new System.Drawing.Point(26, 280);
            this.EditField2684_14.Enabled = false;
            this.EditField2684_14.Name = "EditField2684_14";
            this.EditField2684_14.Size = new System.Drawing.Size(14, 14);
            this.EditField2684_14.TabIndex = 4;
            // 
            // Label2684_14
            // 
            this.Label2684_14.Location = new System.Drawing.Point(48, 278);
            this.Label2684_14.Name = "Label2684_14";
            this.Label2684_14.Size = new System.Drawing.Size(277, 18);
            this.Label2684_14.TabIndex = 7;
            this.Label2684_14.Text = this.Label2684_14.Name;
            this.Label2684_14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2684_13
            // 
            this.EditField2684_13.Location = new System.Drawing.Point(26, 302);
            this.EditField2684_13.Enabled = false;
            this.EditField2684_13.Name = "EditField2684_13";
            this.EditField2684_13.Size = new System.Drawing.Size(14, 14);
            this.EditField2684_13.TabIndex = 4;
            // 
            // Label2684_13
            // 
            this.Label2684_13.Location = new System.Drawing.Point(48, 300);
            this.Label2684_13.Name = "Label2684_13";
            this.Label2684_13.Size = new System.Drawing.Size(277, 18);
            this.Label2684_13.TabIndex = 7;
            this.Label2684_13.Text = this.Label2684_13.Name;
            this.Label2684_13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DiagnosticsCtl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoSize = true;
            this.Size = new System.Drawing.Size(1000, 600);
            this.panelStatus.Size = this.Size;
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panelEnables);
            this.Controls.Add(this.panelOperatingMode);
            this.Name = "DiagnosticsCtl";
            ((System.ComponentModel.ISupportInitialize)(this.EditField2665)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2666)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2522)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2521)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2682)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField2565)).EndInit();
            this.panelEnables.ResumeLayout(false);
            this.panelEnables.PerformLayout();
            this.panelOperatingMode.ResumeLayout(false);
            this.panelOperatingMode.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Siemens.Automation.UI.Controls.Panel panelOperatingMode;
        private Siemens.Automation.UI.Controls.Label OperatingModeCaption;
        private Siemens.Automation.UI.Controls.LED EditField2669_0;
        private Siemens.Automation.UI.Controls.Label Label2669_0;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxJog;
        private Siemens.Automation.UI.Controls.LED EditField2669_1;
        private Siemens.Automation.UI.Controls.Label Label2669_1;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxReferencing;
        private Siemens.Automation.UI.Controls.LED EditField2669_2;
        private Siemens.Automation.UI.Controls.Label Label2669_2;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxTraversingBlock;
        private Siemens.Automation.UI.Controls.LED EditField2669_3;
        private Siemens.Automation.UI.Controls.Label Label2669_3;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxDirectSetpoint;
        private Siemens.Automation.UI.Controls.TextBox EditField2669;
        private Siemens.Automation.UI.Controls.Panel panelEnables;
        private Siemens.Automation.UI.Controls.Label EnablesCaption;
        private Siemens.Automation.UI.Controls.LED EditFieldr2;
        private Siemens.Automation.UI.Controls.Label Labelr2;
        private Siemens.Automation.UI.Controls.LED EditField0899_2;
        private Siemens.Automation.UI.Controls.Label Label0899_2;
        private Siemens.Automation.UI.Controls.LED EditField2684_11;
        private Siemens.Automation.UI.Controls.Label Label2684_11;
        private Siemens.Automation.UI.Controls.LED EditField2641;
        private Siemens.Automation.UI.Controls.Label Label2641;
        private Siemens.Automation.UI.Controls.LED EditField2640;
        private Siemens.Automation.UI.Controls.Label Label2640;
        private Siemens.Automation.UI.Controls.LED EditField2646;
        private Siemens.Automation.UI.Controls.Label Label2646;
        private Siemens.Automation.UI.Controls.TextBox EditField2050_4;
        private Siemens.Automation.UI.Controls.Panel panelStatus;
        private Siemens.Automation.UI.Controls.Label StatusCaption;
        private Siemens.Automation.UI.Controls.LED EditField2683_2;
        private Siemens.Automation.UI.Controls.Label Label2683_2;
        private Siemens.Automation.UI.Controls.LED EditField2684_15;
        private Siemens.Automation.UI.Controls.Label Label2684_15;
        private Siemens.Automation.UI.Controls.LED EditField2684_1;
        private Siemens.Automation.UI.Controls.Label Label2684_1;
        private Siemens.Automation.UI.Controls.LED EditField2683_1;
        private Siemens.Automation.UI.Controls.Label Label2683_1;
        private Siemens.Automation.UI.Controls.LED EditField2684_6;
        private Siemens.Automation.UI.Controls.Label Label2684_6;
        private Siemens.Automation.UI.Controls.LED EditField2669_Setup;
        private Siemens.Automation.UI.Controls.Label Label2669_Setup;
        private Siemens.Automation.UI.Controls.LED EditField2669_Positioning;
        private Siemens.Automation.UI.Controls.Label Label2669_Positioning;
        private Siemens.Automation.UI.Controls.LED EditField0054_10;
        private Siemens.Automation.UI.Controls.Label Label0054_10;
        private Siemens.Automation.UI.Controls.LED EditField2683_0;
        private Siemens.Automation.UI.Controls.Label Label2683_0;
        private Siemens.Automation.UI.Controls.LED EditField2683_7;
        private Siemens.Automation.UI.Controls.Label Label2683_7;
        private Siemens.Automation.UI.Controls.LED EditField2683_6;
        private Siemens.Automation.UI.Controls.Label Label2683_6;
        private Siemens.Automation.UI.Controls.LED EditField2684_14;
        private Siemens.Automation.UI.Controls.Label Label2684_14;
        private Siemens.Automation.UI.Controls.LED EditField2684_13;
        private Siemens.Automation.UI.Controls.Label Label2684_13;
        private Siemens.Automation.UI.Controls.Label LabelVelocity;
        private Siemens.Automation.UI.Controls.Label LabelPosition;
        private Siemens.Automation.UI.Controls.Label LabelSet;
        private Siemens.Automation.UI.Controls.Label LabelAct;
        private Siemens.Automation.UI.Controls.Label Label2682;
        private Siemens.Automation.UI.Controls.Label Label2565;
        private Siemens.Automation.UI.Controls.TextBox EditField2665;
        private Siemens.Automation.UI.Controls.TextBox EditField2666;
        private Siemens.Automation.UI.Controls.TextBox EditField2522;
        private Siemens.Automation.UI.Controls.TextBox EditField2521;
        private Siemens.Automation.UI.Controls.TextBox EditField2682;
        private Siemens.Automation.UI.Controls.TextBox EditField2565;
    }
}
