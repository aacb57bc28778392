#region Module Header
// ----------------------------------------------------------------------------------------------------------------------
// Module      : Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Limitation
//
// File        : RampDownTimeTPLimitationCtl.Designer.cs
// ----------------------------------------------------------------------------------------------------------------------

#endregion

#region Using directives

using System.Drawing;

using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties;

#endregion

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Limitation
{
	#region Using directives

	#endregion

	partial class RampDownTimeTPLimitationCtl
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RampDownTimeTPLimitationCtl));
			this.LabelDelayTime = new Siemens.Automation.UI.Controls.Label();
			this.EditFieldDelayTime = new Siemens.Automation.UI.Controls.TextBox();
			this.LabelP1121 = new Siemens.Automation.UI.Controls.Label();
			this.EditFieldP1121 = new Siemens.Automation.UI.Controls.TextBox();
			this.LabelP1135 = new Siemens.Automation.UI.Controls.Label();
			this.EditFieldP1135 = new Siemens.Automation.UI.Controls.TextBox();
			this.pictureBoxRampDownTimeWarning = new Siemens.Automation.UI.Controls.PictureBox();
			this.pictureBoxStLine = new Siemens.Automation.UI.Controls.PictureBox();
			this.LabelRampDownTimeWarning = new Siemens.Automation.UI.Controls.Label();
			this.AcceptedButton = new Siemens.Automation.UI.Controls.Button();
			this.LabelCaption = new Siemens.Automation.UI.Controls.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRampDownTimeWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditFieldDelayTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditFieldP1121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditFieldP1135)).BeginInit();
			this.SuspendLayout();
			// 
			// LabelCaption
			// 
			this.LabelCaption.Location = new System.Drawing.Point(0, 0);
            this.LabelCaption.Font = new Font("Siemens TIA Portal Basic", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(14f), FontStyle.Bold, GraphicsUnit.Pixel);
			LabelCaption.Name = "LabelCaption";
			LabelCaption.Size = new System.Drawing.Size(500, 20);
			// 
			// pictureBoxRampDownTimeWarning
			// 
			this.pictureBoxRampDownTimeWarning.BackgroundImage = ((System.Drawing.Image)(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_PE_InfoWarning));
			this.pictureBoxRampDownTimeWarning.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(System.Windows.Forms.ImageLayout.Zoom));
			this.pictureBoxRampDownTimeWarning.ControlToolTipSupport = null;
			this.pictureBoxRampDownTimeWarning.Location = new System.Drawing.Point(10, 30);
			this.pictureBoxRampDownTimeWarning.Name = "pictureBoxRampDownTimeWarning";
			this.pictureBoxRampDownTimeWarning.Size = new System.Drawing.Size(30, 30);
			// 
			// LabelRampDownTimeWarning
			// 
			this.LabelRampDownTimeWarning.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.Single));
			this.LabelRampDownTimeWarning.Location = new System.Drawing.Point(50, 30);
			this.LabelRampDownTimeWarning.Name = "LabelRampDownTimeWarning";
			this.LabelRampDownTimeWarning.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotUsed;
			this.LabelRampDownTimeWarning.Size = new System.Drawing.Size(600, 18);
			this.LabelRampDownTimeWarning.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.WithoutFrame));
			this.LabelRampDownTimeWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelDelayTime
			// 
			this.LabelDelayTime.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.DoubleExtended));
			this.LabelDelayTime.Location = new System.Drawing.Point(3, 60);
			this.LabelDelayTime.Name = "LabelDelayTime";
			this.LabelDelayTime.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotUsed;
			this.LabelDelayTime.Size = new System.Drawing.Size(200, 50);
			this.LabelDelayTime.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.WithoutFrame));
			this.LabelDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;	
			// 
			// EditFieldDelayTime
			// 
			this.EditFieldDelayTime.Location = new System.Drawing.Point(3, 115);
			this.EditFieldDelayTime.Name = "EditFieldDelayTime";
			this.EditFieldDelayTime.ShouldValidateValue = true;
			this.EditFieldDelayTime.Size = new System.Drawing.Size(180, 18);
			this.EditFieldDelayTime.Text = "";
			this.EditFieldDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditFieldDelayTime.ReadOnly = true;
			this.EditFieldDelayTime.ShowUnitText = true;
			// 
			// pictureBoxStLine
			// 
			this.pictureBoxStLine.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Path_55_Big;
			this.pictureBoxStLine.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(System.Windows.Forms.ImageLayout.Zoom));
			this.pictureBoxStLine.ControlToolTipSupport = null;
			this.pictureBoxStLine.Location = new System.Drawing.Point(183, 90);
			this.pictureBoxStLine.Name = "pictureBoxStLine";
			this.pictureBoxStLine.Size = new System.Drawing.Size(261, 70);
			this.pictureBoxStLine.Controls.Add(this.AcceptedButton);
			this.AcceptedButton.Location = new System.Drawing.Point(100, 10);
			this.AcceptedButton.Name = "AcceptedButton";
			this.AcceptedButton.Size = new System.Drawing.Size(100, 50);
			this.AcceptedButton.UseVisualStyleBackColor = true;
			this.AcceptedButton.Click += new System.EventHandler(this.AcceptedButton_Click);
			// 
			// LabelP1121
			// 
			this.LabelP1121.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.DoubleExtended));
			this.LabelP1121.Location = new System.Drawing.Point(441, 90);
			this.LabelP1121.Name = "LabelP1121";
			this.LabelP1121.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotUsed;
			this.LabelP1121.Size = new System.Drawing.Size(240, 18);
			this.LabelP1121.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.WithoutFrame));
			this.LabelP1121.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditFieldP1121
			// 
			this.EditFieldP1121.Location = new System.Drawing.Point(444, 115);
			this.EditFieldP1121.Name = "EditFieldP1121";
			this.EditFieldP1121.ShouldValidateValue = true;
			this.EditFieldP1121.Size = new System.Drawing.Size(180, 18);
			this.EditFieldP1121.Text = "";
			this.EditFieldP1121.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.EditFieldP1121.ShowUnitText = true;
			// 
			// LabelP1135
			// 
			this.LabelP1135.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(Siemens.Automation.UI.Controls.LabelLine.DoubleExtended));
			this.LabelP1135.Location = new System.Drawing.Point(680, 90);
			this.LabelP1135.Name = "LabelP1135";
			this.LabelP1135.SchemaType = Siemens.Automation.UI.Controls.SchemaType.NotUsed;
			this.LabelP1135.Size = new System.Drawing.Size(240, 18);
			this.LabelP1135.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(Siemens.Automation.UI.Controls.LabelStyle.WithoutFrame));
			this.LabelP1135.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditFieldP1135
			// 
			this.EditFieldP1135.Location = new System.Drawing.Point(680, 115);
			this.EditFieldP1135.Name = "EditFieldP1135";
			this.EditFieldP1135.ShouldValidateValue = true;
			this.EditFieldP1135.Size = new System.Drawing.Size(180, 18);
			this.EditFieldP1135.Text = "";
			this.EditFieldP1135.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// RampDownTimeTPLimitationCtl
			//
			this.Size = new System.Drawing.Size(1000, 500);
			this.Controls.Add(this.pictureBoxRampDownTimeWarning);
			this.Controls.Add(this.pictureBoxStLine);
			this.Controls.Add(this.LabelCaption);
			this.Controls.Add(this.LabelRampDownTimeWarning);
			
			this.Controls.Add(this.LabelP1121);
			this.Controls.Add(this.EditFieldP1121);
			this.Controls.Add(this.LabelP1135);
			this.Controls.Add(this.EditFieldP1135);

			this.Controls.Add(this.LabelDelayTime);
			this.Controls.Add(this.EditFieldDelayTime);

			this.Name = "RampDownTimeTPLimitationCtl";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRampDownTimeWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditFieldDelayTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditFieldP1121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditFieldP1135)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStLine)).EndInit();
			this.ResumeLayout(false);
		}
		private Label LabelDelayTime;
		private TextBox EditFieldDelayTime;
		private PictureBox pictureBoxRampDownTimeWarning;
		private PictureBox pictureBoxStLine;
		private Label LabelRampDownTimeWarning;
		private Label LabelP1121;
		private TextBox EditFieldP1121;
		private Label LabelP1135;
		private TextBox EditFieldP1135;
		private Button AcceptedButton;
		private Label LabelCaption;
	}
}
