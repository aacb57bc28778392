#pragma warning disable 1591

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
	using System;
	using Siemens.Automation.Basics;
	using Siemens.Automation.Basics.DataBinding;
	using Siemens.Automation.UI.Controls;
	
	
	partial class Control_Brake_Setup
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (edit_p6000_Brake_Config != null) {
					edit_p6000_Brake_Config.SelectedIndexChanged -= new EventHandler(this.comboBox_p6000_Brake_Config_SelectedIndexChanged);
				}
				var mddProperty = GetMddPropertyAdapter(ControlBrakeSetupVars.eId_p6010_BrakeChopperSwitchOnVoltage);
				if (mddProperty != null) {
					mddProperty.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(this.edit_p6010_Breaking_chopper_switchOn_voltage_ValueChanged);
				}
				base.Dispose(disposing);
			}
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Brake_Setup));
			this.panel_MHB = new Siemens.Automation.UI.Controls.Panel();
			this.edit_p6000_Brake_Config = new Siemens.Automation.UI.Controls.ComboBox();
			this.edit_p6010_Breaking_chopper_switchOn_voltage = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p6011_Breaking_chopper_switchOff_voltage = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p6020_Breaking_resistor_temperature = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p6021_Breaking_resistor_time_constant = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p6022_Break_resistance_ambient_temperature = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p6023_Break_resistance_max_temperature = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p1215_Motor_Chopper_Config = new Siemens.Automation.UI.Controls.ComboBox();
			this.edit_p1226_Motor_StopDetect_Speedpoint = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p1216_Holding_Brake_Opening_Time = new Siemens.Automation.UI.Controls.TextBox();
			this.edit_p1217_Holding_Brake_Closing_Time = new Siemens.Automation.UI.Controls.TextBox();
			this.label_p6000_Brake_Config = new Siemens.Automation.UI.Controls.Label();
			this.label_p6010_Breaking_chopper_switchOn_voltage = new Siemens.Automation.UI.Controls.Label();
			this.label_p6011_Breaking_chopper_switchOff_voltage = new Siemens.Automation.UI.Controls.Label();
			this.label_p6020_Breaking_resistor_temperature = new Siemens.Automation.UI.Controls.Label();
			this.label_p6021_Breaking_resistor_time_constant = new Siemens.Automation.UI.Controls.Label();
			this.label_p6022_Break_resistance_ambient_temperature = new Siemens.Automation.UI.Controls.Label();
			this.label_p6023_Break_resistance_max_temperature = new Siemens.Automation.UI.Controls.Label();
			this.label_p1215_Motor_Chopper_Config = new Siemens.Automation.UI.Controls.Label();
			this.label_p1226_Motor_StopDetect_Speedpoint = new Siemens.Automation.UI.Controls.Label();
			this.label_p1216_Holding_Brake_Opening_Time = new Siemens.Automation.UI.Controls.Label();
			this.label_p1217_Holding_Brake_Closing_Time = new Siemens.Automation.UI.Controls.Label();
			this.label_BrakeChopper_Title = new Siemens.Automation.UI.Controls.Label();
			this.label_MHB_Title = new Siemens.Automation.UI.Controls.Label();
			this.SuspendLayout();
			#region Manual Added
			// Add non-depended position components
			this.panel_MHB.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.MHB;
			this.panel_MHB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel_MHB.Location = new System.Drawing.Point(190, 100);
			this.panel_MHB.Size = new System.Drawing.Size(459, 393);
			this.panel_MHB.TabStop = false;
			UserControlBase.InitializeComboBox(this.edit_p6000_Brake_Config, m_ParamLeftAlignPos, 0, m_ComboBoxStdWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p6010_Breaking_chopper_switchOn_voltage, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p6011_Breaking_chopper_switchOff_voltage, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p6020_Breaking_resistor_temperature, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p6021_Breaking_resistor_time_constant, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p6022_Break_resistance_ambient_temperature, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p6023_Break_resistance_max_temperature, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeComboBox(this.edit_p1215_Motor_Chopper_Config, m_ParamLeftAlignPos, 0, m_ComboBoxStdWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p1226_Motor_StopDetect_Speedpoint, this.panel_MHB.Location.X - m_EditBoxValueWidth, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p1216_Holding_Brake_Opening_Time, m_ParamLeftAlignPos - 40, 0, m_EditBoxValueWidth, 18);
			UserControlBase.InitializeTextBox(this.edit_p1217_Holding_Brake_Closing_Time, m_ParamLeftAlignPos + 210, 0, m_EditBoxValueWidth, 18);
			// Anchored label depending on the position components
			UserControlBase.InitializeAnchorLabel(this.label_p6000_Brake_Config, this.edit_p6000_Brake_Config, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			this.label_p6000_Brake_Config.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			UserControlBase.InitializeAnchorLabel(this.label_p6010_Breaking_chopper_switchOn_voltage, this.edit_p6010_Breaking_chopper_switchOn_voltage, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p6011_Breaking_chopper_switchOff_voltage, this.edit_p6011_Breaking_chopper_switchOff_voltage, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p6020_Breaking_resistor_temperature, this.edit_p6020_Breaking_resistor_temperature, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p6021_Breaking_resistor_time_constant, this.edit_p6021_Breaking_resistor_time_constant, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p6022_Break_resistance_ambient_temperature, this.edit_p6022_Break_resistance_ambient_temperature, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p6023_Break_resistance_max_temperature, this.edit_p6023_Break_resistance_max_temperature, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p1215_Motor_Chopper_Config, this.edit_p1215_Motor_Chopper_Config, System.Drawing.ContentAlignment.MiddleLeft, m_ParamLabelWidth, 16, 2);
			this.label_p1215_Motor_Chopper_Config.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			UserControlBase.InitializeAnchorLabel(this.label_p1226_Motor_StopDetect_Speedpoint, this.edit_p1226_Motor_StopDetect_Speedpoint, System.Drawing.ContentAlignment.TopRight, m_EditBoxValueWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p1216_Holding_Brake_Opening_Time, this.edit_p1216_Holding_Brake_Opening_Time, System.Drawing.ContentAlignment.TopCenter, m_EditBoxValueWidth, 16, 2);
			UserControlBase.InitializeAnchorLabel(this.label_p1217_Holding_Brake_Closing_Time, this.edit_p1217_Holding_Brake_Closing_Time, System.Drawing.ContentAlignment.TopCenter, m_EditBoxValueWidth, 16, 2);
			// Add label independed from other components
			UserControlBase.InitializeLabel(this.label_BrakeChopper_Title, 0, 0, m_ParamLeftAlignPos, 18, true);
			UserControlBase.InitializeLabel(this.label_MHB_Title, 0, 0, m_ParamLeftAlignPos, 18, true);
				#endregion
			//
			// Control_Brake_Setup
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panel_MHB);
			this.Controls.Add(this.edit_p6000_Brake_Config);
			this.Controls.Add(this.edit_p6010_Breaking_chopper_switchOn_voltage);
			this.Controls.Add(this.edit_p6011_Breaking_chopper_switchOff_voltage);
			this.Controls.Add(this.edit_p6020_Breaking_resistor_temperature);
			this.Controls.Add(this.edit_p6021_Breaking_resistor_time_constant);
			this.Controls.Add(this.edit_p6022_Break_resistance_ambient_temperature);
			this.Controls.Add(this.edit_p6023_Break_resistance_max_temperature);
			this.Controls.Add(this.edit_p1215_Motor_Chopper_Config);
			this.Controls.Add(this.edit_p1226_Motor_StopDetect_Speedpoint);
			this.Controls.Add(this.edit_p1216_Holding_Brake_Opening_Time);
			this.Controls.Add(this.edit_p1217_Holding_Brake_Closing_Time);
			this.Controls.Add(this.label_p6000_Brake_Config);
			this.Controls.Add(this.label_p6010_Breaking_chopper_switchOn_voltage);
			this.Controls.Add(this.label_p6011_Breaking_chopper_switchOff_voltage);
			this.Controls.Add(this.label_p6020_Breaking_resistor_temperature);
			this.Controls.Add(this.label_p6021_Breaking_resistor_time_constant);
			this.Controls.Add(this.label_p6022_Break_resistance_ambient_temperature);
			this.Controls.Add(this.label_p6023_Break_resistance_max_temperature);
			this.Controls.Add(this.label_p1215_Motor_Chopper_Config);
			this.Controls.Add(this.label_p1226_Motor_StopDetect_Speedpoint);
			this.Controls.Add(this.label_p1216_Holding_Brake_Opening_Time);
			this.Controls.Add(this.label_p1217_Holding_Brake_Closing_Time);
			this.Controls.Add(this.label_BrakeChopper_Title);
			this.Controls.Add(this.label_MHB_Title);
			this.Size = new System.Drawing.Size(642, 400);
			this.TabIndex = 0;
			this.ResumeLayout(false);
		}
		
		#endregion

		#region Manual Added

		private Panel panel_MHB;
		private ComboBox edit_p6000_Brake_Config;
		private TextBox edit_p6010_Breaking_chopper_switchOn_voltage;
		private TextBox edit_p6011_Breaking_chopper_switchOff_voltage;
		private TextBox edit_p6020_Breaking_resistor_temperature;
		private TextBox edit_p6021_Breaking_resistor_time_constant;
		private TextBox edit_p6022_Break_resistance_ambient_temperature;
		private TextBox edit_p6023_Break_resistance_max_temperature;
		private ComboBox edit_p1215_Motor_Chopper_Config;
		private TextBox edit_p1226_Motor_StopDetect_Speedpoint;
		private TextBox edit_p1216_Holding_Brake_Opening_Time;
		private TextBox edit_p1217_Holding_Brake_Closing_Time;
		private Label label_p6000_Brake_Config;
		private Label label_p6010_Breaking_chopper_switchOn_voltage;
		private Label label_p6011_Breaking_chopper_switchOff_voltage;
		private Label label_p6020_Breaking_resistor_temperature;
		private Label label_p6021_Breaking_resistor_time_constant;
		private Label label_p6022_Break_resistance_ambient_temperature;
		private Label label_p6023_Break_resistance_max_temperature;
		private Label label_p1215_Motor_Chopper_Config;
		private Label label_p1226_Motor_StopDetect_Speedpoint;
		private Label label_p1216_Holding_Brake_Opening_Time;
		private Label label_p1217_Holding_Brake_Closing_Time;
		private Label label_BrakeChopper_Title;
		private Label label_MHB_Title;

		#endregion
	}
}
