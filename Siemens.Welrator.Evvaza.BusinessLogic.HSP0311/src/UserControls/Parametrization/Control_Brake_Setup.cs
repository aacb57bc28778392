namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using BusinessLogic.HSP0311.Helper;
	using Siemens.Automation.Basics;
	using Siemens.Automation.Basics.DataBinding;
	using Siemens.Automation.UI.Controls;
	using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
	using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
	using Utilities = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities;

	/// <summary>
	/// The brake setup control.
	/// </summary>
	internal partial class Control_Brake_Setup : MddPropertyBindingManager<ControlBrakeSetupVars>, ICustomControlInitialize
	{
		/// <summary>
		/// Values match the stored config parameter; 1 has no member and is shown like no brake
		/// function.
		/// </summary>
		private enum BrakeConfigTypes
		{
			/// <summary>
			/// Not use any brake function
			/// </summary>
			BrakeCfg_NoBrakeFunc = 0,
			/// <summary>
			/// Use Brake Chopper
			/// </summary>
			BrakeCfg_BrakeChopper = 2,
			/// <summary>
			/// Use both Brake Chopper and Motor Holding Brake with PI control
			/// </summary>
			BrakeCfg_BrakeChopper_and_MHB_PI = 3,
			/// <summary>
			/// Use Motor Holding Brake with PI control
			/// </summary>
			BrakeCfg_MHB_PI = 4,
		}

		/// <summary>
		/// Vertical space between two ui visible components
		/// </summary>
		private const int m_SpaceBetweenTwoParams = 6;

		/// <summary>
		/// Get whether MHB PI feature is available.
		/// </summary>
		private bool m_Feature_MHB_PI_Available = false;

		/// <summary>
		/// Standard width of a combo box.
		/// </summary>
		private const int m_ComboBoxStdWidth = 500;

		/// <summary>
		/// Width of a value edit box.
		/// </summary>
		private const int m_EditBoxValueWidth = 150;

		/// <summary>
		/// Left position of the parameter edit components.
		/// </summary>
		private const int m_ParamLeftAlignPos = 300;

		/// <summary>
		/// Width of a parameter label.
		/// </summary>
		private const int m_ParamLabelWidth = 250;

		internal override int HelpId
		{
			// Fixed help topic id for this page.
			get { return 160004; }
		}

		/// <summary>
		/// Initializes a new instance of the Control_Brake_Setup class.
		/// </summary>
		internal Control_Brake_Setup(UserControlFactory factory) : base(factory)
		{
			//
			// This call is required by Windows Forms Designer.
			//
			this.InitializeComponent();

			//
			// Code placed after InitializeComponent() call.
			//
			this.BaseInit();
		}

		/// <summary>
		/// Parameterless constructor used without a factory.
		/// </summary>
		internal Control_Brake_Setup()
		{
			//
			// This call is required by Windows Forms Designer.
			//
			this.InitializeComponent();

			//
			// Code placed after InitializeComponent() call.
			//
			this.BaseInit();
		}

		#region ICustomControlInitialize.Initialize
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			SuspendLayout();

			// Without parameters nothing is bound and no handlers are attached, but the titles and
			// the state update below still run.
			if (parameters != null)
			{
				this.baseInitialize(propertyContainer, parameters);

				//Get whether MHB-PI is available.
				if (Utilities.IsFeatureSupported(this.ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS))
				{
					// Bit 17 of the servo flags feature value enables the holding brake PI fields;
					// without the feature or the bit the flag stays false.
					if ((Utilities.GetFeatureValue(this.ConfigObject,FeatureType.FEATURE_ID_TM_SERVO_FLAGS) &
								Utilities.BIT17) > 0)
					{
						m_Feature_MHB_PI_Available = true;
					}
				}
				this.AddMddProperty(ControlBrakeSetupVars.eId_p6000_BrakeConfig, "Id_p6000_Brake_Config", this.label_p6000_Brake_Config, this.edit_p6000_Brake_Config, true);
				this.AddMddProperty(ControlBrakeSetupVars.eId_p6010_BrakeChopperSwitchOnVoltage, "Id_p6010_Breaking_chopper_switchOn_voltage", this.label_p6010_Breaking_chopper_switchOn_voltage, this.edit_p6010_Breaking_chopper_switchOn_voltage, true);
				this.AddMddProperty(ControlBrakeSetupVars.eId_p6011_BrakeChopperSwitchOffVoltage, "Id_p6011_Breaking_chopper_switchOff_voltage", this.label_p6011_Breaking_chopper_switchOff_voltage, this.edit_p6011_Breaking_chopper_switchOff_voltage, true);
				this.AddMddProperty(ControlBrakeSetupVars.eId_p6020_BrakeResistorTemperature, "Id_p6020_Breaking_resistor_temperatur", this.label_p6020_Breaking_resistor_temperature, this.edit_p6020_Breaking_resistor_temperature, true);
				this.AddMddProperty(ControlBrakeSetupVars.eId_p6021_BrakeResistorTimeConstant, "Id_p6021_Breaking_resistor_time_constant", this.label_p6021_Breaking_resistor_time_constant, this.edit_p6021_Breaking_resistor_time_constant, true);
				this.AddMddProperty(ControlBrakeSetupVars.eId_p6022_BrakeResistorAmbienceTemperature, "Id_p6022_Break_resistance_ambient_temperature", this.label_p6022_Break_resistance_ambient_temperature, this.edit_p6022_Break_resistance_ambient_temperature, true);
				this.AddMddProperty(ControlBrakeSetupVars.eId_p6023_BrakeResistorAmbienceTemperature, "Id_p6023_Break_resistance_ambient_temperature", this.label_p6023_Break_resistance_max_temperature, this.edit_p6023_Break_resistance_max_temperature, true);
				this.AddMddProperty(ControlBrakeSetupVars.eId_p1215_MotorChopperConfig, "Id_p1215_Motor_Chopper_Config", this.label_p1215_Motor_Chopper_Config, this.edit_p1215_Motor_Chopper_Config, true);
				// The three holding brake timing fields are bound only when the PI feature is
				// available; otherwise their controls stay unbound but are still positioned by the
				// layout code.
				if (m_Feature_MHB_PI_Available)
				{
					this.AddMddProperty(ControlBrakeSetupVars.eId_p1226_MotorStepDetectSpeedpoint, "Id_p1226_Motor_StopDetect_Speedpoint", this.label_p1226_Motor_StopDetect_Speedpoint, this.edit_p1226_Motor_StopDetect_Speedpoint, true);
					this.AddMddProperty(ControlBrakeSetupVars.eId_p1216_MotorHoldingBrakeOpeningTime, "Id_p1216_Holding_Brake_Opening_Time", this.label_p1216_Holding_Brake_Opening_Time, this.edit_p1216_Holding_Brake_Opening_Time, true);
					this.AddMddProperty(ControlBrakeSetupVars.eId_p1217_MotorHoldingBrakeClosingTime, "Id_p1217_Holding_Brake_Closing_Time", this.label_p1217_Holding_Brake_Closing_Time, this.edit_p1217_Holding_Brake_Closing_Time, true);
				}

				this.edit_p6000_Brake_Config.SelectedIndexChanged += new EventHandler(this.comboBox_p6000_Brake_Config_SelectedIndexChanged);
				// This subscription has to be removed in Dispose, which looks the adapter up by
				// the same id.
				this.GetMddPropertyAdapter(ControlBrakeSetupVars.eId_p6010_BrakeChopperSwitchOnVoltage).PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.edit_p6010_Breaking_chopper_switchOn_voltage_ValueChanged);
				AdaptVertical();
			}
			//Update Title
			this.label_BrakeChopper_Title.Text = (new MultiLanguageString("Text_BrakeChopperTitle", typeof(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources))).ToString() + ":";
			this.label_MHB_Title.Text = (new MultiLanguageString("Text_MHBTitle", typeof(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources))).ToString() + ":";

			// Runs the initial layout for the current brake config; StateChanged itself calls
			// UpdateUILogic.
			StateChanged(null, null);
			ResumeLayout();
		}
		#endregion

		/// <summary>
		/// Update view for given components with top position is current bottom position of current view.
		/// </summary>
		/// <param name="a_FirstCtrl">First component.</param>
		/// <param name="a_SecondCtrl">Second component.</param>
		/// <param name="a_Visible">Get whether it is visible</param>
		/// <param name="a_VerticalTopPos">Vertical top pos for current view.</param>
		/// <returns></returns>
		private int UpdateParamViewAndReturnVerticalBottomPos(System.Windows.Forms.Control a_FirstCtrl, System.Windows.Forms.Control a_SecondCtrl, bool a_Visible, int a_VerticalTopPos)
		{
			// A missing first control leaves the position unchanged so callers can chain calls
			// safely.
			if (a_FirstCtrl == null)
			{
				return a_VerticalTopPos;
			}

			// 1.First set Visible.
			a_FirstCtrl.Visible = a_Visible;
			if (a_SecondCtrl != null)
			{
				a_SecondCtrl.Visible = a_Visible;
			}

			// 2.Second set Top postition.
			if (a_FirstCtrl.Visible)
			{
				a_VerticalTopPos += m_SpaceBetweenTwoParams;
				a_FirstCtrl.Top = a_VerticalTopPos;
				if (a_SecondCtrl != null)
				{
					a_SecondCtrl.Top = a_VerticalTopPos;
				}

				a_VerticalTopPos += a_FirstCtrl.Height;
			}

			return a_VerticalTopPos;
		}

		/// <summary>
		/// Show|Hide Brake Chopper parameters view.
		/// </summary>
		/// <param name="a_Visible">Get whether it is visible</param>
		/// <param name="a_VerticalTopPos">Vertical top pos for current view.</param>
		/// <param name="a_ShowWithTitle">Whether it is visible with title</param>
		/// <returns></returns>
		private int ShowBrakeChopperParametersViewAndReturnVerticalBottomPos(bool a_Visible, int a_VerticalTopPos, bool a_ShowWithTitle = true)
		{
			// When the title is not wanted it is forced hidden even if the group itself is
			// visible.
			if (a_ShowWithTitle)
			{
				a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.label_BrakeChopper_Title, null, a_Visible, a_VerticalTopPos);
			}
			else
			{
				a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.label_BrakeChopper_Title, null, false, a_VerticalTopPos);
			}

			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p6010_Breaking_chopper_switchOn_voltage, this.label_p6010_Breaking_chopper_switchOn_voltage, a_Visible, a_VerticalTopPos);
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p6011_Breaking_chopper_switchOff_voltage, this.label_p6011_Breaking_chopper_switchOff_voltage, a_Visible, a_VerticalTopPos);
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p6020_Breaking_resistor_temperature, this.label_p6020_Breaking_resistor_temperature, a_Visible, a_VerticalTopPos);
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p6021_Breaking_resistor_time_constant, this.label_p6021_Breaking_resistor_time_constant, a_Visible, a_VerticalTopPos);
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p6022_Break_resistance_ambient_temperature, this.label_p6022_Break_resistance_ambient_temperature, a_Visible, a_VerticalTopPos);
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p6023_Break_resistance_max_temperature, this.label_p6023_Break_resistance_max_temperature, a_Visible, a_VerticalTopPos);
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p1215_Motor_Chopper_Config, this.label_p1215_Motor_Chopper_Config, a_Visible, a_VerticalTopPos);
			return a_VerticalTopPos;
		}

		/// <summary>
		/// Show|Hide Motor Holding Brake parameters view.
		/// </summary>
		/// <param name="a_Visible">Get whether it is visible</param>
		/// <param name="a_VerticalTopPos">Vertical top pos for current view.</param>
		/// <param name="a_ShowWithTitle">Whether it is visible with title</param>
		/// <returns></returns>
		private int ShowMotorHoldingBrakeParametersViewAndReturnVerticalBottomPos(bool a_Visible, int a_VerticalTopPos, bool a_ShowWithTitle = true)
		{
			// When the title is not wanted it is forced hidden even if the group itself is
			// visible.
			if (a_ShowWithTitle)
			{
				a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.label_MHB_Title, null, a_Visible, a_VerticalTopPos);
			}
			else
			{
				a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.label_MHB_Title, null, false, a_VerticalTopPos);
			}
			// The stop-detect speed box is placed 280 pixels below the current position and its
			// result is discarded, so it sits over the timing diagram rather than pushing later
			// rows down. Its anchored label is re-laid out right after because the box moved.
			UpdateParamViewAndReturnVerticalBottomPos(this.edit_p1226_Motor_StopDetect_Speedpoint, null, a_Visible, a_VerticalTopPos + 280);
			UserControlBase.InitializeAnchorLabel(this.label_p1226_Motor_StopDetect_Speedpoint, this.edit_p1226_Motor_StopDetect_Speedpoint, System.Drawing.ContentAlignment.TopRight, m_EditBoxValueWidth, 16, 2);
			// The diagram panel starts 12 pixels below the title, and the returned bottom becomes
			// the base for the opening and closing time boxes. When the panel is hidden the
			// position does not advance, so both boxes land 25 pixels below the title position
			// instead.
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.panel_MHB, null, a_Visible, a_VerticalTopPos + 12);

			// Opening and closing time boxes share the same top, 25 pixels below the panel bottom;
			// only the second call's result is kept, so the row height is counted once. Example:
			// panel bottom 500 gives both boxes a top of 531 (500 + 25 + 6 spacing).
			UpdateParamViewAndReturnVerticalBottomPos(this.edit_p1216_Holding_Brake_Opening_Time, null, a_Visible, a_VerticalTopPos + 25);
			// The label is re-anchored after each move so it follows the box; here it uses the
			// parameter label width instead of the edit box width used at construction.
			UserControlBase.InitializeAnchorLabel(this.label_p1216_Holding_Brake_Opening_Time, this.edit_p1216_Holding_Brake_Opening_Time, System.Drawing.ContentAlignment.TopCenter, m_ParamLabelWidth, 16, 2);
			a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(this.edit_p1217_Holding_Brake_Closing_Time, null, a_Visible, a_VerticalTopPos + 25);
			UserControlBase.InitializeAnchorLabel(this.label_p1217_Holding_Brake_Closing_Time, this.edit_p1217_Holding_Brake_Closing_Time, System.Drawing.ContentAlignment.TopCenter, m_ParamLabelWidth, 16, 2);
			return a_VerticalTopPos;
		}

		/// <summary>
		/// Update related param view according to brake config combobox configuration
		/// </summary>
		/// <param name="a_CurVerticalPos"></param>
		private void UpdateBrakeParameterView(int a_CurVerticalPos = 0)
		{
			this.SuspendLayout();

			IPropertyAdapter p6000_Property = this.GetMddPropertyAdapter(ControlBrakeSetupVars.eId_p6000_BrakeConfig);
			if (p6000_Property != null)
			{
				// The stored value is converted through decimal before the int cast, so a
				// fractional or boxed numeric value still matches the enum cases; a value that
				// cannot be converted throws here.
				switch ((int)Convert.ToDecimal(p6000_Property.PropertyValue))
				{
					case (int)BrakeConfigTypes.BrakeCfg_BrakeChopper:
						{
							a_CurVerticalPos = ShowBrakeChopperParametersViewAndReturnVerticalBottomPos(true, a_CurVerticalPos);
							// The hidden group still gets its visibility set so that controls
							// shown by a previous mode are cleared.
							ShowMotorHoldingBrakeParametersViewAndReturnVerticalBottomPos(false, a_CurVerticalPos, false);
						}
						break;
					case (int)BrakeConfigTypes.BrakeCfg_MHB_PI:
						{
							// Hiding without the title keeps the position unchanged, so the
							// holding brake group starts directly under the combo box.
							a_CurVerticalPos = ShowBrakeChopperParametersViewAndReturnVerticalBottomPos(false, a_CurVerticalPos, false);
							ShowMotorHoldingBrakeParametersViewAndReturnVerticalBottomPos(true, a_CurVerticalPos);
						}
						break;
					case (int)BrakeConfigTypes.BrakeCfg_BrakeChopper_and_MHB_PI:
						{
							a_CurVerticalPos = ShowBrakeChopperParametersViewAndReturnVerticalBottomPos(true, a_CurVerticalPos);
							ShowMotorHoldingBrakeParametersViewAndReturnVerticalBottomPos(true, a_CurVerticalPos);
						}
						break;
					case (int)BrakeConfigTypes.BrakeCfg_NoBrakeFunc:
					// Value 1 and any other value not listed fall into this branch and hide both
					// groups.
					default:
						{
							// With both groups hidden the returned position is not needed.
							ShowBrakeChopperParametersViewAndReturnVerticalBottomPos(false, a_CurVerticalPos, false);
							ShowMotorHoldingBrakeParametersViewAndReturnVerticalBottomPos(false, a_CurVerticalPos, false);
						}
						break;
				}
			}

			this.ResumeLayout();
		}

		/// <summary>
		/// Update related param view according to brake config combobox configuration
		/// </summary>
		private void UpdateUILogic()
		{
			// Layout starts at the combo box bottom, so the first visible row gets a top of combo
			// bottom plus 6.
			UpdateBrakeParameterView(this.edit_p6000_Brake_Config.Bottom);
		}

		/// <summary>
		/// Updates the parameter view when the brake configuration changes.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void comboBox_p6000_Brake_Config_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateUILogic();
		}
		/// <summary>
		/// LLMDP-2304 change of the braking chopper switch on leads to change the default settings of the voltage switch off
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void edit_p6010_Breaking_chopper_switchOn_voltage_ValueChanged(object sender, EventArgs e)
		{
			// The property adapter event can arrive after the control was disposed, so no control
			// access is made then.
			if (this.IsDisposed)
			{
				return;
			}

			PropertyBindingMDD mddProperty = this.GetMddProperty(ControlBrakeSetupVars.eId_p6011_BrakeChopperSwitchOffVoltage);
			if (mddProperty != null)
			{
				// The switch-off value depends on the switch-on value, so it is reread from the
				// model and repainted at once.
				mddProperty.UpdateDataFromMDD();
				mddProperty.EditControl.Invalidate();
				mddProperty.EditControl.Update();
			}
		}

		/// <summary>
		/// Updates the state.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.StateEventArg"/> instance containing the event data.</param>
		protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.StateEventArg e)
		{
			// State events can arrive after disposal; touching controls then would fail.
			if (this.IsDisposed)
			{
				return;
			}
			// The layout is refreshed before the base handler runs.
			this.UpdateUILogic();
			base.StateChanged(sender, e);
		}
	}
}
