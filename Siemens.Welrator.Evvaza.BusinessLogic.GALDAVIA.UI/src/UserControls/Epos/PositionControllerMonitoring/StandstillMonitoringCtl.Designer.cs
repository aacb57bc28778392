namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.PositionControllerMonitoring
{
    partial class StandstillMonitoringCtl
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandstillMonitoringCtl));
            this.LabelCaptionStandstillMonitoring = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxStandstillMonitoring = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelP2542 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2542 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2543 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2543 = new Siemens.Automation.UI.Controls.TextBox();
            this.linecontrol_2542 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.linecontrol_2543 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.linecontrol_2543_1 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.PictureBoxLegend_1 = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelLegend_1 = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxLegend_2 = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelLegend_2 = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2542)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2543)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelCaptionStandstillMonitoring
            // 
            this.LabelCaptionStandstillMonitoring.Location = new System.Drawing.Point(0, 0);
            this.LabelCaptionStandstillMonitoring.Font = new System.Drawing.Font("Siemens TIA Portal Basic", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(14.0F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LabelCaptionStandstillMonitoring.Name = "LabelCaptionStandstillMonitoring";
            this.LabelCaptionStandstillMonitoring.Size = new System.Drawing.Size(500, 20);
            // 
            // PictureBoxStandstillMonitoring
            // 
            this.PictureBoxStandstillMonitoring.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Standstill_Monitoring);
            this.PictureBoxStandstillMonitoring.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PictureBoxStandstillMonitoring.ControlToolTipSupport = null;
            this.PictureBoxStandstillMonitoring.Location = new System.Drawing.Point(349, 39);
            this.PictureBoxStandstillMonitoring.Name = "PictureBoxStandstillMonitoring";
            this.PictureBoxStandstillMonitoring.Size = new System.Drawing.Size(456, 203);
            // 
            // LabelP2542
            // 
            this.LabelP2542.Location = new System.Drawing.Point(0, 104);
            this.LabelP2542.Name = "LabelP2542";
            this.LabelP2542.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotSpecified;
            this.LabelP2542.Size = new System.Drawing.Size(240, 18);
            this.LabelP2542.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.LabelP2542.Text = this.LabelP2542.Name;
            this.LabelP2542.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldP2542
            // 
            this.EditFieldP2542.Location = new System.Drawing.Point(0, 127);
            this.EditFieldP2542.Name = "EditFieldP2542";
            this.EditFieldP2542.ShouldValidateValue = true;
            this.EditFieldP2542.Size = new System.Drawing.Size(130, 18);
            this.EditFieldP2542.Text = "";
            this.EditFieldP2542.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelP2543
            // 
            this.LabelP2543.Location = new System.Drawing.Point(0, 272);
            this.LabelP2543.Name = "LabelP2543";
            this.LabelP2543.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotSpecified;
            this.LabelP2543.Size = new System.Drawing.Size(240, 18);
            this.LabelP2543.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.LabelP2543.Text = this.LabelP2543.Name;
            this.LabelP2543.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldP2543
            // 
            this.EditFieldP2543.Location = new System.Drawing.Point(0, 295);
            this.EditFieldP2543.Name = "EditFieldP2543";
            this.EditFieldP2543.ShouldValidateValue = true;
            this.EditFieldP2543.Size = new System.Drawing.Size(130, 18);
            this.EditFieldP2543.Text = "";
            this.EditFieldP2543.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // linecontrol_2542
            // 
            this.linecontrol_2542.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2542.EndPoint = new System.Drawing.Point(90, 10);
            this.linecontrol_2542.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dot;
            this.linecontrol_2542.Location = new System.Drawing.Point(40, 125);
            this.linecontrol_2542.Name = "linecontrol_2542";
            this.linecontrol_2542.Size = new System.Drawing.Size(35, 10);
            this.linecontrol_2542.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2542.StartPoint = new System.Drawing.Point(350, 10);
            this.linecontrol_2542.TabIndex = 5;
            this.linecontrol_2542.Text = "lineControl1";
            // 
            // linecontrol_2543
            // 
            this.linecontrol_2543.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2543.EndPoint = new System.Drawing.Point(90, 10);
            this.linecontrol_2543.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dot;
            this.linecontrol_2543.Location = new System.Drawing.Point(38, 294);
            this.linecontrol_2543.Name = "linecontrol_2543";
            this.linecontrol_2543.Size = new System.Drawing.Size(35, 10);
            this.linecontrol_2543.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2543.StartPoint = new System.Drawing.Point(491, 10);
            this.linecontrol_2543.TabIndex = 5;
            this.linecontrol_2543.Text = "lineControl1";
            // 
            // linecontrol_2543_1
            // 
            this.linecontrol_2543_1.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2543_1.EndPoint = new System.Drawing.Point(5, 5);
            this.linecontrol_2543_1.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dot;
            this.linecontrol_2543_1.Location = new System.Drawing.Point(524, 238);
            this.linecontrol_2543_1.Name = "linecontrol_2543_1";
            this.linecontrol_2543_1.Size = new System.Drawing.Size(35, 10);
            this.linecontrol_2543_1.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2543_1.StartPoint = new System.Drawing.Point(5, 66);
            this.linecontrol_2543_1.TabIndex = 5;
            this.linecontrol_2543_1.Text = "lineControl1";
            // 
            // PictureBoxLegend_1
            // 
            this.PictureBoxLegend_1.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Legend_Position_1);
            this.PictureBoxLegend_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PictureBoxLegend_1.ControlToolTipSupport = null;
            this.PictureBoxLegend_1.Location = new System.Drawing.Point(620, 260);
            this.PictureBoxLegend_1.Name = "PictureBoxLegend_1";
            this.PictureBoxLegend_1.Size = new System.Drawing.Size(23, 23);
            // 
            // LabelLegend_1
            // 
            this.LabelLegend_1.Location = new System.Drawing.Point(650, 262);
            this.LabelLegend_1.Name = "LabelLegend_1";
            this.LabelLegend_1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotSpecified;
            this.LabelLegend_1.Size = new System.Drawing.Size(70, 18);
            this.LabelLegend_1.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.LabelLegend_1.Text = this.LabelLegend_1.Name;
            this.LabelLegend_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxLegend_2
            // 
            this.PictureBoxLegend_2.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Legend_Position_2);
            this.PictureBoxLegend_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PictureBoxLegend_2.ControlToolTipSupport = null;
            this.PictureBoxLegend_2.Location = new System.Drawing.Point(620, 285);
            this.PictureBoxLegend_2.Name = "PictureBoxLegend_2";
            this.PictureBoxLegend_2.Size = new System.Drawing.Size(23, 23);
            // 
            // LabelLegend_2
            // 
            this.LabelLegend_2.Location = new System.Drawing.Point(650, 288);
            this.LabelLegend_2.Name = "LabelLegend_2";
            this.LabelLegend_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotSpecified;
            this.LabelLegend_2.Size = new System.Drawing.Size(100, 18);
            this.LabelLegend_2.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.LabelLegend_2.Text = this.LabelLegend_1.Name;
            this.LabelLegend_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StandstillMonitoringCtl
            // 
            this.Size = new System.Drawing.Size(600, 700);
            this.Controls.Add(this.LabelCaptionStandstillMonitoring);
            this.Controls.Add(this.PictureBoxStandstillMonitoring);
            this.Controls.Add(this.LabelP2542);
            this.Controls.Add(this.EditFieldP2542);
            this.Controls.Add(this.LabelP2543);
            this.Controls.Add(this.EditFieldP2543);
            this.Controls.Add(this.linecontrol_2542);
            this.Controls.Add(this.linecontrol_2543);
            this.Controls.Add(this.linecontrol_2543_1);
            this.Controls.Add(this.PictureBoxLegend_1);
            this.Controls.Add(this.LabelLegend_1);
            this.Controls.Add(this.PictureBoxLegend_2);
            this.Controls.Add(this.LabelLegend_2);
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2542)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2543)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion

        private Siemens.Automation.UI.Controls.Label LabelCaptionStandstillMonitoring;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxStandstillMonitoring;
        private Siemens.Automation.UI.Controls.Label LabelP2542;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2542;
        private Siemens.Automation.UI.Controls.Label LabelP2543;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2543;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_2542;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_2543;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_2543_1;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxLegend_1;
        private Siemens.Automation.UI.Controls.Label LabelLegend_1;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxLegend_2;
        private Siemens.Automation.UI.Controls.Label LabelLegend_2;
	}
}
