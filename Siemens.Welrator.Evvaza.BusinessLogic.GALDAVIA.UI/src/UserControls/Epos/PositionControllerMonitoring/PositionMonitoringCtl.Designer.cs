using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.PositionControllerMonitoring
{
    partial class PositionMonitoringCtl
    {
        private Siemens.Automation.UI.Controls.Label LabelCaptionPositionMonitoring;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxPositionMonitoring;
        private Siemens.Automation.UI.Controls.Label LabelP2544;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2544;
        private Siemens.Automation.UI.Controls.Label LabelP2545;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2545;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_2544;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_2545;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_2545_1;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxLegend_1;
        private Siemens.Automation.UI.Controls.Label LabelLegend_1;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxLegend_2;
        private Siemens.Automation.UI.Controls.Label LabelLegend_2;

        #region Wizard-Generierter Code

        /// <summary>
        /// Initialisiert die auf der Form platzierten Komponenten im Designer (da in Komponenten ausgeführt).
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionMonitoringCtl));
            this.LabelCaptionPositionMonitoring = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxPositionMonitoring = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelP2544 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2544 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2545 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2545 = new Siemens.Automation.UI.Controls.TextBox();
            this.linecontrol_2544 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.linecontrol_2545 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.linecontrol_2545_1 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.PictureBoxLegend_1 = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelLegend_1 = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxLegend_2 = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelLegend_2 = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2544)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2545)).BeginInit();
            // 
            // LabelCaptionPositionMonitoring
            // 
            this.LabelCaptionPositionMonitoring.Location = new System.Drawing.Point(0, 0);
            this.LabelCaptionPositionMonitoring.Font = new System.Drawing.Font("Siemens TIA Portal Basic", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(14F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LabelCaptionPositionMonitoring.Name = "LabelCaptionPositionMonitoring";
            this.LabelCaptionPositionMonitoring.Size = new System.Drawing.Size(500, 20);
            //
            // PictureBoxPositionMonitoring
            //
            this.PictureBoxPositionMonitoring.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(Resources.V90PNResources.Position_Monitoring);
            this.PictureBoxPositionMonitoring.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PictureBoxPositionMonitoring.ControlToolTipSupport = null;
            this.PictureBoxPositionMonitoring.Location = new System.Drawing.Point(349, 39);
            this.PictureBoxPositionMonitoring.Name = "PictureBoxPositionMonitoring";
            this.PictureBoxPositionMonitoring.Size = new System.Drawing.Size(456, 203);
            // 
            // LabelP2544
            // 
            this.LabelP2544.Location = new System.Drawing.Point(0, 115);
            this.LabelP2544.Name = "LabelP2544";
            this.LabelP2544.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SuppressCheck;
            this.LabelP2544.Size = new System.Drawing.Size(240, 18);
            this.LabelP2544.Style = Siemens.Automation.UI.Controls.LabelStyle.StandardLabelStyle;
            this.LabelP2544.Text = this.LabelP2544.Name;
            this.LabelP2544.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldP2544
            // 
            this.EditFieldP2544.Location = new System.Drawing.Point(0, 138);
            this.EditFieldP2544.Name = "EditFieldP2544";
            this.EditFieldP2544.ShouldValidateValue = true;
            this.EditFieldP2544.Size = new System.Drawing.Size(130, 18);
            this.EditFieldP2544.Text = "";
            this.EditFieldP2544.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // linecontrol_2544
            // 
            this.linecontrol_2544.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2544.EndPoint = new System.Drawing.Point(90, 10);
            this.linecontrol_2544.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.linecontrol_2544.Location = new System.Drawing.Point(39, 137);
            this.linecontrol_2544.Name = "linecontrol_2544";
            this.linecontrol_2544.Size = new System.Drawing.Size(35, 10);
            this.linecontrol_2544.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2544.StartPoint = new System.Drawing.Point(310, 10);
            this.linecontrol_2544.TabIndex = 5;
            this.linecontrol_2544.Text = "lineControl1";
            // 
            // LabelP2545
            // 
            this.LabelP2545.Location = new System.Drawing.Point(0, 272);
            this.LabelP2545.Name = "LabelP2545";
            this.LabelP2545.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SuppressCheck;
            this.LabelP2545.Size = new System.Drawing.Size(250, 18);
            this.LabelP2545.Style = Siemens.Automation.UI.Controls.LabelStyle.StandardLabelStyle;
            this.LabelP2545.Text = this.LabelP2545.Name;
            this.LabelP2545.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldP2545
            // 
            this.EditFieldP2545.Location = new System.Drawing.Point(0, 295);
            this.EditFieldP2545.Name = "EditFieldP2545";
            this.EditFieldP2545.ShouldValidateValue = true;
            this.EditFieldP2545.Size = new System.Drawing.Size(130, 18);
            this.EditFieldP2545.Text = "";
            this.EditFieldP2545.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // linecontrol_2545
            // 
            this.linecontrol_2545.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2545.EndPoint = new System.Drawing.Point(90, 10);
            this.linecontrol_2545.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.linecontrol_2545.Location = new System.Drawing.Point(38, 294);
            this.linecontrol_2545.Name = "linecontrol_2545";
            this.linecontrol_2545.Size = new System.Drawing.Size(35, 10);
            this.linecontrol_2545.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2545.StartPoint = new System.Drawing.Point(539, 10);
            this.linecontrol_2545.TabIndex = 5;
            this.linecontrol_2545.Text = "lineControl1";
            // 
            // linecontrol_2545_1
            // 
            this.linecontrol_2545_1.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2545_1.EndPoint = new System.Drawing.Point(5, 5);
            this.linecontrol_2545_1.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.linecontrol_2545_1.Location = new System.Drawing.Point(572, 238);
            this.linecontrol_2545_1.Name = "linecontrol_2545_1";
            this.linecontrol_2545_1.Size = new System.Drawing.Size(35, 10);
            this.linecontrol_2545_1.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat;
            this.linecontrol_2545_1.StartPoint = new System.Drawing.Point(5, 66);
            this.linecontrol_2545_1.TabIndex = 5;
            this.linecontrol_2545_1.Text = "lineControl1";
            //
            // PictureBoxLegend_1
            //
            this.PictureBoxLegend_1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(Resources.V90PNResources.Legend_Position_1);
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
            this.LabelLegend_1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SuppressCheck;
            this.LabelLegend_1.Size = new System.Drawing.Size(120, 18);
            this.LabelLegend_1.Style = Siemens.Automation.UI.Controls.LabelStyle.StandardLabelStyle;
            this.LabelLegend_1.Text = this.LabelLegend_1.Name;
            this.LabelLegend_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // PictureBoxLegend_2
            //
            this.PictureBoxLegend_2.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(Resources.V90PNResources.Legend_Position_2);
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
            this.LabelLegend_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SuppressCheck;
            this.LabelLegend_2.Size = new System.Drawing.Size(150, 18);
            this.LabelLegend_2.Style = Siemens.Automation.UI.Controls.LabelStyle.StandardLabelStyle;
            this.LabelLegend_2.Text = this.LabelLegend_2.Name;
            this.LabelLegend_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PositionMonitoringCtl
            // 
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.None);
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this, new System.Drawing.SizeF(6F, 13F));
            this.Size = new System.Drawing.Size(600, 700);
            this.Controls.Add(this.LabelCaptionPositionMonitoring);
            this.Controls.Add(this.PictureBoxPositionMonitoring);
            this.Controls.Add(this.LabelP2544);
            this.Controls.Add(this.EditFieldP2544);
            this.Controls.Add(this.LabelP2545);
            this.Controls.Add(this.EditFieldP2545);
            this.Controls.Add(this.linecontrol_2544);
            this.Controls.Add(this.linecontrol_2545);
            this.Controls.Add(this.linecontrol_2545_1);
            this.Controls.Add(this.PictureBoxLegend_1);
            this.Controls.Add(this.LabelLegend_1);
            this.Controls.Add(this.PictureBoxLegend_2);
            this.Controls.Add(this.LabelLegend_2);
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2544)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2545)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
