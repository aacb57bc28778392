using System.ComponentModel;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.DiDo.DigitalOutput
{
    partial class DigitalOutputCtl
    {
        private void InitializeComponent()
        {
            this.EditFieldDigitaloutput_1 = new Siemens.Automation.UI.Controls.ComboBox();
            this.EditFieldDigitaloutput_2 = new Siemens.Automation.UI.Controls.ComboBox();
            this.lineControl3 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl2 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl4 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.ButtonDoriverse1 = new Siemens.Automation.UI.Controls.IconicButton();
            this.ButtonDoriverse2 = new Siemens.Automation.UI.Controls.IconicButton();
            this.lineControl5 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl6 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl7 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl8 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl9 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl10 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.lineControl11 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Labeldigitaloutput_1 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput_2 = new Siemens.Automation.UI.Controls.Label();
            this.LabeldigitaloutputNo = new Siemens.Automation.UI.Controls.Label();
            this.LabeldigitaloutputCom = new Siemens.Automation.UI.Controls.Label();
            this.LabeldigitaloutputNo1 = new Siemens.Automation.UI.Controls.Label();
            this.LabeldigitaloutputCom1 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutputx8 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput12 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput111 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput122 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput133 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput144 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput24vdcv40ma = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutput24vdcv40ma1 = new Siemens.Automation.UI.Controls.Label();
            this.LabeldigitaloutputLoadcapacity = new Siemens.Automation.UI.Controls.Label();
            this.LabeldigitaloutputDoriverse = new Siemens.Automation.UI.Controls.Label();
            this.LabeldigitaloutputDoriverse1 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutputr0747_1 = new Siemens.Automation.UI.Controls.Label();
            this.Labeldigitaloutputr0747_2 = new Siemens.Automation.UI.Controls.Label();
            this.picturedigitaloutput = new Siemens.Automation.UI.Controls.PictureBox();
            this.picturedigitaloutput1 = new Siemens.Automation.UI.Controls.PictureBox();
            this.picturedigitaloutput3 = new Siemens.Automation.UI.Controls.PictureBox();
            this.picturedigitaloutput4 = new Siemens.Automation.UI.Controls.PictureBox();
            this.picturedigitaloutput41 = new Siemens.Automation.UI.Controls.PictureBox();
            this.picturedigitaloutput31 = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picturedigitaloutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturedigitaloutput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturedigitaloutput3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturedigitaloutput4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturedigitaloutput41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturedigitaloutput31)).BeginInit();
            this.SuspendLayout();
            // 
            // EditFieldr0747_1
            // 
            this.EditFieldr0747_1 = new Siemens.Automation.UI.Controls.LED();
            // 
            // EditFieldr0747_2
            // 
            this.EditFieldr0747_2 = new Siemens.Automation.UI.Controls.LED();
            // 
            // lineControl2
            // 
            this.lineControl2.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl2.EndPoint = new System.Drawing.Point(340, 5);
            this.lineControl2.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl2.Location = new System.Drawing.Point(190, 107);
            this.lineControl2.Name = "lineControl2";
            this.lineControl2.Size = new System.Drawing.Size(258, 10);
            this.lineControl2.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl2.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl4
            // 
            this.lineControl4.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl4.EndPoint = new System.Drawing.Point(5, 31);
            this.lineControl4.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl4.Location = new System.Drawing.Point(519, 107);
            this.lineControl4.Name = "lineControl4";
            this.lineControl4.Size = new System.Drawing.Size(10, 40);
            this.lineControl4.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl4.StartPoint = new System.Drawing.Point(5, 5);
            this.lineControl4.TabIndex = 11;
            this.lineControl4.Text = "lineControl4";
            // 
            // lineControl5
            // 
            this.lineControl5.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl5.EndPoint = new System.Drawing.Point(5, 31);
            this.lineControl5.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl5.Location = new System.Drawing.Point(519, 238);
            this.lineControl5.Name = "lineControl5";
            this.lineControl5.Size = new System.Drawing.Size(10, 40);
            this.lineControl5.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl5.StartPoint = new System.Drawing.Point(5, 5);
            this.lineControl5.TabIndex = 11;
            this.lineControl5.Text = "lineControl5";
            // 
            // lineControl6
            // 
            this.lineControl6.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl6.EndPoint = new System.Drawing.Point(150, 5);
            this.lineControl6.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed));
            this.lineControl6.Location = new System.Drawing.Point(482, 83);
            this.lineControl6.Name = "lineControl6";
            this.lineControl6.Size = new System.Drawing.Size(278, 10);
            this.lineControl6.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl6.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl7
            // 
            this.lineControl7.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl7.EndPoint = new System.Drawing.Point(150, 5);
            this.lineControl7.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed));
            this.lineControl7.Location = new System.Drawing.Point(482, 59);
            this.lineControl7.Name = "lineControl7";
            this.lineControl7.Size = new System.Drawing.Size(278, 10);
            this.lineControl7.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl7.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl8
            // 
            this.lineControl8.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl8.EndPoint = new System.Drawing.Point(150, 5);
            this.lineControl8.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed));
            this.lineControl8.Location = new System.Drawing.Point(482, 190);
            this.lineControl8.Name = "lineControl8";
            this.lineControl8.Size = new System.Drawing.Size(278, 10);
            this.lineControl8.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl8.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl9
            // 
            this.lineControl9.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl9.EndPoint = new System.Drawing.Point(150, 5);
            this.lineControl9.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Dashed));
            this.lineControl9.Location = new System.Drawing.Point(482, 214);
            this.lineControl9.Name = "lineControl9";
            this.lineControl9.Size = new System.Drawing.Size(278, 10);
            this.lineControl9.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl9.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // ButtonDoriverse1
            // 
            this.ButtonDoriverse1.BackColor = System.Drawing.Color.Gray;
            this.ButtonDoriverse1.ShowIcon = ((Siemens.Automation.UI.Controls.ShowIcon)(Siemens.Automation.UI.Controls.ShowIcon.ShowDefault));
            this.ButtonDoriverse1.Image = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse1.IconDefault = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse1.IconNormal = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse1.IconOver = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse1.IconDown = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse1.Height = 30;
            this.ButtonDoriverse1.Width = 30;
            this.ButtonDoriverse1.Location = new System.Drawing.Point(290, 98);
            this.ButtonDoriverse1.Name = "ButtonDoriverse1";
            this.ButtonDoriverse1.Text = "";
            this.ButtonDoriverse1.Size = new System.Drawing.Size(30, 30);
            this.ButtonDoriverse1.SwitchMode = true;
            // 
            // ButtonDoriverse2
            // 
            this.ButtonDoriverse2.BackColor = System.Drawing.Color.Gray;
            this.ButtonDoriverse2.ShowIcon = ((Siemens.Automation.UI.Controls.ShowIcon)(Siemens.Automation.UI.Controls.ShowIcon.ShowDefault));
            this.ButtonDoriverse2.Image = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse2.IconDefault = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse2.IconNormal = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse2.IconOver = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse2.IconDown = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_durchgang_transparent;
            this.ButtonDoriverse2.Height = 30;
            this.ButtonDoriverse2.Width = 30;
            this.ButtonDoriverse2.Location = new System.Drawing.Point(290, 230);
            this.ButtonDoriverse2.Name = "ButtonDoriverse2";
            this.ButtonDoriverse2.Text = "";
            this.ButtonDoriverse2.Size = new System.Drawing.Size(30, 30);
            this.ButtonDoriverse2.SwitchMode = true;
            // 
            // picturedigitaloutput
            // 
            this.picturedigitaloutput.Image = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.switch_relais_1_off);
            this.picturedigitaloutput.Location = new System.Drawing.Point(440, 28);
            this.picturedigitaloutput.Name = "picturedigitaloutput";
            this.picturedigitaloutput.Size = new System.Drawing.Size(47, 107);
            this.picturedigitaloutput.BringToFront();
            // 
            // picturedigitaloutput1
            // 
            this.picturedigitaloutput1.Image = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.switch_relais_1_off);
            this.picturedigitaloutput1.Location = new System.Drawing.Point(440, 159);
            this.picturedigitaloutput1.Name = "picturedigitaloutput1";
            this.picturedigitaloutput1.Size = new System.Drawing.Size(47, 107);
            this.picturedigitaloutput1.BringToFront();
            // 
            // picturedigitaloutput41
            // 
            this.picturedigitaloutput41.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources._double);
            this.picturedigitaloutput41.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picturedigitaloutput41.Location = new System.Drawing.Point(626, 55);
            this.picturedigitaloutput41.Name = "picturedigitaloutput41";
            this.picturedigitaloutput41.Size = new System.Drawing.Size(41, 41);
            this.picturedigitaloutput41.BringToFront();
            // 
            // picturedigitaloutput3
            // 
            this.picturedigitaloutput3.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources._double);
            this.picturedigitaloutput3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picturedigitaloutput3.Location = new System.Drawing.Point(626, 185);
            this.picturedigitaloutput3.Name = "picturedigitaloutput3";
            this.picturedigitaloutput3.Size = new System.Drawing.Size(41, 41);
            this.picturedigitaloutput3.BringToFront();
            // 
            // Labeldigitaloutput_1
            // 
            this.Labeldigitaloutput_1.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput_1.Location = new System.Drawing.Point(45, 80);
            this.Labeldigitaloutput_1.Name = "Labeldigitaloutput_1";
            this.Labeldigitaloutput_1.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput_1.Size = new System.Drawing.Size(200, 18);
            this.Labeldigitaloutput_1.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput_1.Text = this.Labeldigitaloutput_1.Name;
            this.Labeldigitaloutput_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabeldigitaloutputNo
            // 
            this.LabeldigitaloutputNo.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.LabeldigitaloutputNo.Location = new System.Drawing.Point(560, 43);
            this.LabeldigitaloutputNo.Name = "LabeldigitaloutputNo";
            this.LabeldigitaloutputNo.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.LabeldigitaloutputNo.Size = new System.Drawing.Size(40, 18);
            this.LabeldigitaloutputNo.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.LabeldigitaloutputNo.Text = this.LabeldigitaloutputNo.Name;
            this.LabeldigitaloutputNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabeldigitaloutputCom
            // 
            this.LabeldigitaloutputCom.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.LabeldigitaloutputCom.Location = new System.Drawing.Point(560, 68);
            this.LabeldigitaloutputCom.Name = "LabeldigitaloutputCom";
            this.LabeldigitaloutputCom.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.LabeldigitaloutputCom.Size = new System.Drawing.Size(40, 18);
            this.LabeldigitaloutputCom.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.LabeldigitaloutputCom.Text = this.LabeldigitaloutputCom.Name;
            this.LabeldigitaloutputCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabeldigitaloutputNo1
            // 
            this.LabeldigitaloutputNo1.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.LabeldigitaloutputNo1.Location = new System.Drawing.Point(560, 173);
            this.LabeldigitaloutputNo1.Name = "LabeldigitaloutputNo1";
            this.LabeldigitaloutputNo1.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.LabeldigitaloutputNo1.Size = new System.Drawing.Size(40, 18);
            this.LabeldigitaloutputNo1.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.LabeldigitaloutputNo1.Text = this.LabeldigitaloutputNo.Name;
            this.LabeldigitaloutputNo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabeldigitaloutputCom1
            // 
            this.LabeldigitaloutputCom1.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.LabeldigitaloutputCom1.Location = new System.Drawing.Point(560, 199);
            this.LabeldigitaloutputCom1.Name = "LabeldigitaloutputCom1";
            this.LabeldigitaloutputCom1.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.LabeldigitaloutputCom1.Size = new System.Drawing.Size(40, 18);
            this.LabeldigitaloutputCom1.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.LabeldigitaloutputCom1.Text = this.LabeldigitaloutputCom.Name;
            this.LabeldigitaloutputCom1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Labeldigitaloutput111
            // 
            this.Labeldigitaloutput111.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput111.Location = new System.Drawing.Point(680, 57);
            this.Labeldigitaloutput111.Name = "Labeldigitaloutput111";
            this.Labeldigitaloutput111.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput111.Size = new System.Drawing.Size(18, 18);
            this.Labeldigitaloutput111.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput111.Text = this.Labeldigitaloutput111.Name;
            this.Labeldigitaloutput111.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Labeldigitaloutput122
            // 
            this.Labeldigitaloutput122.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput122.Location = new System.Drawing.Point(680, 77);
            this.Labeldigitaloutput122.Name = "Labeldigitaloutput122";
            this.Labeldigitaloutput122.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput122.Size = new System.Drawing.Size(18, 18);
            this.Labeldigitaloutput122.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput122.Text = this.Labeldigitaloutput122.Name;
            this.Labeldigitaloutput122.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Labeldigitaloutput133
            // 
            this.Labeldigitaloutput133.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput133.Location = new System.Drawing.Point(680, 190);
            this.Labeldigitaloutput133.Name = "Labeldigitaloutput133";
            this.Labeldigitaloutput133.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput133.Size = new System.Drawing.Size(18, 18);
            this.Labeldigitaloutput133.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput133.Text = this.Labeldigitaloutput133.Name;
            this.Labeldigitaloutput133.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Labeldigitaloutput144
            // 
            this.Labeldigitaloutput144.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput144.Location = new System.Drawing.Point(680, 210);
            this.Labeldigitaloutput144.Name = "Labeldigitaloutput144";
            this.Labeldigitaloutput144.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput144.Size = new System.Drawing.Size(18, 18);
            this.Labeldigitaloutput144.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput144.Text = this.Labeldigitaloutput144.Name;
            this.Labeldigitaloutput144.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Labeldigitaloutput24vdcv40ma
            // 
            this.Labeldigitaloutput24vdcv40ma.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput24vdcv40ma.Location = new System.Drawing.Point(725, 59);
            this.Labeldigitaloutput24vdcv40ma.Name = "Labeldigitaloutput24vdcv40ma";
            this.Labeldigitaloutput24vdcv40ma.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput24vdcv40ma.Size = new System.Drawing.Size(100, 13);
            this.Labeldigitaloutput24vdcv40ma.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput24vdcv40ma.Text = this.Labeldigitaloutput24vdcv40ma.Name;
            this.Labeldigitaloutput24vdcv40ma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Labeldigitaloutput24vdcv40ma1
            // 
            this.Labeldigitaloutput24vdcv40ma1.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput24vdcv40ma1.Location = new System.Drawing.Point(725, 192);
            this.Labeldigitaloutput24vdcv40ma1.Name = "Labeldigitaloutput24vdcv40ma1";
            this.Labeldigitaloutput24vdcv40ma1.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput24vdcv40ma1.Size = new System.Drawing.Size(100, 13);
            this.Labeldigitaloutput24vdcv40ma1.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput24vdcv40ma1.Text = this.Labeldigitaloutput24vdcv40ma1.Name;
            this.Labeldigitaloutput24vdcv40ma1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Labeldigitaloutputx8
            // 
            this.Labeldigitaloutputx8.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutputx8.Location = new System.Drawing.Point(640, 28);
            this.Labeldigitaloutputx8.Name = "Labeldigitaloutputx8";
            this.Labeldigitaloutputx8.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutputx8.Size = new System.Drawing.Size(20, 13);
            this.Labeldigitaloutputx8.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutputx8.Text = this.Labeldigitaloutputx8.Name;
            this.Labeldigitaloutputx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabeldigitaloutputLoadcapacity
            // 
            this.LabeldigitaloutputLoadcapacity.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.LabeldigitaloutputLoadcapacity.Location = new System.Drawing.Point(725, 8);
            this.LabeldigitaloutputLoadcapacity.Name = "LabeldigitaloutputLoadcapacity";
            this.LabeldigitaloutputLoadcapacity.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.LabeldigitaloutputLoadcapacity.Size = new System.Drawing.Size(150, 18);
            this.LabeldigitaloutputLoadcapacity.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.LabeldigitaloutputLoadcapacity.Text = this.LabeldigitaloutputLoadcapacity.Name;
            this.LabeldigitaloutputLoadcapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabeldigitaloutputDoriverse
            // 
            this.LabeldigitaloutputDoriverse.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.LabeldigitaloutputDoriverse.Location = new System.Drawing.Point(140, 75);
            this.LabeldigitaloutputDoriverse.Name = "LabeldigitaloutputDoriverse";
            this.LabeldigitaloutputDoriverse.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.LabeldigitaloutputDoriverse.Size = new System.Drawing.Size(200, 18);
            this.LabeldigitaloutputDoriverse.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.LabeldigitaloutputDoriverse.Text = this.LabeldigitaloutputDoriverse.Name;
            this.LabeldigitaloutputDoriverse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabeldigitaloutputDoriverse1
            // 
            this.LabeldigitaloutputDoriverse1.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.LabeldigitaloutputDoriverse1.Location = new System.Drawing.Point(140, 208);
            this.LabeldigitaloutputDoriverse1.Name = "LabeldigitaloutputDoriverse1";
            this.LabeldigitaloutputDoriverse1.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.LabeldigitaloutputDoriverse1.Size = new System.Drawing.Size(200, 18);
            this.LabeldigitaloutputDoriverse1.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.LabeldigitaloutputDoriverse1.Text = this.LabeldigitaloutputDoriverse1.Name;
            this.LabeldigitaloutputDoriverse1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldDigitaloutput_1
            // 
            this.EditFieldDigitaloutput_1.Location = new System.Drawing.Point(45, 103);
            this.EditFieldDigitaloutput_1.Name = "DigitalOutput1";
            this.EditFieldDigitaloutput_1.Size = new System.Drawing.Size(150, 18);
            this.EditFieldDigitaloutput_1.ComoBoxDropDownListWidth = ((Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth)(((Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.DropDownListWidth | Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.SetDropDownListSize)
                        | Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.FitDropDownScreenWidth)));
            this.EditFieldDigitaloutput_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EditFieldDigitaloutput_1.DisplayContextMenu = true;
            this.EditFieldDigitaloutput_1.FormattingEnabled = true;
            this.EditFieldDigitaloutput_1.ImageList = null;
            this.EditFieldDigitaloutput_1.MouseHover = false;
            this.EditFieldDigitaloutput_1.MultiLanguageText = null;
            this.EditFieldDigitaloutput_1.PromptText = null;
            this.EditFieldDigitaloutput_1.ShowPromptText = false;
            this.EditFieldDigitaloutput_1.ShowUnitText = false;
            this.EditFieldDigitaloutput_1.UnitText = null;
            this.EditFieldDigitaloutput_1.MaxDropDownItems = 15;
            // 
            // Labeldigitaloutputr0747_1
            // 
            this.Labeldigitaloutputr0747_1.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutputr0747_1.Location = new System.Drawing.Point(390, 105);
            this.Labeldigitaloutputr0747_1.Name = "do1";
            this.Labeldigitaloutputr0747_1.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutputr0747_1.Size = new System.Drawing.Size(14, 14);
            this.Labeldigitaloutputr0747_1.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutputr0747_1.Text = "DO1";
            this.Labeldigitaloutputr0747_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Labeldigitaloutputr0747_2
            // 
            this.Labeldigitaloutputr0747_2.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutputr0747_2.Location = new System.Drawing.Point(390, 236);
            this.Labeldigitaloutputr0747_2.Name = "do2";
            this.Labeldigitaloutputr0747_2.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutputr0747_2.Size = new System.Drawing.Size(14, 14);
            this.Labeldigitaloutputr0747_2.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutputr0747_2.Text = "DO2";
            this.Labeldigitaloutputr0747_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Labeldigitaloutput12
            // 
            this.Labeldigitaloutput12.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput12.Location = new System.Drawing.Point(271, 100);
            this.Labeldigitaloutput12.Name = "1";
            this.Labeldigitaloutput12.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput12.Size = new System.Drawing.Size(3, 3);
            this.Labeldigitaloutput12.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput12.Text = this.LabeldigitaloutputDoriverse1.Name;
            this.Labeldigitaloutput12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldr0747_1
            // 
            this.EditFieldr0747_1.Enabled = false;
            this.EditFieldr0747_1.BringToFront();
            this.EditFieldr0747_1.Location = new System.Drawing.Point(390, 105);
            this.EditFieldr0747_1.Name = "EditFieldr0747_1";
            this.EditFieldr0747_1.Size = new System.Drawing.Size(14, 14);
            // 
            // EditFieldr0747_2
            // 
            this.EditFieldr0747_2.Enabled = false;
            this.EditFieldr0747_2.BringToFront();
            this.EditFieldr0747_2.Location = new System.Drawing.Point(390, 236);
            this.EditFieldr0747_2.Name = "EditFieldr0747_2";
            this.EditFieldr0747_2.Size = new System.Drawing.Size(14, 14);
            // 
            // lineControl3
            // 
            this.lineControl3.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl3.EndPoint = new System.Drawing.Point(340, 5);
            this.lineControl3.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl3.Location = new System.Drawing.Point(190, 238);
            this.lineControl3.Name = "lineControl3";
            this.lineControl3.Size = new System.Drawing.Size(278, 10);
            this.lineControl3.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl3.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl10
            // 
            this.lineControl10.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl10.EndPoint = new System.Drawing.Point(18, 5);
            this.lineControl10.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl10.Location = new System.Drawing.Point(515, 129);
            this.lineControl10.Name = "lineControl3";
            this.lineControl10.Size = new System.Drawing.Size(278, 10);
            this.lineControl10.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl10.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // lineControl11
            // 
            this.lineControl11.EndLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl11.EndPoint = new System.Drawing.Point(18, 5);
            this.lineControl11.LineStyle = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid));
            this.lineControl11.Location = new System.Drawing.Point(515, 259);
            this.lineControl11.Name = "lineControl3";
            this.lineControl11.Size = new System.Drawing.Size(278, 10);
            this.lineControl11.StartLineCap = ((Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.Flat));
            this.lineControl11.StartPoint = new System.Drawing.Point(5, 5);
            // 
            // Labeldigitaloutput_2
            // 
            this.Labeldigitaloutput_2.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.TwoLine));
            this.Labeldigitaloutput_2.Location = new System.Drawing.Point(45, 213);
            this.Labeldigitaloutput_2.Name = "Digital output 2";
            this.Labeldigitaloutput_2.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(Siemens.Automation.UI.Controls.SchemaType.SetColorByDynamicPropertyEvent));
            this.Labeldigitaloutput_2.Size = new System.Drawing.Size(200, 18);
            this.Labeldigitaloutput_2.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.Default));
            this.Labeldigitaloutput_2.Text = this.Labeldigitaloutput_2.Name;
            this.Labeldigitaloutput_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldDigitaloutput_2
            // 
            this.EditFieldDigitaloutput_2.Location = new System.Drawing.Point(45, 235);
            this.EditFieldDigitaloutput_2.Name = "CCWL";
            this.EditFieldDigitaloutput_2.Size = new System.Drawing.Size(150, 18);
            this.EditFieldDigitaloutput_2.ComoBoxDropDownListWidth = ((Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth)(((Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.DropDownListWidth | Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.SetDropDownListSize)
                        | Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.FitDropDownScreenWidth)));
            this.EditFieldDigitaloutput_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EditFieldDigitaloutput_2.DisplayContextMenu = true;
            this.EditFieldDigitaloutput_2.FormattingEnabled = true;
            this.EditFieldDigitaloutput_2.ImageList = null;
            this.EditFieldDigitaloutput_2.MouseHover = false;
            this.EditFieldDigitaloutput_2.MultiLanguageText = null;
            this.EditFieldDigitaloutput_2.PromptText = null;
            this.EditFieldDigitaloutput_2.ShowPromptText = false;
            this.EditFieldDigitaloutput_2.ShowUnitText = false;
            this.EditFieldDigitaloutput_2.UnitText = null;
            this.EditFieldDigitaloutput_2.MaxDropDownItems = 15;
            // 
            // DigitalOutputCtl
            // 
            this.Controls.Add(this.EditFieldr0747_1);
            this.Controls.Add(this.EditFieldr0747_2);
            this.Controls.Add(this.EditFieldDigitaloutput_2);
            this.Controls.Add(this.EditFieldDigitaloutput_1);
            this.Controls.Add(this.Labeldigitaloutput_2);
            this.Controls.Add(this.Labeldigitaloutput_1);
            this.Controls.Add(this.LabeldigitaloutputDoriverse);
            this.Controls.Add(this.LabeldigitaloutputDoriverse1);
            this.Controls.Add(this.LabeldigitaloutputNo);
            this.Controls.Add(this.LabeldigitaloutputCom);
            this.Controls.Add(this.LabeldigitaloutputNo1);
            this.Controls.Add(this.LabeldigitaloutputCom1);
            this.Controls.Add(this.Labeldigitaloutput12);
            this.Controls.Add(this.Labeldigitaloutput111);
            this.Controls.Add(this.Labeldigitaloutput122);
            this.Controls.Add(this.Labeldigitaloutput133);
            this.Controls.Add(this.Labeldigitaloutput144);
            this.Controls.Add(this.Labeldigitaloutputr0747_1);
            this.Controls.Add(this.Labeldigitaloutputr0747_2);
            this.Controls.Add(this.Labeldigitaloutput24vdcv40ma);
            this.Controls.Add(this.Labeldigitaloutput24vdcv40ma1);
            this.Controls.Add(this.LabeldigitaloutputLoadcapacity);
            this.Controls.Add(this.Labeldigitaloutputx8);
            this.Controls.Add(this.lineControl2);
            this.Controls.Add(this.lineControl3);
            this.Controls.Add(this.ButtonDoriverse1);
            this.Controls.Add(this.ButtonDoriverse2);
            this.Controls.Add(this.picturedigitaloutput);
            this.Controls.Add(this.picturedigitaloutput1);
            this.Controls.Add(this.picturedigitaloutput3);
            this.Controls.Add(this.picturedigitaloutput4);
            this.Controls.Add(this.picturedigitaloutput41);
            this.Controls.Add(this.picturedigitaloutput31);
            this.Controls.Add(this.lineControl4);
            this.Controls.Add(this.lineControl5);
            this.Controls.Add(this.lineControl6);
            this.Controls.Add(this.lineControl7);
            this.Controls.Add(this.lineControl8);
            this.Controls.Add(this.lineControl9);
            this.Controls.Add(this.lineControl10);
            this.Controls.Add(this.lineControl11);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		private ComboBox EditFieldDigitaloutput_1;
        private Label Labeldigitaloutput_1;
        private ToolTipInfo toolTipInfo;
		private LineControl lineControl2;
		private LineControl lineControl3;
        private LineControl lineControl4;
        private LineControl lineControl5;
        private LineControl lineControl6;
        private LineControl lineControl7;
        private LineControl lineControl8;
        private LineControl lineControl9;
        private LineControl lineControl10;
        private LineControl lineControl11;
		private ComboBox EditFieldDigitaloutput_2;
		private Label Labeldigitaloutput_2;
		private Label LabeldigitaloutputNo;
		private Label LabeldigitaloutputCom;
		private Label LabeldigitaloutputNo1;
		private Label LabeldigitaloutputCom1;
		private Label Labeldigitaloutput12;
		private Label Labeldigitaloutput111;
		private Label Labeldigitaloutput122;
		private Label Labeldigitaloutput133;
		private Label Labeldigitaloutput144;
		private Label Labeldigitaloutput24vdcv40ma;
        private Label Labeldigitaloutput24vdcv40ma1;
        private Label Labeldigitaloutputx8;
        private Label LabeldigitaloutputLoadcapacity;
        private Label LabeldigitaloutputDoriverse;
		private Label LabeldigitaloutputDoriverse1;
		private IconicButton ButtonDoriverse1;
        public IconicButton ButtonDoriverse2;
        private PictureBox picturedigitaloutput;
		private PictureBox picturedigitaloutput1;
		private PictureBox picturedigitaloutput3;
		private PictureBox picturedigitaloutput4;
		private PictureBox picturedigitaloutput41;
		private PictureBox picturedigitaloutput31;
	
		// LED for r0747.0 and r0747.1
		private Label Labeldigitaloutputr0747_1;
		private Label Labeldigitaloutputr0747_2;
		private LED EditFieldr0747_1;		
		private LED EditFieldr0747_2;
    }
}
