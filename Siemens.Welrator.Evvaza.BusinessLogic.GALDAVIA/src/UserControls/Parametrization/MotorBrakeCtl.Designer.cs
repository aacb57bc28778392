using System.ComponentModel;
using System.Drawing;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Label = Siemens.Automation.UI.Controls.Label;
using PE = Siemens.Automation.Basics.Icons;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using System;
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization
{
    internal class MotorBrakeCtl : UserControlBase, ICustomControlInitialize
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotorBrakeCtl));
            this.Label1215 = new Siemens.Automation.UI.Controls.Label();
            this.EditField1215 = new Siemens.Automation.UI.Controls.ComboBox();
            this.label5t = new Siemens.Automation.UI.Controls.Label();
            this.label4t = new Siemens.Automation.UI.Controls.Label();
            this.label3t = new Siemens.Automation.UI.Controls.Label();
            this.label2t = new Siemens.Automation.UI.Controls.Label();
            this.label1t = new Siemens.Automation.UI.Controls.Label();
            this.labelActivatePulse = new Siemens.Automation.UI.Controls.Label();
            this.labelActualSpeed = new Siemens.Automation.UI.Controls.Label();
            this.labelSetPointSpeed = new Siemens.Automation.UI.Controls.Label();
            this.labelRPM2 = new Siemens.Automation.UI.Controls.Label();
            this.Label1216 = new Siemens.Automation.UI.Controls.Label();
            this.labelSignal = new Siemens.Automation.UI.Controls.Label();
            this.labelBrakeclose = new Siemens.Automation.UI.Controls.Label();
            this.labelBrakeOpen = new Siemens.Automation.UI.Controls.Label();
            this.labelRPM1 = new Siemens.Automation.UI.Controls.Label();
            this.label2Digit1 = new Siemens.Automation.UI.Controls.Label();
            this.label2Digit0 = new Siemens.Automation.UI.Controls.Label();
            this.label1Digit1 = new Siemens.Automation.UI.Controls.Label();
            this.label1Digit0 = new Siemens.Automation.UI.Controls.Label();
            this.Label1227 = new Siemens.Automation.UI.Controls.Label();
            this.EditField1228 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label1228 = new Siemens.Automation.UI.Controls.Label();
            this.EditField1227 = new Siemens.Automation.UI.Controls.TextBox();
            this.Label1226 = new Siemens.Automation.UI.Controls.Label();
            this.LabelOnOff = new Siemens.Automation.UI.Controls.Label();
            this.EditField1226 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureBox1 = new Siemens.Automation.UI.Controls.Panel();
            this.Label1217 = new Siemens.Automation.UI.Controls.Label();
            this.EditField1217 = new Siemens.Automation.UI.Controls.TextBox();
            this.EditField1216 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelBrakeInfo = new Siemens.Automation.UI.Controls.Label();
            this.pictureBoxBrakeInfo = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1228)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1227)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1226)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1217)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1216)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBrakeInfo)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label1215
            // 
            this.Label1215.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.Label1215.Location = new System.Drawing.Point(3, 0);
            this.Label1215.Name = "Label1215";
            this.Label1215.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label1215.Size = new System.Drawing.Size(275, 18);
            this.Label1215.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label1215.TabIndex = 0;
            this.Label1215.Text = "Label1215";
            this.Label1215.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField1215
            // 
            this.EditField1215.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Ctrl;
            this.EditField1215.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EditField1215.DisplayContextMenu = true;
            this.EditField1215.FormattingEnabled = true;
            this.EditField1215.ImageList = null;
            this.EditField1215.ItemHeight = 9;
            this.EditField1215.Location = new System.Drawing.Point(285, 0);
            this.EditField1215.MaxDropDownItems = 12;
            this.EditField1215.MouseHover = false;
            this.EditField1215.MultiLanguageText = null;
            this.EditField1215.Name = "EditField1215";
            this.EditField1215.PromptText = null;
            this.EditField1215.SeparatorsList = (System.Collections.Generic.List<int>)resources.GetObject("EditField1215.SeparatorsList");
            this.EditField1215.ShowPromptText = false;
            this.EditField1215.ShowUnitText = false;
            this.EditField1215.Size = new System.Drawing.Size(255, 18);
            this.EditField1215.TabIndex = 1;
            this.EditField1215.UnitText = null;
            // 
            // label5t
            // 
            this.label5t.BackColor = System.Drawing.Color.Transparent;
            this.label5t.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label5t.Location = new System.Drawing.Point(577, 378);
            this.label5t.Name = "label5t";
            this.label5t.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label5t.Size = new System.Drawing.Size(13, 18);
            this.label5t.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label5t.TabIndex = 2;
            this.label5t.Text = "t";
            this.label5t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4t
            // 
            this.label4t.BackColor = System.Drawing.Color.Transparent;
            this.label4t.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label4t.Location = new System.Drawing.Point(577, 283);
            this.label4t.Name = "label4t";
            this.label4t.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label4t.Size = new System.Drawing.Size(13, 18);
            this.label4t.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label4t.TabIndex = 3;
            this.label4t.Text = "t";
            this.label4t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3t
            // 
            this.label3t.BackColor = System.Drawing.Color.Transparent;
            this.label3t.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label3t.Location = new System.Drawing.Point(577, 182);
            this.label3t.Name = "label3t";
            this.label3t.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label3t.Size = new System.Drawing.Size(13, 18);
            this.label3t.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label3t.TabIndex = 4;
            this.label3t.Text = "t";
            this.label3t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2t
            // 
            this.label2t.BackColor = System.Drawing.Color.Transparent;
            this.label2t.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label2t.Location = new System.Drawing.Point(577, 98);
            this.label2t.Name = "label2t";
            this.label2t.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label2t.Size = new System.Drawing.Size(13, 18);
            this.label2t.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label2t.TabIndex = 5;
            this.label2t.Text = "t";
            this.label2t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1t
            // 
            this.label1t.BackColor = System.Drawing.Color.Transparent;
            this.label1t.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label1t.Location = new System.Drawing.Point(577, 34);
            this.label1t.Name = "label1t";
            this.label1t.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label1t.Size = new System.Drawing.Size(13, 18);
            this.label1t.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label1t.TabIndex = 6;
            this.label1t.Text = "t";
            this.label1t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelActivatePulse
            // 
            this.labelActivatePulse.BackColor = System.Drawing.Color.Transparent;
            this.labelActivatePulse.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelActivatePulse.Location = new System.Drawing.Point(254, 79);
            this.labelActivatePulse.Name = "labelActivatePulse";
            this.labelActivatePulse.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelActivatePulse.Size = new System.Drawing.Size(290, 18);
            this.labelActivatePulse.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelActivatePulse.TabIndex = 7;
            this.labelActivatePulse.Text = "Impulse aktivieren";
            this.labelActivatePulse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelActualSpeed
            // 
            this.labelActualSpeed.BackColor = System.Drawing.Color.Transparent;
            this.labelActualSpeed.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelActualSpeed.Location = new System.Drawing.Point(345, 263);
            this.labelActualSpeed.Name = "labelActualSpeed";
            this.labelActualSpeed.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelActualSpeed.Size = new System.Drawing.Size(118, 18);
            this.labelActualSpeed.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelActualSpeed.TabIndex = 8;
            this.labelActualSpeed.Text = "Istdrehzahl";
            this.labelActualSpeed.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelSetPointSpeed
            // 
            this.labelSetPointSpeed.BackColor = System.Drawing.Color.Transparent;
            this.labelSetPointSpeed.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelSetPointSpeed.Location = new System.Drawing.Point(345, 162);
            this.labelSetPointSpeed.Name = "labelSetPointSpeed";
            this.labelSetPointSpeed.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelSetPointSpeed.Size = new System.Drawing.Size(116, 18);
            this.labelSetPointSpeed.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelSetPointSpeed.TabIndex = 9;
            this.labelSetPointSpeed.Text = "Solldrehzahl";
            this.labelSetPointSpeed.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelRPM2
            // 
            this.labelRPM2.BackColor = System.Drawing.Color.Transparent;
            this.labelRPM2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelRPM2.Location = new System.Drawing.Point(180, 246);
            this.labelRPM2.Name = "labelRPM2";
            this.labelRPM2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelRPM2.Size = new System.Drawing.Size(63, 18);
            this.labelRPM2.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelRPM2.TabIndex = 10;
            this.labelRPM2.Text = "[RPM]";
            this.labelRPM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSignal
            // 
            this.labelSignal.BackColor = System.Drawing.Color.Transparent;
            this.labelSignal.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelSignal.Location = new System.Drawing.Point(264, 358);
            this.labelSignal.Name = "labelSignal";
            this.labelSignal.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelSignal.Size = new System.Drawing.Size(243, 18);
            this.labelSignal.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelSignal.TabIndex = 11;
            this.labelSignal.Text = "Signal Motorhaltebremse";
            this.labelSignal.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelBrakeclose
            // 
            this.labelBrakeclose.BackColor = System.Drawing.Color.Transparent;
            this.labelBrakeclose.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelBrakeclose.Location = new System.Drawing.Point(3, 376);
            this.labelBrakeclose.Name = "labelBrakeclose";
            this.labelBrakeclose.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelBrakeclose.Size = new System.Drawing.Size(240, 18);
            this.labelBrakeclose.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelBrakeclose.TabIndex = 12;
            this.labelBrakeclose.Text = "Bremse schließen";
            this.labelBrakeclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBrakeOpen
            // 
            this.labelBrakeOpen.BackColor = System.Drawing.Color.Transparent;
            this.labelBrakeOpen.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelBrakeOpen.Location = new System.Drawing.Point(3, 349);
            this.labelBrakeOpen.Name = "labelBrakeOpen";
            this.labelBrakeOpen.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelBrakeOpen.Size = new System.Drawing.Size(240, 18);
            this.labelBrakeOpen.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelBrakeOpen.TabIndex = 13;
            this.labelBrakeOpen.Text = "Bremse öffnen";
            this.labelBrakeOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRPM1
            // 
            this.labelRPM1.BackColor = System.Drawing.Color.Transparent;
            this.labelRPM1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.labelRPM1.Location = new System.Drawing.Point(180, 145);
            this.labelRPM1.Name = "labelRPM1";
            this.labelRPM1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.labelRPM1.Size = new System.Drawing.Size(63, 18);
            this.labelRPM1.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.labelRPM1.TabIndex = 14;
            this.labelRPM1.Text = "[RPM]";
            this.labelRPM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2Digit1
            // 
            this.label2Digit1.BackColor = System.Drawing.Color.Transparent;
            this.label2Digit1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label2Digit1.Location = new System.Drawing.Point(180, 73);
            this.label2Digit1.Name = "label2Digit1";
            this.label2Digit1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label2Digit1.Size = new System.Drawing.Size(63, 18);
            this.label2Digit1.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label2Digit1.TabIndex = 15;
            this.label2Digit1.Text = "1";
            this.label2Digit1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2Digit0
            // 
            this.label2Digit0.BackColor = System.Drawing.Color.Transparent;
            this.label2Digit0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label2Digit0.Location = new System.Drawing.Point(180, 95);
            this.label2Digit0.Name = "label2Digit0";
            this.label2Digit0.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label2Digit0.Size = new System.Drawing.Size(63, 18);
            this.label2Digit0.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label2Digit0.TabIndex = 16;
            this.label2Digit0.Text = "0";
            this.label2Digit0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1Digit1
            // 
            this.label1Digit1.BackColor = System.Drawing.Color.Transparent;
            this.label1Digit1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label1Digit1.Location = new System.Drawing.Point(180, 10);
            this.label1Digit1.Name = "label1Digit1";
            this.label1Digit1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label1Digit1.Size = new System.Drawing.Size(63, 18);
            this.label1Digit1.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label1Digit1.TabIndex = 17;
            this.label1Digit1.Text = "1";
            this.label1Digit1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1Digit0
            // 
            this.label1Digit0.BackColor = System.Drawing.Color.Transparent;
            this.label1Digit0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.label1Digit0.Location = new System.Drawing.Point(180, 31);
            this.label1Digit0.Name = "label1Digit0";
            this.label1Digit0.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.label1Digit0.Size = new System.Drawing.Size(63, 18);
            this.label1Digit0.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.label1Digit0.TabIndex = 18;
            this.label1Digit0.Text = "0";
            this.label1Digit0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelOnOff
            // 
            this.LabelOnOff.BackColor = System.Drawing.Color.Transparent;
            this.LabelOnOff.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.LabelOnOff.Location = new System.Drawing.Point(257, 15);
            this.LabelOnOff.Name = "LabelOnOff";
            this.LabelOnOff.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.LabelOnOff.Size = new System.Drawing.Size(199, 18);
            this.LabelOnOff.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.LabelOnOff.TabIndex = 19;
            this.LabelOnOff.Text = "ON/OFF1";
            this.LabelOnOff.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.Grafik_Bremse_2015_08_13);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Controls.Add(this.label5t);
            this.pictureBox1.Controls.Add(this.label4t);
            this.pictureBox1.Controls.Add(this.label3t);
            this.pictureBox1.Controls.Add(this.label2t);
            this.pictureBox1.Controls.Add(this.label1t);
            this.pictureBox1.Controls.Add(this.labelActivatePulse);
            this.pictureBox1.Controls.Add(this.labelActualSpeed);
            this.pictureBox1.Controls.Add(this.labelSetPointSpeed);
            this.pictureBox1.Controls.Add(this.labelSignal);
            this.pictureBox1.Controls.Add(this.labelRPM2);
            this.pictureBox1.Controls.Add(this.labelBrakeclose);
            this.pictureBox1.Controls.Add(this.labelBrakeOpen);
            this.pictureBox1.Controls.Add(this.labelRPM1);
            this.pictureBox1.Controls.Add(this.label2Digit1);
            this.pictureBox1.Controls.Add(this.label2Digit0);
            this.pictureBox1.Controls.Add(this.label1Digit1);
            this.pictureBox1.Controls.Add(this.label1Digit0);
            this.pictureBox1.Controls.Add(this.LabelOnOff);
            this.pictureBox1.Location = new System.Drawing.Point(-14, 51);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(781, 408);
            this.pictureBox1.TabIndex = 23;
            // 
            // Label1216
            // 
            this.Label1216.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.Label1216.Location = new System.Drawing.Point(76, 460);
            this.Label1216.Name = "Label1216";
            this.Label1216.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label1216.Size = new System.Drawing.Size(218, 18);
            this.Label1216.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label1216.TabIndex = 13;
            this.Label1216.Text = "Label1216";
            this.Label1216.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // EditField1216
            // 
            this.EditField1216.Location = new System.Drawing.Point(180, 479);
            this.EditField1216.Name = "EditField1216";
            this.EditField1216.ShouldValidateValue = true;
            this.EditField1216.Size = new System.Drawing.Size(114, 18);
            this.EditField1216.TabIndex = 4;
            this.EditField1216.Text = "";
            // 
            // Label1217
            // 
            this.Label1217.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.Label1217.Location = new System.Drawing.Point(499, 460);
            this.Label1217.Name = "Label1217";
            this.Label1217.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label1217.Size = new System.Drawing.Size(218, 18);
            this.Label1217.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label1217.TabIndex = 14;
            this.Label1217.Text = "Label1217";
            this.Label1217.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // EditField1217
            // 
            this.EditField1217.Location = new System.Drawing.Point(499, 479);
            this.EditField1217.Name = "EditField1217";
            this.EditField1217.ShouldValidateValue = true;
            this.EditField1217.Size = new System.Drawing.Size(114, 18);
            this.EditField1217.TabIndex = 5;
            this.EditField1217.Text = "";
            // 
            // Label1226
            // 
            this.Label1226.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.Label1226.Location = new System.Drawing.Point(13, 256);
            this.Label1226.Name = "Label1226";
            this.Label1226.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label1226.Size = new System.Drawing.Size(148, 18);
            this.Label1226.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label1226.TabIndex = 15;
            this.Label1226.Text = "Label1226";
            this.Label1226.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // EditField1226
            // 
            this.EditField1226.Location = new System.Drawing.Point(48, 274);
            this.EditField1226.Name = "EditField1226";
            this.EditField1226.ShouldValidateValue = true;
            this.EditField1226.Size = new System.Drawing.Size(114, 18);
            this.EditField1226.TabIndex = 1;
            this.EditField1226.Text = "";
            // 
            // Label1227
            // 
            this.Label1227.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.Label1227.Location = new System.Drawing.Point(588, 236);
            this.Label1227.Name = "Label1227";
            this.Label1227.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label1227.Size = new System.Drawing.Size(162, 18);
            this.Label1227.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label1227.TabIndex = 16;
            this.Label1227.Text = "Label1227";
            this.Label1227.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // EditField1227
            // 
            this.EditField1227.Location = new System.Drawing.Point(588, 254);
            this.EditField1227.Name = "EditField1227";
            this.EditField1227.ShouldValidateValue = true;
            this.EditField1227.Size = new System.Drawing.Size(114, 18);
            this.EditField1227.TabIndex = 2;
            this.EditField1227.Text = "";
            // 
            // Label1228
            // 
            this.Label1228.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesTwo;
            this.Label1228.Location = new System.Drawing.Point(588, 337);
            this.Label1228.Name = "Label1228";
            this.Label1228.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.Label1228.Size = new System.Drawing.Size(162, 18);
            this.Label1228.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label1228.TabIndex = 21;
            this.Label1228.Text = "Label1228";
            this.Label1228.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // EditField1228
            // 
            this.EditField1228.Location = new System.Drawing.Point(588, 355);
            this.EditField1228.Name = "EditField1228";
            this.EditField1228.ShouldValidateValue = true;
            this.EditField1228.Size = new System.Drawing.Size(114, 18);
            this.EditField1228.TabIndex = 3;
            this.EditField1228.Text = "";
            // 
            // pictureBoxBrakeInfo
            // 
            this.pictureBoxBrakeInfo.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_Goto;
            this.pictureBoxBrakeInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxBrakeInfo.ControlToolTipSupport = null;
            this.pictureBoxBrakeInfo.Location = new System.Drawing.Point(58, 523);
            this.pictureBoxBrakeInfo.Name = "pictureBox1";
            this.pictureBoxBrakeInfo.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBrakeInfo.TabIndex = 35;
            this.pictureBoxBrakeInfo.TabStop = false;
            // 
            // LabelBrakeInfo
            // 
            this.LabelBrakeInfo.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LinesOne;
            this.LabelBrakeInfo.Location = new System.Drawing.Point(76, 522);
            this.LabelBrakeInfo.Name = "LabelBrakeInfo";
            this.LabelBrakeInfo.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.LabelBrakeInfo.Size = new System.Drawing.Size(670, 18);
            this.LabelBrakeInfo.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.LabelBrakeInfo.TabIndex = 21;
            this.LabelBrakeInfo.Text = "LabelBrakeInfo";
            this.LabelBrakeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MotorBrakeCtl
            // 
            this.Controls.Add(this.Label1216);
            this.Controls.Add(this.Label1227);
            this.Controls.Add(this.EditField1228);
            this.Controls.Add(this.Label1228);
            this.Controls.Add(this.EditField1227);
            this.Controls.Add(this.Label1226);
            this.Controls.Add(this.EditField1226);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Label1217);
            this.Controls.Add(this.EditField1217);
            this.Controls.Add(this.EditField1216);
            this.Controls.Add(this.Label1215);
            this.Controls.Add(this.EditField1215);
            this.Controls.Add(this.pictureBoxBrakeInfo);
            this.Controls.Add(this.LabelBrakeInfo);
            this.Name = "MotorBrakeCtl";
            this.TabIndex = 4;
            this.Size = new System.Drawing.Size(850, 515);
            this.pictureBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditField1228)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1227)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1226)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1217)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditField1216)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBrakeInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Siemens.Automation.UI.Controls.ComboBox EditField1215;
        private Siemens.Automation.UI.Controls.Label Label1215;
        private Siemens.Automation.UI.Controls.Label label5t;
        private Siemens.Automation.UI.Controls.Label label4t;
        private Siemens.Automation.UI.Controls.Label label3t;
        private Siemens.Automation.UI.Controls.Label label2t;
        private Siemens.Automation.UI.Controls.Label label1t;
        private Siemens.Automation.UI.Controls.Label labelActivatePulse;
        private Siemens.Automation.UI.Controls.Label labelActualSpeed;
        private Siemens.Automation.UI.Controls.Label labelSetPointSpeed;
        private Siemens.Automation.UI.Controls.Label labelRPM2;
        private Siemens.Automation.UI.Controls.Label Label1216;
        private Siemens.Automation.UI.Controls.Label labelSignal;
        private Siemens.Automation.UI.Controls.Label labelBrakeclose;
        private Siemens.Automation.UI.Controls.Label labelBrakeOpen;
        private Siemens.Automation.UI.Controls.Label labelRPM1;
        private Siemens.Automation.UI.Controls.Label label2Digit1;
        private Siemens.Automation.UI.Controls.Label label2Digit0;
        private Siemens.Automation.UI.Controls.Label label1Digit1;
        private Siemens.Automation.UI.Controls.Label label1Digit0;
        private Siemens.Automation.UI.Controls.Label Label1227;
        private Siemens.Automation.UI.Controls.TextBox EditField1228;
        private Siemens.Automation.UI.Controls.Label Label1228;
        private Siemens.Automation.UI.Controls.TextBox EditField1227;
        private Siemens.Automation.UI.Controls.Label Label1226;
        private Siemens.Automation.UI.Controls.Label LabelOnOff;
        private Siemens.Automation.UI.Controls.TextBox EditField1226;
        private Siemens.Automation.UI.Controls.Panel pictureBox1;
        private Siemens.Automation.UI.Controls.Label Label1217;
        private Siemens.Automation.UI.Controls.TextBox EditField1217;
        private Siemens.Automation.UI.Controls.TextBox EditField1216;
        private Siemens.Automation.UI.Controls.Label LabelBrakeInfo;
        private Siemens.Automation.UI.Controls.PictureBox pictureBoxBrakeInfo;

        #region Dispose Handling
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.PropertyBindings != null)
            {
                foreach (PropertyBinding pb in this.PropertyBindings)
                {
                    pb.Symbol.ValueChangedEvent -= this.EditField1215_TextChanged;                    
                }
            }
            base.Dispose(disposing);   
        }
        
        #endregion

        #region Initialize
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.SuspendLayout();

            if (parameters != null)
            {
                // Initialize the control.
                this.baseInitialize(propertyContainer, parameters);


                // create the PropertyBindings
                PropertyBindings = new PropertyBinding[6];
                int index = 0;

                SymbolProvider.Symbol symbolBrakeSetting = Symbols.getSymbol((ushort)2, (ushort)1215);
                this.PropertyBindings[index] = PropertyBinding.CreatePropertyBinding(this, symbolBrakeSetting, this.Label1215, this.EditField1215, -1);
                this.PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol((ushort)2, (ushort)1226), this.Label1226, this.EditField1226, true, -1);
                this.PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol((ushort)2, (ushort)1227), this.Label1227, this.EditField1227, true, -1);
                this.PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol((ushort)2, (ushort)1228), this.Label1228, this.EditField1228, true, -1);
                this.PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol((ushort)2, (ushort)1216), this.Label1216, this.EditField1216, true, -1);
                this.PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol((ushort)2, (ushort)1217), this.Label1217, this.EditField1217, true, -1);
               
        this.LabelOnOff.Text = new MultiLanguageString("Text_LabelOnOff", typeof(V90Resources)).ToString();
        this.labelBrakeclose.Text = new MultiLanguageString("Text_labelBrakeclose", typeof(V90Resources)).ToString();
        this.labelBrakeOpen.Text = new MultiLanguageString("Text_labelBrakeOpen", typeof(V90Resources)).ToString();
        this.labelRPM2.Text = new MultiLanguageString("Text_RPMSign", typeof(V90Resources)).ToString();
        this.labelRPM1.Text = this.labelRPM2.Text;
        this.label2Digit1.Text = new MultiLanguageString("Text_Digit1", typeof(V90Resources)).ToString();
        this.label2Digit0.Text = new MultiLanguageString("Text_Digit0", typeof(V90Resources)).ToString();
        this.label1Digit1.Text = this.label2Digit1.Text;
        this.label1Digit0.Text = this.label2Digit0.Text;
        this.labelSignal.Text = new MultiLanguageString("Text_labelSignal", typeof(V90Resources)).ToString();
        this.label5t.Text = new MultiLanguageString("Text_TimeSign", typeof(V90Resources)).ToString();
        this.label4t.Text = this.label5t.Text;
        this.label3t.Text = this.label5t.Text;
        this.label2t.Text = this.label5t.Text;
        this.label1t.Text = this.label5t.Text;
        this.labelActivatePulse.Text = new MultiLanguageString("Text_labelActivatePulse", typeof(V90Resources)).ToString();
        this.labelActualSpeed.Text = new MultiLanguageString("Text_labelActualSpeed", typeof(V90Resources)).ToString();
        this.labelSetPointSpeed.Text = new MultiLanguageString("Text_labelSetPointSpeed", typeof(V90Resources)).ToString();

        pictureBoxBrakeInfo.BackgroundImage = s_ImageInformation;
        this.LabelBrakeInfo.Text = new MultiLanguageString("Text_BrakeInfo", typeof(V90Resources)).ToString();

        AdaptVertical();

        this.StateChanged(null, null);

        // initial setup
        EditField1215_TextChanged(null, null);
                // attaching the callback method
                symbolBrakeSetting.ValueChangedEvent += this.EditField1215_TextChanged;
            }

            this.ResumeLayout();
        }
        private void EditField1215_TextChanged(object sender, EventArgs e)
        {
            int val = Convert.ToInt32(this.PropertyBindings[0].Symbol.CurrentValue);
            if (val == 1)
            {
                if (!(bool)this.getPropertyAdapter("CyvetraV90_BrakeSetting").PropertyValue)
                {
                    this.getPropertyAdapter("CyvetraV90_BrakeSetting").PropertyValue = true;
                    ((IPropertyViewUpdate)this.PropertyViewControlWrapper).UpdatePropertyView();
                }
            }
            else
            {
                if ((bool)this.getPropertyAdapter("CyvetraV90_BrakeSetting").PropertyValue)
                {
                    this.getPropertyAdapter("CyvetraV90_BrakeSetting").PropertyValue = false;
                    ((IPropertyViewUpdate)this.PropertyViewControlWrapper).UpdatePropertyView();
                }
            }
            
        }
        #endregion Initialize

        #region DpiAwareness

        protected override void AdaptVertical()
        {
            this.SuspendLayout();
            if (this.PropertyBindings == null)
            {
                this.ResumeLayout(false);
                return;
            }
            int moveValue;

            for (int i = 1; i < 4; i++)
            {
                moveValue = this.PropertyBindings[i].AdditionalOffset;
                if (moveValue > 0)
                {
                    this.PropertyBindings[i].MoveUp(moveValue);
                }
            }


            for (int i = 5; i < this.PropertyBindings.Length; i++)
            {
                moveValue = this.PropertyBindings[i].AdditionalOffset;
                if (moveValue > 0)
                {
                    this.PropertyBindings[i].MoveEditControlDown(moveValue);
                }
            }

            this.ResumeLayout(false);
        }

        protected override void AdaptEditControlWith(int width)
        {
            base.AdaptEditControlWith(width);
            this.SuspendLayout();
            if (this.PropertyBindings == null)
            {
                this.ResumeLayout(false);
                return;
            }
            if (this.LabelBrakeInfo != null)
            {
                Rectangle rectAll = this.LabelBrakeInfo.Bounds;
                int diffWidthAll = width - (rectAll.Left + rectAll.Width);
                this.LabelBrakeInfo.Width += diffWidthAll;
            }
            this.ResumeLayout(true);
        }

        #endregion

        internal override int HelpId
        {
            get
            {
                return 160004;
            }
        }

        #region Constructors
        internal MotorBrakeCtl(IUserControlFactory factory) : base(factory)
        {
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            this.BaseInit();
            this.ResumeLayout();
        }

        internal MotorBrakeCtl() : base()
        {

            InitializeComponent();
            this.BaseInit();
        }

        #endregion

        #region Private Attributes       

        /// <summary>
        /// The image information (used by DPI awareness).
        /// </summary>
        private static readonly Image s_ImageInformation = IconsProvider.GetScaledIconForHDPI(PE.ICO_PE_InfoInformation, "Icons.ICO_PE_InfoInformation").ToBitmap();

        #endregion // Private Attributes
    }
}
