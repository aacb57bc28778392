/*
 * Windows Forms user control that runs two commissioning functions of a servo drive over an online
 * connection: encoder and pole-pair detection, and controlled system detection (called OBT and CSD
 * in the code). Initialize builds the group boxes, binds device parameters under m_ePropAdaptIx
 * indices and starts a 100 ms timer. Each tick reads the module and commissioning state from those
 * bindings, sends a heartbeat job when one is due, and has the Update...View methods enable
 * controls and move the running job forward. A CSD run is a chain: resistor detection, then
 * regulator calculation and a trace job built from a computed speed curve, then trace upload and
 * inertia evaluation. The results are collected in m_AllOBTParams, sent to the device, compared
 * with the online values, and can be saved to the offline project or to a CSV file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.Transactions;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
	/// <summary>
	/// Every GetMddProperty call in this class reads a binding added in
	/// CreateAndSetMddPropertyBindings under an m_ePropAdaptIx index.
	/// ICustomControlInitialize.Initialize is what makes the control usable: the constructors only
	/// build the layout, so m_CommComHndl, the trace manager and the timer stay null until
	/// Initialize runs with non-null parameters.
	/// </summary>
	internal class Control_Ident_Enc_Poles : MddPropertyBindingManager<m_ePropAdaptIx>, ICustomControlInitialize
	{
		/// <summary>
		/// The values equal the raw device codes of the motor type parameter, so GetOnlineMotorType
		/// can cast a ushort straight to this enum. PMSM and Stepper are adjacent (26 and 27), and
		/// the range checks in GetOnlineMotorType and IsValidMotorTypeForCommissioning depend on
		/// that.
		/// </summary>
		private enum MotorType : int
		{	/* Id_p300_Motor_Type_Config*/
			eMotorType_Unknown = -1,
			eMotorType_NoMotor = 0,	
			eMotorType_PMSM = 26,
			eMotorType_Stepper = 27
		}

		/* Type of the parameter calculations for the speed regulator */
		public enum SpeedRegParamCalcType : int 
		{
			/* Speed regulator calculation derived from default motor load moment */
			SpeedReg_Type_Default = 0,
			/* Speed regulator calculation derived from detected motor load moment */
			SpeedReg_Type_DetTotal = 1,
			/* Speed regulator calculation derived from external load moment */
			SpeedReg_Type_ExtLoad = 2,
			/* Speed regulator calculation derived from detected motor load moment 
			 * but if motor load moment is default -> used double rotor moment if inertia */
			SpeedReg_Type_UseDblRotorMomentIfLoadIsDefault = 3
		}

		/// <summary>
		/// This is a Windows Forms timer, so OnProgressTimedEvent runs on the UI thread and can
		/// touch controls directly. Any blocking call inside a tick, such as the Thread.Sleep
		/// pauses in the job chain, also holds up painting and input for that time.
		/// </summary>
		private System.Windows.Forms.Timer m_ModuleStateCheckTimer;									/* Timer for timed queries */
		/// <summary>
		/// Countdown set to 4 when a heartbeat job is sent and lowered by one per tick. While it is
		/// above zero, GetConnectedModuleState reports modStat_COMMISSIONING_Heartbeat instead of
		/// plain commissioning. Because OnProgressTimedEvent only sends a heartbeat in the plain
		/// state, no new heartbeat can go out during those ticks.
		/// </summary>
		private int                        m_HeartbeatRunning;										/* Flag while waiting for heartbeat after SD has switched to state 
																									   'commissioning mode' */
		private bool                       m_PrevDatasetCallResult = true;							/* Result of last dataset read/write */
		/// <summary>
		/// Integer form of the identification current. EncoderDetectionStart_Click sends its value
		/// as the only element of the pole detection job's parameter list.
		/// </summary>
		private IPropertyAdapter           CommissioningEncIdent_Current_Integer_PropAdapt = null;	/* Propertyadapter for parameter 'Id_p329_Commissioning_Enc_Ident_Current_integer' */
		/// <summary>
		/// Ticks since the last heartbeat. OnProgressTimedEvent sends a heartbeat once this exceeds
		/// 3000 / 100 = 30, so heartbeats follow each other after about 31 ticks, roughly 3.1 s.
		/// </summary>
		private int						   m_UpdCycleCtrForHeartbeat = 0;							/* Counter for query cycles with 'Heartbeat' telegram */
		/// <summary>
		/// Makes the FINISHED_ERR branch of UpdateEncPolesBoxView show its dialog and send its
		/// acknowledge only once, even though that branch runs on every tick until the state
		/// changes. It is cleared when a job is started and after resistor handling.
		/// </summary>
		private bool					   m_CmdErrorResultFlag = false;							/* Flag to show error result of command*/
		/// <summary>
		/// Supplies the value that replaces the identification current while that current is still
		/// at its default. It is also exported as parameter 305 with the used parameters.
		/// </summary>
		private IPropertyAdapter 		   PropAdapt_Id_p305_Motor_Rated_Current = null;			/* Propertyadapter for parameter 'Id_p305_Motor_Rated_Current' */
		/// <summary>
		/// Read only for the parameter export, where its value is added as parameter 323.
		/// </summary>
		private IPropertyAdapter 		   PropAdapt_Id_p323_Motor_Max_Current = null;				/* Propertyadapter for parameter 'Id_p323_Motor_Max_Current' */
		/// <summary>
		/// Read only for the parameter export, where its value is added as parameter 316. The
		/// torque constant used in the evaluation is read from the offline project instead.
		/// </summary>
		private IPropertyAdapter 		   PropAdapt_Id_p316_Motor_Torque_Constant = null;			/* Propertyadapter for parameter 'Id_p316_Motor_Torque_Constant' */
		/// <summary>
		/// Kept in step with the revert-direction checkbox by its CheckedChanged handler.
		/// CalculateTravelCurve and DoLoadDetectionHandling read the checkbox itself, not this
		/// adapter.
		/// </summary>
		private IPropertyAdapter 		   PropAdapt_Id_p8991_Direction_Revertion = null;			/* Propertyadapter for direction of motor movement */
		/// <summary>
		/// Stores the selected commissioning function each time the radio selection changes, so
		/// getLastCommissioningState can restore that selection when Initialize runs again.
		/// </summary>
		private IPropertyAdapter 		   PropAdapt_Id_p9992_LastCommissioningState = null;		/* Last commissioning state */


		/// <summary>
		/// Timer interval in ms. The same constant is the upper limit of the measuring-dynamic
		/// textbox and slider, and the forward inertia for dynamic factor 2, so changing it also
		/// changes those two values.
		/// </summary>
		private const int                  m_UpdateCycleTimeMs = 100;								/* Update cycle time for querying the device state */
		/// <summary>
		/// Divided by m_UpdateCycleTimeMs, this gives the tick threshold of 30 used for heartbeat
		/// spacing.
		/// </summary>
		private const int                  m_HeartbeatCycleTimeMs = 3000;							/* Cycle time for querying the device state by sending
																									   telegrams containing 'Hearbeat' command. This is needed 
																									   to periodically tell the device, that software is still in 
																									   commissioning mode. Otherwise device falls back to normal 
																									   operation. */

		private double 					   m_StartTime = 0;											/* Start time of recording phase of speed setpoint curve */
		/// <summary>
		/// m_StartTime and m_EndTime are filled from the recording phase in CalculateTravelCurve,
		/// in seconds. GetSysRepDetectionParameters sends them in hundredths, so 1.25 s becomes
		/// 125.
		/// </summary>
		private double 					   m_EndTime = 0;											/* End time of recording phase of speed setpoint curve */

		/* Control loop detection components */
		private	ControlLoopDetection       CurCtrlLoopDet;										/*!< loop detection with current time trace analysis */
		/// <summary>
		/// Created in Initialize. Every job start, heartbeat, acknowledge and regulator transfer
		/// goes through it. Its CurrentActiveFunction decides which pair of boxes the view shows
		/// and which branch of the FINISHED_OK handling runs.
		/// </summary>
		private CommissioningCommunicationHandling m_CommComHndl;								/*!< Object for handling communication between HMI and SD-Module.
																									This object is also implementing queueing of HMI commands.*/
		private TraceDataManager 		   		   m_TraceHndl;									/*!< Object for handling upload of trace data */
		/// <summary>
		/// Built by CalculateTravelCurve and then extended in place with a mirrored backward half.
		/// GetSysRepDetectionParameters sends every point of it, and DoLoadDetectionHandling passes
		/// a copy of it to the evaluation.
		/// </summary>
		private SpeedSetpointCurve 				   speedSetpointCurve = null;					/*!< Object containing the speed setpoint curve with acceleration/deceleration handling */
		/// <summary>
		/// Number of curve points before the mirrored half was appended. It is passed with the
		/// curve to the SpeedSetpointCurve copy that DoLoadDetectionHandling evaluates.
		/// </summary>
		private int 		     				   forwardSetpointCount = 0;					/*!< Counter for loop detection; count of setpoints, needed for trace data analysis */
		/// <summary>
		/// Set in ControlledSystemDetection_Click when the online current regulator values equal
		/// their defaults. It is one of the three conditions that lead DoResistorDetectionHandling
		/// to recalculate the speed regulator.
		/// </summary>
		private bool							   isParamsDefaultPath = false;					/*!< Flag, if current control regulator params are default values */
		/// <summary>
		/// Set from one bit of the feature word in Initialize. When it is true and the encoder is
		/// iQ, Initialize preselects CSD.
		/// </summary>
		private bool							   m_Feature_OBT_Available = false;				/* OBT feature supported in SD-HW */
		/// <summary>
		/// Set from another bit of the feature word before the bindings are created.
		/// CreateAndSetMddPropertyBindings adds the Hall value bindings only when this is true.
		/// </summary>
		private bool							   m_Feature_Hall_Enc_Available = false;			/* Hall encoder feature supported in SD-HW */

		/* Current OBT parameters */
		private AllOBTParams 					   m_AllOBTParams = new AllOBTParams();			/* All OBT parameters which will be used for writing in device */
		/* Previous OBT parameters needed for checking the parameter transfer state */
		private AllOBTParams 					   m_PrevOBTParams = new AllOBTParams();		/* All OBT parameters before last OBT detection */

		private List<double> 					   listTime = new List<double>();
		private List<double> 					   listSpeed = new List<double>();
		/// <summary>
		/// Rebuilt by SetUsedParametersForControlledSystemDetection after each resistor detection.
		/// SaveResultDataToFile appends it beside the result rows of the CSV file.
		/// </summary>
		private List<ParameterHelper> 			   usedParameterValues = new List<ParameterHelper>();

		/// <summary>
		/// Only incremented by WriteDebug; nothing else in this class reads it.
		/// </summary>
		private int								   nDbgCtr = 0;	
		/// <summary>
		/// Vertical gap in pixels that InitializeComponent leaves between stacked group boxes in
		/// each column.
		/// </summary>
		private int								   nSpaceBetweenGroupBoxes = 10;

		/* Controls */
		private CommissioningConnectionClass       boxCommIdentConnection;								/* Communication model object */
		/// <summary>
		/// All five boxes are created by InitCompCreateViewObjects during InitializeComponent. They
		/// therefore exist before Initialize sets their texts and handlers, and before any binding
		/// refers to their controls.
		/// </summary>
		private CommissioningEncPolesDetectionClass	boxCommIdentEncPoles;								/* Encoder-Pole detection model object */
		private CommissioningEncPolesValuesClass	boxCommIdentEncValues;								/* Encoder-Pole Values model object */
		private CommissioningSystemDetectionClass  boxControlledSystemDetection;						/* OBT detection model object */
		private CommissioningSystemValuesClass		boxControlledSystemValues;							/* OBT values model object */

		internal override int HelpId
		{
			get { return 160004; }
		}


		#region View methods

		/// <summary>
		/// Builds the layout, calls BaseInit, and creates the loop-detection object that
		/// DoLoadDetectionHandling and SaveResultDataToFile use. Initialize must still run before
		/// any device communication, binding or timer exists.
		/// </summary>
		internal Control_Ident_Enc_Poles(UserControlFactory factory)
			: base(factory)
		{
			InitializeComponent();
			this.BaseInit();
			CurCtrlLoopDet = new ControlLoopDetection();
		}

		/* For designer support */
		internal Control_Ident_Enc_Poles() : base()
		{
			// This path does not create CurCtrlLoopDet, so evaluation and CSV export depend on the
			// factory constructor.
			InitializeComponent();
			this.BaseInit();
		}


		/// <summary>
		/// Create and set all MDD propertie bindings
		/// </summary>
		private void CreateAndSetMddPropertyBindings()
		{
			/* Binding of the offline value, returned together with the online binding */
			PropertyBindingMDD offlineBinding = null;

			/* Motor type */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorType, "Id_p300_Motor_Type_Config", 
								boxCommIdentEncPoles.label_Id_Id_p300_Motor_Type_Config, boxCommIdentEncPoles.combobox_Id_p300_Motor_Type_Config, true);
			/* Encoder type */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_EncType, "Id_p404_Encoder_Type_Config", 
								boxCommIdentEncPoles.label_Id_p404_Encoder_Type_Config, boxCommIdentEncPoles.combobox_Id_p404_Encoder_Type_Config, true);
			/* Commissioning encoder identification current */ 
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CommIdCurrent, "Id_p329_Commissioning_Enc_Ident_Current", 
								boxCommIdentEncPoles.label_Id_p329_Commissioning_Enc_Ident_Current, boxCommIdentEncPoles.textbox_Id_p329_Commissioning_Enc_Ident_Current, true);
			/* Dynamic factor */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_DynamicFactor, "Id_p5292_Dynamic_Factor",
								boxControlledSystemDetection.label_Id_p5292_Dynamic_Factor, boxControlledSystemDetection.combobox_Id_p5292_Dynamic_Factor, true);
			/* Parameter identification dynamics for CSD */ 
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MeasuringDynamic, "Id_p8990_MeasuringDynamic", 
								boxControlledSystemDetection.label_Id_p8990_MeasuringDynamic, boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic, true);
			/* Maximum revolutions for CSD */ 
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MaxRevolutions, "Id_p8991_Max_Revolutions", 
								boxControlledSystemDetection.label_Id_p8991_Max_Revolutions, boxControlledSystemDetection.textbox_Id_p8991_Max_Revolutions, true);
			/* Test speed setpoint for CSD */ 
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_Test_Speed_Setpoint, "Id_p8992_Test_Speed_Setpoint", 
								boxControlledSystemDetection.label_Id_p8992_Test_Speed_Setpoint, boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint, true);
			/* Commutation angle offset */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CommAngleOffset,
								boxCommIdentEncValues.encValCommutationAngleOffset.ReadPropTypeAndGetPropertyBindingMDD(this, this.m_propertyContainer, ref offlineBinding));
			/* Commutation angle offset Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CommAngleOffsetOffline, offlineBinding);
			/* Pole pair count Absolute-Encoder */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_PolePairCount,
								boxCommIdentEncValues.encValPolePairCount.ReadPropTypeAndGetPropertyBindingMDD(this, this.m_propertyContainer, ref offlineBinding));
			/* Pole pair count Absolute-Encoder Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_PolePairCountOffline, offlineBinding);
			/* Incremental counts per revolution Incremental-Encoder */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IncrPerRevolution,
								boxCommIdentEncValues.encValIncrementsPerRevolution.ReadPropTypeAndGetPropertyBindingMDD(this, this.m_propertyContainer, ref offlineBinding));
			/* Incremental counts per revolution Incremental-Encoder Offline*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IncrPerRevolutionOffline, offlineBinding);
			/* Encoder count direction Incremental-Encoder */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_EncCountDirection,
								boxCommIdentEncValues.encValEncoderCountDirection.ReadPropTypeAndGetPropertyBindingMDD(this, this.m_propertyContainer, ref offlineBinding));
			/* Encoder count direction Incremental-Encoder Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_EncCountDirectionOffline, offlineBinding);
			/* Hall value for Hall encoder */
			if (m_Feature_Hall_Enc_Available)
			{
				// Each ReadPropTypeAndGetPropertyBindingMDD call returns the online binding and
				// fills offlineBinding by ref. The offline binding must therefore be added right
				// after its online partner, before the next call overwrites the variable. This
				// Hall pair is added only when the feature bit was found in Initialize, which is
				// why that flag is evaluated before this method runs.
				this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_HallValue,
									boxCommIdentEncValues.encValHallValue.ReadPropTypeAndGetPropertyBindingMDD(this, this.m_propertyContainer, ref offlineBinding));
				/* Hall value Offline */
				this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_HallValueOffline, offlineBinding);
			}

			// The stepper pole-pair bindings are added only when the container has this parameter.
			// On drives without it, these two indices are not added here.
			if (getPropertyAdapter("Id_p30014_Motor_Number_PolePairs_Stepper") != null)
			{
				/* Pole pair count for stepper motor */
				this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_PolePairCountStep,
									boxCommIdentEncValues.encValPolePairCountStep.ReadPropTypeAndGetPropertyBindingMDD(this, this.m_propertyContainer, ref offlineBinding));
				/* Pole pair count for stepper motor Offline */
				this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_PolePairCountStepOffline, offlineBinding);
			}

			// Same rule for the step angle: the pair is added only when the container exposes the
			// step angle parameter.
			if (getPropertyAdapter("Id_p30000_Motor_Step_Angle") != null)
			{
				/* Motor step angle for stepper motor */
				this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_StepAngle,
									boxCommIdentEncValues.encValMotorStepAngle.ReadPropTypeAndGetPropertyBindingMDD(this, this.m_propertyContainer, ref offlineBinding));
				/* Motor step angle for stepper motor Offline */
				this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_StepAngleOffline, offlineBinding);
			}


			/* Current device state */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CurrentDeviceState, "Id_p9990_CurrentDeviceState", 
								boxCommIdentConnection.label_ModuleStatus, boxCommIdentConnection.textbox_ModuleStatus, true);
			/* Current commissioning state*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CurrentCommissioningState, "Id_p9991_CurrentCommissioningState", 
								boxCommIdentConnection.label_CommissioningStatus, boxCommIdentConnection.textbox_CommissioningStatus, true);
			/* Total detected cable resistor value */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_TotalCableLineResist, "Id_p30352_Total_Detected_Cable_LineResist_CSD", 
								boxControlledSystemValues.label_TotalLineResist, boxControlledSystemValues.textbox_Id_TotalLineResist, true);
			/* Motor cable resistance. Value relates to one rotor winding phase.*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorCableLineResist, 
								boxControlledSystemValues.sysValMotorCableLineResist.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Motor cable resistance Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorCableLineResistOffline, offlineBinding);
			/* Line resistance configured in Hardware editor. */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorPortResist,
								boxControlledSystemValues.sysValMotorPortResist.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Line resistance configured in Hardware editor Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorPortResistOffline, offlineBinding);
			/* I_q controller gain */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IqPropGain,
								boxControlledSystemValues.sysValIqPropGain.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* I_q controller gain Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IqPropGainOffline, offlineBinding);
			/* I_q controller integration time */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTime,
								boxControlledSystemValues.sysValIqReAdjustTime.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* I_q controller integration time Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTimeOffline, offlineBinding);
			/* I_d controller gain */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IdPropGain,
								boxControlledSystemValues.sysValIdPropGain.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* I_d controller gain Offline*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IdPropGainOffline, offlineBinding);
			/* I_d controller integration time */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTime,
								boxControlledSystemValues.sysValIdReAdjustTime.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* I_d controller integration time Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTimeOffline, offlineBinding);
			/* Gain of the speed controller */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_PropGain,
								boxControlledSystemValues.sysValPropGain.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Gain of the speed controller Offline*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_PropGainOffline, offlineBinding);
			/* Re-set time of the speed controller */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTime,
								boxControlledSystemValues.sysValReAdjustTime.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Re-set time of the speed controller Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTimeOffline, offlineBinding);
			/* Gain of the torque forward control */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_FeedForwardInertia,
								boxControlledSystemValues.sysValFeedForwadInertiaMoment.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Gain of the torque forward control Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_FeedForwardInertiaOffline, offlineBinding);
			/* Viscose friction compensation */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_ViscoseFriction,
								boxControlledSystemValues.sysValViscoseFriction.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Viscose friction compensation Offline */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_ViscoseFrictionOffline, offlineBinding);
			/* Total detected inertia */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_TotalDetectedInertia, "Id_p31398_TotalDetectedInertia_CSD",
								boxControlledSystemValues.label_TotalDetectedInertia, boxControlledSystemValues.textbox_TotalDetectedInertia, true);
			/* Rotor inertia */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertia,
								boxControlledSystemValues.sysValRotorMomentInertia.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Rotor Inertia Moment Offline*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertiaOffline, offlineBinding);
			/* Gear inertia */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertia,
								boxControlledSystemValues.sysValGearMomentInertia.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Gear Inertia Moment Offline*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertiaOffline, offlineBinding);
			/* Motor load inertia */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia,
								boxControlledSystemValues.sysValMotorLoadMomentInertia.ReadPropTypeAndGetPropertyBindingMDD(this, m_propertyContainer, ref offlineBinding));
			/* Motor load Inertia Moment Offline*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertiaOffline, offlineBinding);
			/* Current torque limit*/
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_Motor_Torque_Limit, "Id_p1520_Motor_Torque_Limit",
								boxControlledSystemDetection.label_Id_p1520_Motor_Torque_Limit, boxControlledSystemDetection.textbox_Id_p1520_Motor_Torque_Limit, true);
			/* LED for 'speed setpoint reached signal' */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_Id_967_ZSW1_Bit3, "Id_967_ZSW1_Bits[3]",
								boxControlledSystemDetection.title_p0967_3, boxControlledSystemDetection.led_p0967_3, true);
			// Second binding on the same index and parameter, this one targeting the LED in the
			// encoder-pole box rather than the CSD box.
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_Id_967_ZSW1_Bit3, "Id_967_ZSW1_Bits[3]",
								boxCommIdentEncPoles.title_p0967_3, boxCommIdentEncPoles.led_p0967_3, true);

			/* Last state of last called command */
			this.AddMddProperty(m_ePropAdaptIx.ePropAdapt_IX_LastDataSetCall, "ErrorWriteDataSet204",
								boxCommIdentConnection.label_LastDataSetCall, boxCommIdentConnection.textbox_LastDataSetCall, true);
		}

		/// <summary>
		/// Only increments nDbgCtr. The message text is not stored or written anywhere in this
		/// method.
		/// </summary>
		protected void WriteDebug(String a_String)
		{
			nDbgCtr++;
		}


		/// <summary>
		/// Does nothing substantial when parameters is null: m_CommComHndl stays null, so the
		/// StateChanged call at the end is skipped too. The steps depend on their order. Features
		/// are read before the bindings, since the Hall bindings depend on them. Bindings and
		/// adapters come before getLastCommissioningState, because the radio handler it triggers
		/// writes through m_CommComHndl and the last-state adapter. The timer starts only after
		/// everything it reads exists.
		/// </summary>
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			this.SuspendLayout();
			if (parameters != null)
			{
				/* First call of base class to initialize GUI */
				this.baseInitialize(propertyContainer, parameters);

				// The feature word is read only when the feature is supported. Otherwise both
				// feature flags stay false, and the Hall bindings and the CSD preselection below
				// are left out.
				if (Utilities.IsFeatureSupported(this.ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS) == true)
				{
					long SupportedFeatures = Utilities.GetFeatureValue(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS);
					/* OBT supported */
					if ((SupportedFeatures & 0x80000L) > 0)
					{
						m_Feature_OBT_Available = true;
					}
					/* Hall encoder supported */
					if ((SupportedFeatures & 0x20L) > 0)
					{
						m_Feature_Hall_Enc_Available = true;
					}
				}

				/* Output for debug traces */
				System.Diagnostics.Debug.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(System.Console.Out));
				System.Diagnostics.Debug.AutoFlush = true;

				// The trace manager receives the communication handler, so both are created here,
				// before any handler that could start a job or an upload is attached.
				m_CommComHndl = new CommissioningCommunicationHandling(propertyContainer, parameters);
				m_TraceHndl   = new TraceDataManager(propertyContainer, parameters, m_CommComHndl);

				/* Init some controls which are hardwired to corresponding actions */
				this.boxCommIdentConnection.Text = new MultiLanguageString("Text_EncoderPolesConnection_Box",
													  typeof(GaNResources)).ToString();

				/* Callbacks for 'radio button' */
                boxCommIdentConnection.radioButton_CommIdentEncPoles.CheckedChanged += new EventHandler(RadioButton_function_CheckedChanged);
                // Both radio buttons share one handler. Switching raises CheckedChanged on the
                // button being unchecked and on the one being checked, and each call sets the
                // function from whichever button is checked at that moment.
                boxCommIdentConnection.radioButton_CSD.CheckedChanged += new EventHandler(RadioButton_function_CheckedChanged);

				boxCommIdentEncPoles.buttonStartEncDetection.Text = new MultiLanguageString("Text_EncodePoleDetection_Button", typeof(GaNResources)).ToString();
				// The click handler checks the motor and encoder combination again and asks for
				// confirmation before it sends the pole detection job.
				boxCommIdentEncPoles.buttonStartEncDetection.Click += new EventHandler(EncoderDetectionStart_Click);
				boxCommIdentEncPoles.label_warn.Text = new MultiLanguageString("Text_WarnEncDetectionRun",
				                                                         typeof(GaNResources)).ToString();
				boxCommIdentEncPoles.label_warn.AutoSize = true;
				boxCommIdentEncPoles.linkToWarningsErrors.Click += new EventHandler(onLinkClickedDiag);

				/* Bitmap for button depending on button state */
				boxCommIdentEncPoles.buttonAckFaults.Text = new MultiLanguageString("Text_QuitErrors",
				                                                        typeof(GaNResources)).ToString();
				boxCommIdentEncPoles.buttonAckFaults.IconDisabled = IconService.GrayScale(new ImageResource(Icons.ICO_PE_InspAlTbAlarmQuitAll))
					.Bitmap();
				boxCommIdentEncPoles.buttonAckFaults.IconNormal = Icons.ICO_PE_InspAlTbAlarmQuitAll.ToBitmap();
				boxCommIdentEncPoles.buttonAckFaults.ShowIcon = ShowIcon.OnlyEnabled;

				// The acknowledge buttons here and in the CSD box use the same handler, which acts
				// only while online.
				boxCommIdentEncPoles.buttonAckFaults.Click += new EventHandler(buttonFaultAck_Click);


				boxCommIdentEncValues.Text = new MultiLanguageString("Text_EncoderValuesDetection_Box",
				                                                              typeof(GaNResources)).ToString();
				boxCommIdentEncValues.label_HeaderDetValues.Text = new MultiLanguageString("Text_HeaderDetValues_Label",
				                                                                     typeof(GaNResources)).ToString();
				boxCommIdentEncValues.label_HeaderOffValues.Text = new MultiLanguageString("Text_HeaderOffValues_Label",
																					 typeof(GaNResources)).ToString();

				/* Bitmap for button depending on button state */
				boxCommIdentEncValues.buttonSaveDetectedValues.Text = new MultiLanguageString("Text_SaveEncodePoleValues_Button",
				                                              typeof(GaNResources)).ToString();

				boxCommIdentEncValues.buttonSaveDetectedValues.Click += new EventHandler(EncoderDetectionSave_Click);


                boxCommIdentEncValues.label_warn_load_in_device.Text = new MultiLanguageString("Text_EncoderIBNSaveToActivateNewSettings",
                                                                                               typeof(GaNResources)).ToString();
				boxCommIdentEncValues.label_warn_load_in_device.AutoSize = true;

				boxControlledSystemDetection.buttonStartControlledSystemDetection.Text = new MultiLanguageString("Text_StartButtonCSD",
									typeof(GaNResources)).ToString();

				/* Bitmap for button depending on button state */
				boxControlledSystemDetection.buttonStartControlledSystemDetection.Click += new System.EventHandler(ControlledSystemDetection_Click);
				boxControlledSystemDetection.label_warn_CSD.Text = new MultiLanguageString("Text_WarnOBTDetectionRun",
				                                                         typeof(GaNResources)).ToString();
				boxControlledSystemDetection.label_warn_CSD.AutoSize = true;
				boxControlledSystemDetection.linkToParameterDlg.Click += new EventHandler(onLinkClickedParam);
				boxControlledSystemDetection.linkToWarningsErrors.Click += new EventHandler(onLinkClickedDiag);

				boxControlledSystemDetection.label_RevertDirection.Text = new MultiLanguageString("Text_RevertDirection",
				                                                                                          typeof(GaNResources)).ToString();

				/* 'Parameter identification dynamics CSD' */
				boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.InputMode = InputMode.Integer;
				// The maximum comes from m_UpdateCycleTimeMs (100), so the measuring dynamic
				// ranges from 10 to 100. The slider copies these limits a few lines below.
				boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Maximum = m_UpdateCycleTimeMs;
				boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Minimum = 10;
				// Initial acceleration time shown next to the textbox. For a value of 50 it is
				// 1000 / 2^4 = 62 ms after truncation.
				boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic_Accel.Text = CalcAccelTime_ms(Convert.ToUInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value)).ToString();
				boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.ValueChanged += new EventHandler(Textbox_Id_p8990_MeasuringDynamic_ValueChanged);
				// The slider writes back only on key or mouse release, so the bound property
				// changes once per adjustment rather than on every intermediate position.
				boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.KeyUp += new KeyEventHandler(slider_Id_p8990_MeasuringDynamic_Update);
				boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.MouseUp += new MouseEventHandler(slider_Id_p8990_MeasuringDynamic_Update);
				boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.Maximum = Convert.ToInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Maximum);
				boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.Minimum = Convert.ToInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Minimum);
				boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.Value = Convert.ToInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value);
				boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.TickFrequency = 10;

				/* Checkbox for revert direction in reference test */
				this.PropAdapt_Id_p8991_Direction_Revertion = getPropertyAdapter("Id_p8991_Direction_Revertion");
				// The checkbox is initialised from the stored direction flag. The CheckedChanged
				// handler is attached only after this assignment, so setting it does not write the
				// same value back.
				boxControlledSystemDetection.checkbox_RevertDirection.Checked = Convert.ToBoolean(PropAdapt_Id_p8991_Direction_Revertion.PropertyValue);
				boxControlledSystemDetection.checkbox_RevertDirection.CheckedChanged += new EventHandler(Checkbox_RevertDirection_CheckedChanged);

				/* Bitmap for button depending on button state */
				boxControlledSystemDetection.buttonAckFaults_CSD.Text = new MultiLanguageString("Text_QuitErrors",
				                                                                        typeof(GaNResources)).ToString();
				boxControlledSystemDetection.buttonAckFaults_CSD.IconDisabled = IconService.GrayScale(new ImageResource(Icons.ICO_PE_InspAlTbAlarmQuitAll))
					.Bitmap();
				boxControlledSystemDetection.buttonAckFaults_CSD.IconNormal = Icons.ICO_PE_InspAlTbAlarmQuitAll.ToBitmap();
				boxControlledSystemDetection.buttonAckFaults_CSD.ShowIcon = ShowIcon.OnlyEnabled;

				boxControlledSystemDetection.buttonAckFaults_CSD.Click += new EventHandler(buttonFaultAck_Click);

				boxControlledSystemValues.Text = new MultiLanguageString("Text_ControlledSystemValues",
				                                                                  typeof(GaNResources)).ToString();
				// The CSD values box starts hidden. UpdateEncValuesBoxView shows it on the first
				// tick in which CSD is the active function.
				boxControlledSystemValues.Visible = false;
				boxControlledSystemValues.label_HeaderDetValues_CSD.Text = new MultiLanguageString("Text_HeaderDetValues_Label",
				                                                                     typeof(GaNResources)).ToString();
				boxControlledSystemValues.label_HeaderOffValues_CSD.Text = new MultiLanguageString("Text_HeaderOffValues_Label",
																					 typeof(GaNResources)).ToString();

				/* Bitmap for button depending on button state */
				boxControlledSystemValues.button_WriteToOfflinePrj.Text = new MultiLanguageString("Text_SaveEncodePoleValues_Button",
				                                              typeof(GaNResources)).ToString();

				boxControlledSystemValues.button_WriteToOfflinePrj.Click += new EventHandler(ControlledSystemDetectionSave_Click);


				boxControlledSystemValues.label_warn_load_in_device_CSD.Text = new MultiLanguageString("Text_EncoderIBNSaveToActivateNewSettings",
				                                                                                       typeof(GaNResources)).ToString();
				boxControlledSystemValues.label_warn_load_in_device_CSD.AutoSize = true;

				boxControlledSystemValues.selectAllCheckbox.CheckedChanged += SelectAllCheckbox_CheckedChanged;

				boxControlledSystemValues.button_ResetToOfflineValues.Text = new MultiLanguageString("Text_ResetToOfflineValues",
				                                                                                     typeof(GaNResources)).ToString();		
				boxControlledSystemValues.button_SaveMeasuredData.Text = new MultiLanguageString("Text_SaveDataCSD",
				                                                                                         typeof(GaNResources)).ToString();
				boxControlledSystemValues.button_ResetToOfflineValues.Click += Button_ResetToOfflineValues_Click;
				boxControlledSystemValues.button_SaveMeasuredData.Click += Button_SaveTraceDataCsv_Click;
				// CSV export stays disabled until DoLoadDetectionHandling has run, because the
				// exported rows come from that evaluation. Starting a new CSD run disables the
				// button again.
				boxControlledSystemValues.button_SaveMeasuredData.Enabled = false;

				/* Create and set property bindings */
				this.CreateAndSetMddPropertyBindings();

				/* Current selected encoder ident current */
				this.CommissioningEncIdent_Current_Integer_PropAdapt = this.getPropertyAdapter("Id_p329_Commissioning_Enc_Ident_Current_integer");
				// These adapters are read by UpdateOnlineValues, UpdateOfflineValues and the
				// parameter export. They must be assigned before the StateChanged call at the end
				// of this method.
				this.PropAdapt_Id_p305_Motor_Rated_Current = this.getPropertyAdapter("Id_p305_Motor_Rated_Current");
				this.PropAdapt_Id_p323_Motor_Max_Current = this.getPropertyAdapter("Id_p323_Motor_Max_Current");
				this.PropAdapt_Id_p316_Motor_Torque_Constant = this.getPropertyAdapter("Id_p316_Motor_Torque_Constant");

				/* Last commissioning state (needed by checkbox) */
				this.PropAdapt_Id_p9992_LastCommissioningState = this.getPropertyAdapter("Id_p9992_LastCommissioningState");

				/* Init correct checkbox depending on last commissioning state*/
				getLastCommissioningState();

				/* No change of encoder type has any effect - only a combo box for reference */
				boxCommIdentEncPoles.combobox_Id_p404_Encoder_Type_Config.Enabled = false;

				/* Cyclic querying of the device state */
				this.m_ModuleStateCheckTimer = new System.Windows.Forms.Timer();
				// Ticks every 100 ms. OnProgressTimedEvent drives both the view and the multi-step
				// job chain, so nothing moves forward while the timer is stopped.
				this.m_ModuleStateCheckTimer.Interval = m_UpdateCycleTimeMs;
				this.m_ModuleStateCheckTimer.Tick += new System.EventHandler(OnProgressTimedEvent);
				this.m_ModuleStateCheckTimer.Start();

				/* Encoder type iQ-Enc only available if motor type is not stepper motor */
				if ((GetOnlineEncType() == EncoderType.eEncType_iQEnc) && m_Feature_OBT_Available)
				{
					// With an iQ encoder and OBT support, the first argument is false and the CSD
					// radio button is checked. This overrides whatever getLastCommissioningState
					// restored just before.
					boxCommIdentConnection.SetAvailableCommissioningFunctions(false, m_Feature_OBT_Available);
					boxCommIdentConnection.radioButton_CSD.Checked = true;
				}
				else
				{
					boxCommIdentConnection.SetAvailableCommissioningFunctions(true, m_Feature_OBT_Available);
				}
			}
			// This call runs only when m_CommComHndl has been created by this method.
			if (m_CommComHndl != null)
			{
				this.StateChanged(null, null);
			}

			this.ResumeLayout();
		}

		#endregion View methods


		#region Private functions
		
		/// <summary>
		/// Converts the stored value to short and compares it with the two function codes. Any
		/// other value leaves both radio buttons unchanged, so m_CommComHndl keeps its current
		/// function.
		/// </summary>
		private void getLastCommissioningState()
		{
			short LastCommissioningState = Convert.ToInt16(PropAdapt_Id_p9992_LastCommissioningState.PropertyValue);
			switch (LastCommissioningState)
			{
				case (int)CommissioningFunction.commFunc_PolePairDetection:
					// Setting Checked raises RadioButton_function_CheckedChanged, which updates
					// m_CommComHndl and writes the same function back to the last-state adapter.
					boxCommIdentConnection.radioButton_CommIdentEncPoles.Checked = true;
					break;
				case (int)CommissioningFunction.commFunc_ControlledSystemDetection:
					boxCommIdentConnection.radioButton_CSD.Checked = true;
					break;
				default:
					break;
			}
		}

		private void Checkbox_RevertDirection_CheckedChanged(object sender, EventArgs e)
		{
			// Stores the checkbox state in the direction property. CalculateTravelCurve and the
			// evaluation read the checkbox itself when they run.
			PropAdapt_Id_p8991_Direction_Revertion.PropertyValue = boxControlledSystemDetection.checkbox_RevertDirection.Checked;
		}

		private void Textbox_Id_p8990_MeasuringDynamic_ValueChanged(object sender, EventArgs e)
		{
			// The slider is moved only when the typed value lies within its Minimum..Maximum,
			// because a trackbar throws on an out-of-range Value. Out-of-range input leaves the
			// slider and the acceleration text unchanged.
			if ((Convert.ToInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value) >= boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.Minimum) &&
			    (Convert.ToInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value) <= boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.Maximum))
			{
				boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.Value = Convert.ToInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value);
				boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic_Accel.Text = 
					CalcAccelTime_ms(Convert.ToUInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value)).ToString();
			}
		}

		private void slider_Id_p8990_MeasuringDynamic_Update(object sender, EventArgs e)
		{
			// Writes the slider position to the measuring-dynamic property on release, then
			// recomputes the acceleration time from the textbox value.
			this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MeasuringDynamic).PropAdapt.PropertyValue = boxControlledSystemDetection.slider_Id_p8990_MeasuringDynamic.Value;
			boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic_Accel.Text = CalcAccelTime_ms(Convert.ToUInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value)).ToString();

		}

		private void Button_SaveTraceDataCsv_Click(object sender, EventArgs e)
		{
			SaveFileDialog sf = new SaveFileDialog();
			sf.Filter = "csv files (*.csv)|*.csv";
			// The default name is a fixed prefix followed by year, month, day, hour and minute,
			// each without zero padding and separated by underscores.
			sf.FileName = "TM_ServoDrive_OBT_Trace_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" +
							DateTime.Now.Day.ToString() + "__" + DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString();

			// A cancelled dialog writes nothing.
			if (sf.ShowDialog() == DialogResult.OK)
			{
				SaveResultDataToFile(sf.FileName);
			}
		}

		private void Button_ResetToOfflineValues_Click(object sender, EventArgs e)
		{
			// Loads offline project values with the completed flags reset, sends them to the
			// device, and unchecks every row. m_AllOBTParams itself is left as it was.
			ResetOBTParamValues();
		}

		private void SelectAllCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			if (boxControlledSystemValues.selectAllCheckbox.Checked == true)
			{
				boxControlledSystemValues.SetAllParametersCheckedState(ParamCheckedState.ChkState_Checked);
			}
			else
			{
				boxControlledSystemValues.SetAllParametersCheckedState(ParamCheckedState.ChkState_Unchecked);
			}
		}

		/* Handle function change */
		private void RadioButton_function_CheckedChanged(object sender, EventArgs e)
		{

			/* According to the documentation: 
			   * For automatically controlled radio button groups, background color, foreground color, font, and 
			   * enabled state are synchronized with the container's settings.
			   * --> procedure only for clearness */
			if (boxCommIdentConnection.radioButton_CommIdentEncPoles.Checked == true)
			{
				// The function goes to m_CommComHndl, where UpdateCommissioningView reads it on
				// each tick, and to the stored last state, so the next Initialize restores it.
				m_CommComHndl.CurrentActiveFunction = CommissioningFunction.commFunc_PolePairDetection;
				this.PropAdapt_Id_p9992_LastCommissioningState.PropertyValue = m_CommComHndl.CurrentActiveFunction;
			}
			if (boxCommIdentConnection.radioButton_CSD.Checked == true)
			{
				m_CommComHndl.CurrentActiveFunction = CommissioningFunction.commFunc_ControlledSystemDetection;
				this.PropAdapt_Id_p9992_LastCommissioningState.PropertyValue = m_CommComHndl.CurrentActiveFunction;
			}
		}

		/// <summary>
		/// Also called once from Initialize with null arguments. The view refresh runs first. After
		/// it, only the identification current is adjusted, by the online or the offline variant.
		/// </summary>
		protected override void StateChanged(object sender, StateEventArg e)
		{
			base.StateChanged(sender, e);

			this.UpdateCommissioningView();

			if (this.IsOnline == true)
			{
				UpdateOnlineValues();
			}
			else
			{
				UpdateOfflineValues();
			}
		}


		/// <summary>
		/// Copies the rated current into the identification current only when that current still
		/// equals its default and the rated current lies within its own min/max. Example: default
		/// 1.0 A, current 1.0 A and rated 2.5 A within 0..10 A give 2.5 A. A value the user has
		/// changed is kept.
		/// </summary>
		private void UpdateOfflineValues()
		{
			double CommuationCurrent = Convert.ToDouble(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CommIdCurrent).PropAdapt.PropertyValue);
			double CommuationCurrentDefault = this.ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_CommIdCurrent);

			/* Can not use common function 'SynchronizeDefaultOrMinOrMaxValueWithHwdValue' because
			 * The commutation current has to be used as it is, i.e. no percentage. Otherwise currents in the higher regions
			 * do not make sense and are not even possible.
			 * Value has to be adapted only if it is set to default!!! */
			if ((CommuationCurrent == CommuationCurrentDefault) &&
			    (ReadMinValue(this.PropAdapt_Id_p305_Motor_Rated_Current) <= (double)this.PropAdapt_Id_p305_Motor_Rated_Current.PropertyValue) &&
			    (ReadMaxValue(this.PropAdapt_Id_p305_Motor_Rated_Current) >= (double)this.PropAdapt_Id_p305_Motor_Rated_Current.PropertyValue))
			{
				this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CommIdCurrent).PropAdapt.PropertyValue =
				this.PropAdapt_Id_p305_Motor_Rated_Current.PropertyValue;
			}
		}

		/// <summary>
		/// Applies the same rule as UpdateOfflineValues while the control is online.
		/// </summary>
		private void UpdateOnlineValues()
		{
			double CommuationCurrent = Convert.ToDouble(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CommIdCurrent).PropAdapt.PropertyValue);
			double CommuationCurrentDefault = this.ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_CommIdCurrent);

			/* Can not use common function 'SynchronizeDefaultOrMinOrMaxValueWithHwdValue' because
			 * The commutation current has to be used as it is, i.e. no percentage. Otherwise currents in the higher regions
			 * do not make sense and are not even possible.
			 * Value has to be adapted only if it is set to default!!! */
			if ((CommuationCurrent == CommuationCurrentDefault) &&
			    (ReadMinValue(this.PropAdapt_Id_p305_Motor_Rated_Current) <= (double)this.PropAdapt_Id_p305_Motor_Rated_Current.PropertyValue) &&
			    (ReadMaxValue(this.PropAdapt_Id_p305_Motor_Rated_Current) >= (double)this.PropAdapt_Id_p305_Motor_Rated_Current.PropertyValue))
			{
				this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CommIdCurrent).PropAdapt.PropertyValue =
				this.PropAdapt_Id_p305_Motor_Rated_Current.PropertyValue;
			}
		}



		/* Descriptors
		 * --> 2000: Current device state of the slave (last read state) */
		private ServoDriveModuleState GetConnectedModuleState()
		{
			// Order of precedence: offline gives Offline. Online with a failed last dataset call
			// gives LastDsCallError before the device state is read. Only then is the raw device
			// state mapped. Because GetLastDatasetWriteResult may show a dialog, every call here,
			// including the one made on each tick, can raise it.
			ServoDriveModuleState ServoDriveState = ServoDriveModuleState.modStat_Offline;

			if (this.IsOnline)
			{
				if (GetLastDatasetWriteResult() == false)
				{
					ServoDriveState = ServoDriveModuleState.modStat_Online_But_LastDsCallError;
				}
				else
				{
					if ((this.PropertyBindingsMDD != null) && (this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CurrentDeviceState) != null))
					{
						// Raw codes 0, 1, 2, 4 and 5 count as not ready, 3 as running, 6 as
						// commissioning, and anything else as error. Code 6 is split by the
						// heartbeat countdown. That split also keeps OnProgressTimedEvent from
						// sending another heartbeat while the countdown runs.
						switch (Convert.ToUInt16(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CurrentDeviceState).CurrentSymbolValue))
						{
							case 0:
							case 1:
							case 2:
							case 4:
							case 5:
								ServoDriveState = ServoDriveModuleState.modStat_Online_But_NOT_READY;
								break;
							case 3:
								ServoDriveState = ServoDriveModuleState.modStat_RUN;
								break;
							case 6:
								if (m_HeartbeatRunning > 0)
								{
									ServoDriveState = ServoDriveModuleState.modStat_COMMISSIONING_Heartbeat;
								}
								else
								{
									ServoDriveState = ServoDriveModuleState.modStat_COMMISSIONING;
								}
								break;
							default:
								ServoDriveState = ServoDriveModuleState.modStat_ERROR;
								break;
						}
					}
				}
			}
			else
			{
				ServoDriveState = ServoDriveModuleState.modStat_Offline;
			}

			return ServoDriveState;
		}

		/* Descriptors
		 * --> 2001: Current commissioning state of the slave (last read state) */
		private ServoDriveCommissioningState GetConnectedCommisssioningState()
		{
			// Offline or unbound returns IDLE. Online codes 0 to 3 map to IDLE, EXECUTING,
			// FINISHED_ERR and FINISHED_OK, and anything else maps to UNKNOWN, which the default
			// branch of UpdateEncPolesBoxView answers by disabling both boxes.
			ServoDriveCommissioningState ServoDriveState = ServoDriveCommissioningState.commStat_IDLE;

			if ((this.IsOnline) && (this.PropertyBindingsMDD != null) && (this.PropertyBindingsMDD[Convert.ToInt32(m_ePropAdaptIx.ePropAdapt_IX_CurrentCommissioningState)] != null))
			{
				switch (Convert.ToUInt16(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CurrentCommissioningState).CurrentSymbolValue))
				{
					case 0:
						ServoDriveState = ServoDriveCommissioningState.commStat_IDLE;
						break;
					case 1:
						ServoDriveState = ServoDriveCommissioningState.commStat_EXECUTING;
						break;
					case 2:
						ServoDriveState = ServoDriveCommissioningState.commStat_FINISHED_ERR;
						break;
					case 3:
						ServoDriveState = ServoDriveCommissioningState.commStat_FINISHED_OK;
						break;
					default:
						ServoDriveState = ServoDriveCommissioningState.commStat_UNKNOWN;
						break;
				}
			}

			return ServoDriveState;
		}


		/// <summary>
		/// Get the state of last dataset read/write operation.
		/// </summary>
		/// <returns>Read/write operation was successful or not</returns>
		private bool GetLastDatasetWriteResult()
		{
			// Returns false while offline or when bindings are missing. GetConnectedModuleState
			// checks IsOnline first, so offline it never reaches this result.
			bool lastResult = false;

			if ((this.IsOnline) && (this.PropertyBindingsMDD != null) && (this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_CurrentCommissioningState) != null))
			{
				lastResult = Convert.ToBoolean(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_LastDataSetCall).CurrentSymbolValue);

				// The dialog appears only on the change from success to failure, tracked by
				// m_PrevDatasetCallResult. A lasting error therefore shows one dialog rather than
				// one per 100 ms tick, until ResetLastDatasetWriteResult re-arms it.
				if ((lastResult == false) && (m_PrevDatasetCallResult == true))
				{
					// Updated before the modal dialog opens, so a timer tick handled while the
					// dialog is open already sees the failure and does not open a second dialog.
					m_PrevDatasetCallResult = lastResult;
					/* Info if writing dataset has lead to an error result */
					Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
					                                               {
					                                               	MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesConnection_Box",
					                                               	                                            typeof(GaNResources)).ToString(),
					                                               	MessageBoxButtons = MessageBoxButtons.Ok,
					                                               	MessageBoxIcon = MessageBoxIcon.Exclamation,
					                                               	CoreText =
					                                               		new MultiLanguageString("Text_EncoderPolesConnection_Err4",
					                                               		                        typeof(GaNResources)).ToString()
					                                               });
				}
				m_PrevDatasetCallResult = lastResult;
			}

			return lastResult;
		}

		/// <summary>
		/// Reset the state of last dataset read/write operation.
		/// </summary>
		/// <returns>none</returns>
		private void ResetLastDatasetWriteResult()
		{
			// Online only: sets the flag to 1 in the adapter, writes it synchronously through
			// SymbolWriter when one exists, and re-arms the one-time error dialog.
			// EncoderDetectionConnect_Click calls this first, before its NoCommand job and state
			// check.
			if (this.IsOnline)
			{
				var writeList = new List<IPropertyAdapter>(1);

				writeList.Add(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_LastDataSetCall).PropAdapt);
				
				this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_LastDataSetCall).PropAdapt.PropertyValue = 1;

				if (this.SymbolWriter != null)
				{
					this.SymbolWriter.WriteSync(writeList);
				}
				m_PrevDatasetCallResult = true;
			}
		}


		/// <summary>
		/// Get current encoder type from online device
		/// </summary>
		/// <returns>encoder type</returns>
		private EncoderType GetOnlineEncType()
		{
			/* Currently selected Encoder type */
			EncoderType CurEncType = EncoderType.eEncType_Unknown;
			if ((this.PropertyBindingsMDD != null) && (this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_EncType) != null))
			{
				// Raw values 0 to 3 and 5 to 6 are cast directly to EncoderType. Value 4, anything
				// above 6, and missing bindings all give eEncType_Unknown.
				ushort DevEncoderType = Convert.ToUInt16(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_EncType).PropAdapt.PropertyValue);
				/* Raw encoder type values known by the device */
				if ((DevEncoderType <= 3)
				    || ((DevEncoderType >= 5) && (DevEncoderType <= 6)))
				{
					CurEncType = (EncoderType)DevEncoderType;
				}
				else
				{
					CurEncType = EncoderType.eEncType_Unknown;
				}
			}

			return CurEncType;
		}


		/// <summary>
		/// Check allowed combination of motor type and encoder type for commissioning functions
		/// </summary>
		/// <returns>Combination of motor/encoder type valid or not</returns>
		private bool IsValidEncoderTypeForCommissioning()
		{
			// Pole detection accepts the two incremental types and the absolute encoder, and CSD
			// accepts these plus the Hall encoder. iQ, unknown, or any other active function
			// return false.
			bool IsValidEncType = false;
			EncoderType OnlineEncType = GetOnlineEncType();

			if (m_CommComHndl.CurrentActiveFunction == CommissioningFunction.commFunc_PolePairDetection)
			{
				if ((OnlineEncType == EncoderType.eEncType_IncEnc) || (OnlineEncType == EncoderType.eEncType_IncEncAB) || (OnlineEncType == EncoderType.eEncType_AbsEnc))
				{
					IsValidEncType = true;
				}
				else
				{
					IsValidEncType = false;
				}
			}

			if (m_CommComHndl.CurrentActiveFunction == CommissioningFunction.commFunc_ControlledSystemDetection)
			{
				if ((OnlineEncType == EncoderType.eEncType_IncEnc) || (OnlineEncType == EncoderType.eEncType_IncEncAB) || (OnlineEncType == EncoderType.eEncType_AbsEnc) || (OnlineEncType == EncoderType.eEncType_HallEnc))
				{
					IsValidEncType = true;
				}
				else
				{
					IsValidEncType = false;
				}
			}

			return IsValidEncType;
		}

		/// <summary>
		/// Get actual drive type from online device
		/// </summary>
		/// <returns>motor type</returns>
		private MotorType GetOnlineMotorType()
		{
			// Accepts raw 0, 26 and 27 and casts them to MotorType. Every other value, and missing
			// bindings, give eMotorType_Unknown (-1).
			MotorType CurMotorType = MotorType.eMotorType_Unknown;

			if ((this.PropertyBindingsMDD != null) && (this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorType) != null))
			{
				ushort DevMotorType = Convert.ToUInt16(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorType).PropAdapt.PropertyValue);
				if ((DevMotorType == (ushort)MotorType.eMotorType_NoMotor)
				    || ((DevMotorType >= (ushort)MotorType.eMotorType_PMSM) && (DevMotorType <= (ushort)MotorType.eMotorType_Stepper)))
				{
					CurMotorType = (MotorType)DevMotorType;
				}
				else
				{
					CurMotorType = MotorType.eMotorType_Unknown;
				}
			}

			return CurMotorType;
		}

		///<summary>
		///Check allowed combination of motor type and encoder type for commisioning functions
		///</summary>
		///<returns>Combination of motor/encoder type valid or not</returns>
		private bool IsValidMotorTypeForCommissioning()
		{
			bool bIsValidMotType = false;

			if (m_CommComHndl.CurrentActiveFunction == CommissioningFunction.commFunc_PolePairDetection)
			{
				MotorType OnlineMotorType = GetOnlineMotorType();

				// PMSM or Stepper passes through the 26..27 range. NoMotor (0) and Unknown (-1)
				// lie below it and fail.
				if ((OnlineMotorType >= MotorType.eMotorType_PMSM) && (OnlineMotorType <= MotorType.eMotorType_Stepper))
				{
					bIsValidMotType = true;
				}
				else
				{
					bIsValidMotType = false;
				}
			}

			if (m_CommComHndl.CurrentActiveFunction == CommissioningFunction.commFunc_ControlledSystemDetection)
			{
				MotorType OnlineMotorType = GetOnlineMotorType();

				if (OnlineMotorType == MotorType.eMotorType_PMSM)
				{
					bIsValidMotType = true;
				}
				else
				{
					bIsValidMotType = false;
				}
			}

			return bIsValidMotType;
		}


		/// <summary>
		/// Check allowed combination of motor type and encoder type for commissioning functions
		/// </summary>
		/// <returns>Combination of motor/encoder type valid or not</returns>
		private bool IsValidMotorAndEncoderCombinationForCommissioning()
		{
			// Both parts must pass. The view evaluates this on every tick in commissioning mode,
			// and both start handlers evaluate it again before sending a job.
			return (IsValidEncoderTypeForCommissioning() && IsValidMotorTypeForCommissioning());
		}


		/// <summary>
		/// Control for View: Connection group box
		/// </summary>
		/// <returns>void</returns>
		private void UpdateConnectionBoxView(ServoDriveModuleState CurModState
											, ServoDriveCommissioningState CurCommState )
		{
			if (this.IsOnline)
			{
				if ((CurModState == ServoDriveModuleState.modStat_COMMISSIONING)
				         || (CurModState == ServoDriveModuleState.modStat_COMMISSIONING_Heartbeat))
				{
					boxCommIdentConnection.ShowConnectionState(true, true);
				}
				else
				{
					boxCommIdentConnection.ShowConnectionState(true, false);
				}
			}
			else
			{
				boxCommIdentConnection.ShowConnectionState(false, false);
			}
		}

		/// <summary>
		/// Read offline value of a bound parameter as double
		/// </summary>
		/// <returns>offline value</returns>
		private double ReadOfflineDoubleValue(m_ePropAdaptIx a_PropAdaptIx)
		{
			// Resolves the binding's property name and reads it from the offline project, not from
			// the device.
			return ReadOfflineDoubleValue(this.GetMddProperty(a_PropAdaptIx).PropAdapt.PropertyName);
		}

		private ushort ReadOfflineUint16Value(m_ePropAdaptIx a_PropAdaptIx)
		{
			return ReadOfflineUint16Value(this.GetMddProperty(a_PropAdaptIx).PropAdapt.PropertyName);
		}

		/// <summary>
		/// Looks up the offline counterpart of the online drive object and reads the attribute
		/// inside a transaction it opens itself. When a transaction is already active, none is
		/// opened, nothing is read and null is returned, which the typed readers turn into 0.
		/// </summary>
		private object ReadOfflineValueRaw(string a_PropName)
		{
			object CurrentValRaw = null;
			IConfigBase ConfigObjectOffline = null;
			Transaction transaction = null;
			ICoreObject DriveCoreObject = this.OnlineService.FindOfflineObject(this.ConfigObject.CoreObject);
			ConfigObjectOffline = this.ConfigObject.EvvazaBasicsFacade.GetConfigObject(DriveCoreObject);

			if (!((ITransactionManager)ConfigObjectOffline.CoreObject.Persistence).IsTransactionActive)
			{
				transaction = ConfigObjectOffline.CoreObject.Persistence.BeginTransaction();
			}
			if (transaction != null)
			{
				AttributeAccessCode attributeCode = new AttributeAccessCode();

				// The declared attribute type chooses the read: double and uint32 are read
				// natively, and every other type is read as a string with the default "0". The
				// typed wrappers then convert the result.
				switch (((IConfigObject)ConfigObjectOffline).AttributeAccess.GetAttributeProperties(a_PropName).Type.Name.ToLower())
				{
					case "double":
						CurrentValRaw = ((IConfigObject)ConfigObjectOffline).AttributeAccess.GetAnyAttribute<double>(a_PropName, attributeCode, 0);
						break;
					case "uint32":
						CurrentValRaw = ((IConfigObject)ConfigObjectOffline).AttributeAccess.GetAnyAttribute<uint>(a_PropName, attributeCode, 0);
						break;
					default:
						CurrentValRaw = ((IConfigObject)ConfigObjectOffline).AttributeAccess.GetAnyAttribute<string>(a_PropName, attributeCode, "0");
						break;
				}

				// Commits the transaction this method opened. It only read values and changed
				// nothing.
				transaction.Commit();
			}
			return CurrentValRaw;
		}

		private double ReadOfflineDoubleValue(string a_PropName)
		{
			double Value = 0;

			object CurrentValRaw = ReadOfflineValueRaw(a_PropName);
			if (CurrentValRaw != null)
			{
				// Convert accepts the boxed double, uint or numeric string. A string that is not a
				// number throws FormatException here.
				Value = Convert.ToDouble(CurrentValRaw);
			}

			return Value;
		}

		private ushort ReadOfflineUint16Value(string a_PropName)
		{
			ushort Value = 0;

			object CurrentValRaw = ReadOfflineValueRaw(a_PropName);
			if (CurrentValRaw != null)
			{
				// A negative value or one above 65535 throws OverflowException in
				// Convert.ToUInt16.
				Value = Convert.ToUInt16(CurrentValRaw);
			}

			return Value;
		}

		private double ReadDefaultValue(m_ePropAdaptIx a_PropAdaptIx)
		{
			string DefaultValueRaw = String.Empty;
			double DefaultValue = 0;

			// Reads the DEFAULT_VALUE sub-attribute of the bound parameter as text and parses it
			// with invariant culture, so "1.5" gives 1.5 whatever the UI culture. Null, empty or
			// unparsable text yields 0, because TryParse sets its out value to 0 on failure.
			DefaultValueRaw = ((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<string>("Xdd:" + this.GetMddProperty(a_PropAdaptIx).PropAdapt.PropertyName + "/DEFAULT_VALUE",
			                                                                                        new AttributeAccessCode(), String.Empty);
			if (DefaultValueRaw == null)
			{
				DefaultValueRaw = "0.0";
			}
			double.TryParse(DefaultValueRaw, NumberStyles.Any, CultureInfo.InvariantCulture, out DefaultValue);

			return DefaultValue;
		}

		private double ReadMinValue(IPropertyAdapter a_PropAdaptIx)
		{
			string MinValueRaw = String.Empty;
			double MinValue = 0;

			// Same pattern for MIN_VALUE. A missing minimum reads as 0.
			MinValueRaw = ((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<string>("Xdd:" + a_PropAdaptIx.PropertyName + "/MIN_VALUE",
			                                                                                        new AttributeAccessCode(), String.Empty);
			if (MinValueRaw == null)
			{
				MinValueRaw = "0.0";
			}
			double.TryParse(MinValueRaw, NumberStyles.Any, CultureInfo.InvariantCulture, out MinValue);

			return MinValue;
		}

		private double ReadMaxValue(IPropertyAdapter a_PropAdaptIx)
		{
			string MaxValueRaw = String.Empty;
			double MaxValue = 0;

			// Same pattern for MAX_VALUE. A missing maximum reads as 0, so for any positive rated
			// current the range check in UpdateOnlineValues/UpdateOfflineValues fails and the
			// identification current is left alone.
			MaxValueRaw = ((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<string>("Xdd:" + a_PropAdaptIx.PropertyName + "/MAX_VALUE",
			                                                                                        new AttributeAccessCode(), String.Empty);
			if (MaxValueRaw == null)
			{
				MaxValueRaw = "0.0";
			}
			double.TryParse(MaxValueRaw, NumberStyles.Any, CultureInfo.InvariantCulture, out MaxValue);

			return MaxValue;
		}
		
		private double ReadOnlineDoubleValue(m_ePropAdaptIx a_PropAdaptIx)
		{
			// Reads the binding's adapter value, as opposed to the offline project value read by
			// ReadOfflineDoubleValue.
			return Convert.ToDouble(this.GetMddProperty(a_PropAdaptIx).PropAdapt.PropertyValue);
		}

		private ushort ReadOnlineUint16Value(m_ePropAdaptIx a_PropAdaptIx)
		{
			// Like ReadOnlineDoubleValue. Convert.ToUInt16 throws when the value is negative or
			// above 65535.
			return Convert.ToUInt16(this.GetMddProperty(a_PropAdaptIx).PropAdapt.PropertyValue);
		}

		private double GetOfflineMotorResistorValue_Ohm()
		{
			object CurrentValRaw;
			double Value = 0;

			// Reaches the config object through the attribute access and reads the motor port
			// resistor as a composite attribute. Its Value text is parsed with invariant culture,
			// so "2.35" gives 2.35.
			IConfigBase ConfigObjectOffline = ((IConfigObject)((IConfigObject)ConfigObject).AttributeAccess).ConfigObject;
			ICoreObject DriveCoreObject = this.ConfigObject.CoreObject;
			ConfigObjectOffline = ConfigObjectOffline.EvvazaBasicsFacade.GetConfigObject(DriveCoreObject);
			
			CurrentValRaw = ((IConfigObject)ConfigObjectOffline).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p372_Motor_Port_Resistor", new AttributeAccessCode(), (ICompositeAttribute)null);
			Value = double.Parse(((ICompositeAttribute)CurrentValRaw).Value, CultureInfo.InvariantCulture);

			return Value;
		}


		/// <summary>
		/// Calculate current regulator parameters with detected resistor value
		/// </summary>
		/// <returns>new current regulator parameters</returns>
		private CtrlCurrentRegParams CalculateNewCurrentRegulatorParameters(double a_DetectedCableResist, double a_DetectedMotorResist)
		{
			// Combines the two resistances passed in with three inductances read from the offline
			// project, and hands them to ControlParameterCalculation for the Iq/Id regulator
			// result.
			ControlParameterCalculation CurReguPropCalculation = new ControlParameterCalculation();
			CtrlCalcCurrentParams CurCalcCurrParams = new CtrlCalcCurrentParams();
			IConfigBase ConfigObjectOffline = ((IConfigObject)((IConfigObject)ConfigObject).AttributeAccess).ConfigObject;
			ICoreObject DriveCoreObject = this.ConfigObject.CoreObject;
			IConfigBase CurConfigObjectOffline = ConfigObjectOffline.EvvazaBasicsFacade.GetConfigObject(DriveCoreObject);
			ICompositeAttribute CurrentValRaw = null;

			/* 352 Cable line resistance */
			CurCalcCurrParams.P352_Motor_Cable_resist = a_DetectedCableResist;
			/* 372 Motor line resistance */
			CurCalcCurrParams.P372_Motor_Resistor = a_DetectedMotorResist;
			/* 353 Front switch port inductance d1 in Henry */
			CurrentValRaw = ((IConfigObject)CurConfigObjectOffline).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p353_Motor_FrontSwitch_Inductance", new AttributeAccessCode(), (ICompositeAttribute)null);
			// Each inductance is divided by 1000 to give the Henry value that the field comments
			// name, so 12.5 in the project becomes 0.0125.
			CurCalcCurrParams.P353_Motor_Inductance = double.Parse(CurrentValRaw.Value, CultureInfo.InvariantCulture) / 1000;
			/* 376 Motor port inductance q in Henry */
			CurrentValRaw = ((IConfigObject)CurConfigObjectOffline).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p377_Motor_Port_Inductance_Q", new AttributeAccessCode(), (ICompositeAttribute)null);
			CurCalcCurrParams.P376_Motor_Inductance_q = double.Parse(CurrentValRaw.Value, CultureInfo.InvariantCulture) / 1000;
			/* 377 Motor port inductance d in Henry */
			CurrentValRaw = ((IConfigObject)CurConfigObjectOffline).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p377_Motor_Port_Inductance_D", new AttributeAccessCode(), (ICompositeAttribute)null);
			CurCalcCurrParams.P377_Motor_Inductance_d = double.Parse(CurrentValRaw.Value, CultureInfo.InvariantCulture) / 1000;
			
			// The returned gains and reset times are what UpdateProcessParamsTransferredState
			// later compares with the device values for the Iq and Id rows.
			return CurReguPropCalculation.DoCurrentRegulatorCalculation(CurCalcCurrParams);
		}




		/// <summary>
		/// Read current drive parameters from device for speed regulator calculation
		/// </summary>
		/// <returns>void</returns>
		private void GetDynamicFactorValues(ref uint a_LoadFactor, ref uint a_ControlDynamic, ref ushort a_ForwardInertia)
		{
			// Maps the dynamic factor to control dynamic, load factor and forward inertia. Factor
			// 0 gives 50/30/60, factor 1 gives 70/30/80, factor 2 gives 100/30/100 (taken from
			// m_UpdateCycleTimeMs), and any other value falls back to 70/30/80. Convert.ToByte
			// throws for values outside 0..255.
			byte DynFactor = Convert.ToByte(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_DynamicFactor).PropAdapt.PropertyValue);

			switch (DynFactor)
			{
				case 0:
					{
						a_ControlDynamic = 50;
						a_LoadFactor = 30;
						a_ForwardInertia = 60;
						break;
					}
				case 1:
					{
						a_ControlDynamic = (uint)70;
						a_LoadFactor = (uint)30;
						a_ForwardInertia = (ushort)80;
						break;
					}
				case 2:
					{
						a_ControlDynamic = (uint)100;
						a_LoadFactor = (uint)30;
						a_ForwardInertia = (ushort)m_UpdateCycleTimeMs;
						break;
					}
				default:
					{
						a_ControlDynamic = (uint)70;
						a_LoadFactor = (uint)30;
						a_ForwardInertia = (ushort)80;
						break;
					}
			}
		}

		/// <summary>
		/// Calculate speed regulator parameters with total motor detected inertia
		/// </summary>
		/// <returns>new speed regulator parameters</returns>
		private CtrlDetectedSpeedRegResult CalculateSpeedRegulatorParameters(SpeedRegParamCalcType a_SpeedRegCalcType, double a_LoadMomentInertia_kgm2 = 0, 
		                                                                     double a_GearMomentInertia = 0, double a_RotorMomentInertia = 0)
		{
			// The inertia inputs are in kg·m². Rotor and gear inertia go in unchanged, and the
			// calc type decides how the load inertia is formed.
			ControlParameterCalculation CurReguPropCalculation = new ControlParameterCalculation();
			CtrlCalcSpeedParams CurCalcSpeedParams = new CtrlCalcSpeedParams();
			CtrlDetectedSpeedRegResult CurDetRegResult;

			CurCalcSpeedParams.P341_Rotor_Inertia_Moment_kgm2 = a_RotorMomentInertia;
			CurCalcSpeedParams.P2725_Gear_Inertia_kgm2        = a_GearMomentInertia;
			// The filter time is read in ms from the offline project and divided by 1000, so 2
			// becomes 0.002 s.
			CurCalcSpeedParams.P1441_ActVal_Filter            = ReadOfflineDoubleValue("Id_p1441_SpeedContr_ActVal_Filter") / 1000; //in seconds

			/* Speed regulator has to be calculated with total detected inertia*/
			switch (a_SpeedRegCalcType)
			{
				case SpeedRegParamCalcType.SpeedReg_Type_Default:
					{
						// The offline load inertia is stored in kg·cm², and dividing by 10000
						// gives kg·m²: 25 becomes 0.0025.
						CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 = ReadOfflineDoubleValue("Id_p1398_Motor_Load_MomentInertia") / 10000;
						break;
					}
				case SpeedRegParamCalcType.SpeedReg_Type_DetTotal:
					{
						// Detected total minus rotor and gear. A total of 0.0010 with rotor 0.0003
						// and gear 0.0002 leaves 0.0005 for the load. A negative difference is
						// clamped to 0 further down.
						CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 = a_LoadMomentInertia_kgm2 - 
						                                                    CurCalcSpeedParams.P341_Rotor_Inertia_Moment_kgm2 - 
						                                                    CurCalcSpeedParams.P2725_Gear_Inertia_kgm2;
						break;
					}
				/* External load moment has to be used as it is; not to be subtracted by rotor/gear inertia */
				case SpeedRegParamCalcType.SpeedReg_Type_ExtLoad:
					{
						CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 = a_LoadMomentInertia_kgm2;
						break;
					}
				case SpeedRegParamCalcType.SpeedReg_Type_UseDblRotorMomentIfLoadIsDefault:
					{
						double DefaultLoadMomentInertia = ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia);
						// When the load equals the project default (compared in kg·m²), twice the
						// offline rotor inertia is used instead, so a rotor of 3 kg·cm² gives
						// 0.0006 kg·m². Any other load is used unchanged.
						if (a_LoadMomentInertia_kgm2 == DefaultLoadMomentInertia / 10000)
						{
							CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 = (ReadOfflineDoubleValue(
							                                                                            m_ePropAdaptIx.
							                                                                            ePropAdapt_IX_RotorMomentInertiaOffline) / 10000) * 2;
						}
						else
						{
							CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 = a_LoadMomentInertia_kgm2;
						}

						break;
					}
			}

			// Absolute encoders derive counts per revolution from the singleturn bit count, so 20
			// bits give 2^20 = 1048576. Other types read the counts directly from the project.
			if (GetOnlineEncType() == EncoderType.eEncType_AbsEnc)
			{
				/* Incremental resolution = 2^singleturnresolution (bit) */
				CurCalcSpeedParams.Counts_Per_Revolution = Math.Pow(2, ReadOfflineDoubleValue("Id_p423_Singleturn_Resolution"));
			}
			else
			{
				/* Incremental resolution is set in ROM */
				CurCalcSpeedParams.Counts_Per_Revolution = ReadOfflineDoubleValue("Id_p409_Encoder_CountsPerRevolution");
			}
            /* Motor inertia may not become negative (p1400). If detected motor inertia is negative, set the value to 0 */
            if (CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 < 0)
            {
                CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 = 0.0;
            }

            /* Id_p5292_1_Dynamic_Factor */
			uint ThisLoadFactor = 30;
			uint ThisControlDynamic = 70;
			ushort ThisForwardInertia = 80;
			// The start values match dynamic factor 1. GetDynamicFactorValues overwrites all three
			// in every branch, including its default.
			GetDynamicFactorValues(ref ThisLoadFactor, ref ThisControlDynamic, ref ThisForwardInertia);
			CurReguPropCalculation.ControlDynamic = ThisControlDynamic;
			CurReguPropCalculation.LoadFactor = ThisLoadFactor;
			/* 312 Motor rated Torque */
			CurCalcSpeedParams.P312_RatedMotorTorque = ReadOfflineDoubleValue("Id_p312_Motor_Rated_Torque");

			CurDetRegResult.SpeedRegResult = CurReguPropCalculation.DoSpeedRegulatorCalculation(CurCalcSpeedParams);
			// The inertias are converted back to kg·cm² for the result by multiplying by 10000, so
			// the 0.0005 kg·m² load above returns as 5.
			CurDetRegResult.P1398_DetMotorMomentInertia_kgcm2 = CurCalcSpeedParams.P1398_Motor_MomentInertia_kgm2 * 10000;
			CurDetRegResult.P2725_Gear_Inertia_kgcm2          = CurCalcSpeedParams.P2725_Gear_Inertia_kgm2 * 10000;
			CurDetRegResult.P341_Rotor_Inertia_Moment_kgcm2   = CurCalcSpeedParams.P341_Rotor_Inertia_Moment_kgm2 * 10000;
			CurDetRegResult.P1496_ForwardInertia              = ThisForwardInertia;

			return CurDetRegResult;
		}


		/// <summary>
		/// Read current motor constant from device CSD
		/// </summary>
		/// <returns>motor constant value</returns>
		private double GetOfflineMotorConstantValue_Nm_per_A()
		{
			object CurrentValRaw;
			double Value = 0;

			IConfigBase ConfigObjectOffline = ((IConfigObject)((IConfigObject)ConfigObject).AttributeAccess).ConfigObject;
			ICoreObject DriveCoreObject = this.ConfigObject.CoreObject;
			ConfigObjectOffline = ConfigObjectOffline.EvvazaBasicsFacade.GetConfigObject(DriveCoreObject);

			CurrentValRaw = ((IConfigObject)ConfigObjectOffline).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p316_Motor_Torque_Constant", new AttributeAccessCode(), (ICompositeAttribute)null);
			Value = double.Parse(((ICompositeAttribute)CurrentValRaw).Value, CultureInfo.InvariantCulture);

			// Scales the project value by 0.707 and divides by 1000, so a stored 1000 yields about
			// 0.707 Nm/A. The float literal 0.707f is widened to double before the multiplication.
			return ((Value * 0.707f) / 1000);
		}

		/// <summary>
		/// Handling after Ohm detection command is finished
		/// </summary>
		/// <returns>void</returns>
		private void DoResistorDetectionHandling(ref AllOBTParams a_AllObtParams, double a_DetectedTotalResistValue)
		{
			/* Get offline motor resistor */
			double OfflineMotorResistor = GetOfflineMotorResistorValue_Ohm();

			double UsedMotorResistor = 0.0;
			double UsedCableResistor = 0.0;
			// Splits the detected total between cable and motor using the offline motor
			// resistance. A total of 2.6 Ohm with 2.0 Ohm offline gives cable 0.6 and motor 2.0. A
			// total of 1.5 Ohm gives cable 0 and motor 1.5, so the cable part never goes negative.
			if (OfflineMotorResistor < a_DetectedTotalResistValue)
			{
				UsedCableResistor = a_DetectedTotalResistValue - OfflineMotorResistor;
				UsedMotorResistor = OfflineMotorResistor;
			}
			else
			{
				UsedCableResistor = 0.0;
				UsedMotorResistor = a_DetectedTotalResistValue;
			}

			// The split is stored in the shared struct.
			// SetUsedParametersForControlledSystemDetection exports it, and
			// DoLoadDetectionHandling reuses it for the final current regulator.
			a_AllObtParams.ResistanceParams.P352_LineResistance = UsedCableResistor;
			a_AllObtParams.ResistanceParams.P372_PortResistance = UsedMotorResistor;
			
			/*** Default value handling 
			 * ---> If detected value equals default value in drive -> calculation must be done with default value
			 * OBT calculation must be always executed because calculation of remaining params is accumulated there (Params not according to detection!)) */
			if (GetOnlineEncType() == EncoderType.eEncType_iQEnc)
			{
				// With an iQ encoder, the current regulator is recalculated, but the speed gain
				// and reset time are fixed values. Only the inertias and forward inertia come from
				// the speed calculation, which uses the double-rotor rule when the load is at its
				// default.
				a_AllObtParams.AllRegParams.CurrentRegResult = CalculateNewCurrentRegulatorParameters(UsedCableResistor, UsedMotorResistor);
				double dblLoadMomInert = Convert.ToDouble(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia).PropAdapt.PropertyValue);

				CtrlDetectedSpeedRegResult LocalSpeedRegResult = CalculateSpeedRegulatorParameters(SpeedRegParamCalcType.SpeedReg_Type_UseDblRotorMomentIfLoadIsDefault, 
				                                                                                  dblLoadMomInert / 10000,
				                                                                                  ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertia) / 10000, 
				                                                                                  ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertia) / 10000);

				// The gain comes from the rated torque alone: a rated torque of 2.74 gives 2.74 /
				// 13.7 = 0.2, with a reset time of 125 ms.
				a_AllObtParams.AllRegParams.SpeedRegResult.P1460_PropGain = ReadOfflineDoubleValue("Id_p312_Motor_Rated_Torque") / 13.7;
				a_AllObtParams.AllRegParams.SpeedRegResult.P1462_AdjustTime_ms = 125;

				a_AllObtParams.InertiaParams.P1398_LoadInertia_kgcm2 = LocalSpeedRegResult.P1398_DetMotorMomentInertia_kgcm2;
				a_AllObtParams.InertiaParams.P341_RotorInertia_kgcm2 = LocalSpeedRegResult.P341_Rotor_Inertia_Moment_kgcm2;
				a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2 = LocalSpeedRegResult.P2725_Gear_Inertia_kgcm2;
				a_AllObtParams.InertiaParams.P1496_ForwardInertia   = LocalSpeedRegResult.P1496_ForwardInertia;

				Utilities.sendFeedbackMessage(this.ConfigObject, new MultiLanguageString("Text_EncoderPolesConnection_Err11", typeof(GaNResources)).ToString(),
				                              Utilities.FeedbackType.FB_INFORMATION);
			}
			else if ((ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_PropGain) == ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_PropGain)) &&
			         (ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTime) == ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTime)) &&
			         (isParamsDefaultPath == true))
			{
				// Entered only when the online speed gain and reset time both equal their defaults
				// and the current regulator was at its defaults when the detection started. In all
				// other cases the speed regulator is not recalculated.
				a_AllObtParams.AllRegParams.CurrentRegResult = CalculateNewCurrentRegulatorParameters(UsedCableResistor, UsedMotorResistor);
				double dblLoadMomInert = Convert.ToDouble(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia).PropAdapt.PropertyValue);

				CtrlDetectedSpeedRegResult LocalSpeedRegResult = CalculateSpeedRegulatorParameters(SpeedRegParamCalcType.SpeedReg_Type_UseDblRotorMomentIfLoadIsDefault, 
				                                                                                  dblLoadMomInert /10000,
				                                                                                  ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertia) / 10000, 
				                                                                                  ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertia) / 10000);

				if (GetOnlineEncType() == EncoderType.eEncType_HallEnc)
				{
					// Hall encoders use 0.4 times the iQ-style gain, so 2.74 / 13.7 * 0.4 = 0.08,
					// again with 125 ms. Other encoders take the calculated speed regulator
					// result.
					a_AllObtParams.AllRegParams.SpeedRegResult.P1460_PropGain = ReadOfflineDoubleValue("Id_p312_Motor_Rated_Torque") / 13.7 * 0.4;
					a_AllObtParams.AllRegParams.SpeedRegResult.P1462_AdjustTime_ms = 125;
				}
				else
				{
					a_AllObtParams.AllRegParams.SpeedRegResult = LocalSpeedRegResult.SpeedRegResult;
				}

				a_AllObtParams.InertiaParams.P1398_LoadInertia_kgcm2 = LocalSpeedRegResult.P1398_DetMotorMomentInertia_kgcm2;
				a_AllObtParams.InertiaParams.P341_RotorInertia_kgcm2 = LocalSpeedRegResult.P341_Rotor_Inertia_Moment_kgcm2;
				a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2 = LocalSpeedRegResult.P2725_Gear_Inertia_kgcm2;
				a_AllObtParams.InertiaParams.P1496_ForwardInertia    = LocalSpeedRegResult.P1496_ForwardInertia;

				Utilities.sendFeedbackMessage(this.ConfigObject, new MultiLanguageString("Text_EncoderPolesConnection_Err11", typeof(GaNResources)).ToString(),
				                              Utilities.FeedbackType.FB_INFORMATION);
			}
			else
			{
				/* Handling of all other cases; calculation is independent from detected values */
				/* --> Do nothing
				 * E.g. Update only Iq- and Id-Regulator parameters and restore default values of speed regulator */
			}

			/* Command SD to write regulator params */
			m_CommComHndl.SendCompleteRegulatorParametersToDevice(a_AllObtParams);
			WriteDebug("CommissioningJob.commJob_ResistorDetection: Sending calculated regulator parameters to device...");
			// One-second pause on the UI thread after the parameters are sent. No tick and no
			// repaint is handled meanwhile, and together with the pause before this call the chain
			// waits two seconds.
			Thread.Sleep(1000);
			// Re-arms the FINISHED_ERR dialog for the load detection job that the caller starts
			// next.
			m_CmdErrorResultFlag = false;
			return;
		}


		private void DoLoadDetectionHandling(ref AllOBTParams a_AllObtParams)
		{

			// Turns the uploaded trace into speed/current points, evaluates them against the
			// setpoint curve, splits the detected inertia into rotor, gear and load, recalculates
			// both regulators and sends them. The caller passes m_AllOBTParams by ref.
			List<TracePoint_t> 	   TraceMeasuredList = new List<TracePoint_t>();
			double 					  MotorConstant;
			SpeedSetpointCurve 	      TraceSpeedSetpointCurve;

			foreach(TraceDataSegment TraceSegment in m_TraceHndl.GetTraceDataList())
			{
				for (int i = 0; i < TraceSegment.m_TrcVal_Current.Count; i++)
				{
					// Raw samples are cast to short before scaling, so they are read as signed
					// 16-bit. -120 rpm becomes -2 rps, and 1500 mA becomes 1.5 A.
					TraceMeasuredList.Add(new TracePoint_t(((short)TraceSegment.m_TrcVal_Speed[i] / 60.0), /*rpm --> rps */
					                                       ((short)TraceSegment.m_TrcVal_Current[i] / 1000.0)));	/* mA --> A */
				}
			}

			MotorConstant = GetOfflineMotorConstantValue_Nm_per_A();
			// The evaluation receives a copy built from the current curve together with the
			// forward point count recorded in CalculateTravelCurve.
			TraceSpeedSetpointCurve = new SpeedSetpointCurve(speedSetpointCurve, forwardSetpointCount);

			this.CurCtrlLoopDet.MotorConstant = MotorConstant;
			// The motor constant has to be set on the detector before DoEvaluation runs. The
			// direction argument is the checkbox state at evaluation time.
			EvaluationResult_t EvalResult = this.CurCtrlLoopDet.DoEvaluation(TraceSpeedSetpointCurve, TraceMeasuredList, 0.2, boxControlledSystemDetection.checkbox_RevertDirection.Checked);

			// Any NaN inertia takes the error branch regardless of eResultValid.
			if (!double.IsNaN(EvalResult.fMomentOfInertia_kgm2))
			{
				// A friction warning still counts as success for inertia and regulators. Only
				// RESULT_VALID also keeps the friction value further down.
				if ((EvalResult.eResultValid == ResultValid_e.RESULT_VALID)
				    || (EvalResult.eResultValid == ResultValid_e.RESULT_WARNING_CALCULATE_FRICTION))
				{
					boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.DetectionSuccessfull,
					                                          ResultValid_e.RESULT_VALID);
					// Converted to kg·cm² to match the online bindings, so 0.0010 kg·m² becomes
					// 10.
					double dInertiaValue_kgcm2 = EvalResult.fMomentOfInertia_kgm2 * 10000;
					double dMotorLoadMomentInertia = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia);
                    double dGearMomentInertia = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertia);
                    double dRotorMomentInertia = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertia);

					this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_TotalDetectedInertia).PropAdapt.PropertyValue = 
					Convert.ChangeType(dInertiaValue_kgcm2, this.PropertyBindingsMDD[(int)m_ePropAdaptIx.ePropAdapt_IX_TotalDetectedInertia].PropAdapt.PropertyType, System.Globalization.CultureInfo.CurrentCulture);
					// Split example with rotor 3 and gear 2. A total of 10 gives rotor 3, gear 2,
					// load 5. A total of 4 gives rotor 3, gear 1, load 0, or load 1 with gear 0
					// when the online gear value is 0. A total of 2, below the rotor value, is
					// booked entirely as rotor, with gear and load 0.
					if (dInertiaValue_kgcm2 >= dRotorMomentInertia)
					{
						a_AllObtParams.InertiaParams.P341_RotorInertia_kgcm2 = dRotorMomentInertia;
						if ((dInertiaValue_kgcm2 - dRotorMomentInertia) >= dGearMomentInertia)
						{
							a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2 = dGearMomentInertia;
							a_AllObtParams.InertiaParams.P1398_LoadInertia_kgcm2 = (dInertiaValue_kgcm2 - dRotorMomentInertia) - dGearMomentInertia;
						}
						else
						{
							if(dGearMomentInertia > 0)
							{
								double dInertiaValGear = (dInertiaValue_kgcm2 - dRotorMomentInertia);
								a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2 = dInertiaValGear;
								a_AllObtParams.InertiaParams.P1398_LoadInertia_kgcm2 = 0.0;
							}
							else
							{
								a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2 = 0.0;
								a_AllObtParams.InertiaParams.P1398_LoadInertia_kgcm2 = (dInertiaValue_kgcm2 - dRotorMomentInertia);
							}
						}
					}
					else
					{
						a_AllObtParams.InertiaParams.P341_RotorInertia_kgcm2 = dInertiaValue_kgcm2;
						a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2 = 0.0;
						a_AllObtParams.InertiaParams.P1398_LoadInertia_kgcm2 = 0.0;
					}

					if (EvalResult.eResultValid == ResultValid_e.RESULT_VALID)             
					{
						// The per-second value is divided by 60, so 0.06 becomes 0.001.
						a_AllObtParams.InertiaParams.P1399_ViscoseFriction_Nm_min = (EvalResult.fViscousFriction_Nm_s / 60);
						a_AllObtParams.ViscoseFrictionCompleted = true;
					}
					else
					{
						// Without a valid friction result, the value is zeroed and its completed
						// flag cleared, so UpdateProcessParamsTransferredState does not mark
						// friction as transferred.
						a_AllObtParams.InertiaParams.P1399_ViscoseFriction_Nm_min = 0.0;
						a_AllObtParams.ViscoseFrictionCompleted = false;
					}

					// The current regulator is recalculated from the resistances stored during
					// resistor detection, which sit in the same struct.
					a_AllObtParams.AllRegParams.CurrentRegResult = CalculateNewCurrentRegulatorParameters(a_AllObtParams.ResistanceParams.P352_LineResistance,
					                                                                                      a_AllObtParams.ResistanceParams.P372_PortResistance);

					WriteDebug(string.Format("EvalResult.fMomentOfInertia: {0} kgcm2", dInertiaValue_kgcm2));

					// DetTotal subtracts rotor and gear from the total again, so the speed
					// regulator uses the same load inertia as the split above, or 0 in the two
					// reduced cases.
					CtrlDetectedSpeedRegResult LocalSpeedRegResult = CalculateSpeedRegulatorParameters(SpeedRegParamCalcType.SpeedReg_Type_DetTotal, dInertiaValue_kgcm2 / 10000,
					                                                                                   a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2 / 10000,
					                                                                                   a_AllObtParams.InertiaParams.P341_RotorInertia_kgcm2 / 10000);

					a_AllObtParams.AllRegParams.SpeedRegResult = LocalSpeedRegResult.SpeedRegResult;
					a_AllObtParams.InertiaParams.P1496_ForwardInertia = LocalSpeedRegResult.P1496_ForwardInertia;

					// These four flags gate the transferred markers in
					// UpdateProcessParamsTransferredState. Friction has its own flag, set above.
					a_AllObtParams.InertiaParamsCompleted = true;
					a_AllObtParams.ResistanceParamsCompleted = true;
					a_AllObtParams.CurrentRegParamsCompleted = true;
					a_AllObtParams.SpeedRegParamsCompleted = true;

					/* Command SD to write regulator params */
					Thread.Sleep(200);
					m_CommComHndl.SendCompleteRegulatorParametersToDevice(a_AllObtParams);

					boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.ParamsTransferredToRam, ResultValid_e.RESULT_VALID);

					boxControlledSystemDetection.CmdProgress_CSD.ShowOKPanel();
					// The speed regulator and inertia rows become visible here at once.
					// UpdateEncValuesBoxView also makes them visible on every tick in
					// commissioning mode.
					boxControlledSystemValues.sysValPropGain.Visible = true;
					boxControlledSystemValues.sysValReAdjustTime.Visible = true;
					boxControlledSystemValues.sysValFeedForwadInertiaMoment.Visible = true;
					boxControlledSystemValues.sysValViscoseFriction.Visible = true;
					boxControlledSystemValues.sysValRotorMomentInertia.Visible = true;
					boxControlledSystemValues.sysValGearMomentInertia.Visible = true;
					boxControlledSystemValues.sysValMotorLoadMomentInertia.Visible = true;

				}
				else
				{
					boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.AnalysisWithError, EvalResult.eResultValid);
					boxControlledSystemDetection.CmdProgress_CSD.ShowErrorPanel();
					WriteDebug("Data analysis with error.");
				}
			}
			else
			{
				boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.AnalysisWithError, EvalResult.eResultValid);
				boxControlledSystemDetection.CmdProgress_CSD.ShowErrorPanel();
				WriteDebug("Data analysis with error.");
			}

			/* Enable save values button - even if results are bad - because user might set manual */
			boxControlledSystemValues.button_SaveMeasuredData.Enabled = true;
		}

		/// <summary>
		/// Control for View: Executed detection box
		/// </summary>
		/// <returns>void</returns>
		private void UpdateEncPolesBoxView(ServoDriveModuleState CurModState, ServoDriveCommissioningState CurCommState, CommissioningFunction CurFunction)
		{
			/* Function selection */
			switch (CurFunction)
			{
				// Only the box for the active function is shown. Any other function value leaves
				// both visibilities as they were.
				case CommissioningFunction.commFunc_PolePairDetection:
				{
					boxCommIdentEncPoles.Visible = true;
					boxControlledSystemDetection.Visible = false;
					break;
				}
				case CommissioningFunction.commFunc_ControlledSystemDetection:
				{
					boxControlledSystemDetection.Visible = true;
					boxCommIdentEncPoles.Visible = false;
					break;
				}
			}

			// Both run controls require commissioning mode, in either variant. The motor and
			// encoder combination then gates them, and the commissioning state decides the
			// details.
			if ((CurModState == ServoDriveModuleState.modStat_COMMISSIONING)
			         || (CurModState == ServoDriveModuleState.modStat_COMMISSIONING_Heartbeat))
			{
				boxCommIdentEncPoles.combobox_Id_p404_Encoder_Type_Config.Enabled      = true;
				boxCommIdentEncPoles.combobox_Id_p300_Motor_Type_Config.Enabled    = true;
				if (IsValidMotorAndEncoderCombinationForCommissioning())
				{
					/* From here the controls in the box are enabled depending on the current commissioning state */
					switch (CurCommState)
					{
						// This branch runs on every idle tick, so both boxes and the radio buttons
						// are re-enabled and the ready text is rewritten every 100 ms.
						case ServoDriveCommissioningState.commStat_IDLE:
						{
							boxControlledSystemDetection.SetEnabledState(true);
							boxCommIdentEncPoles.SetEnabledState(true);
							boxCommIdentConnection.EnableFuncRadioButtons(true);
							boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.Ready, ResultValid_e.RESULT_VALID);
							break;
						}
						case ServoDriveCommissioningState.commStat_EXECUTING:
						{
							boxCommIdentEncPoles.SetEnabledState(false);
							boxControlledSystemDetection.SetEnabledState(false);
							boxCommIdentConnection.EnableFuncRadioButtons(false);
							// Moves the encoder progress bar one step per tick while the device
							// reports EXECUTING.
							boxCommIdentEncPoles.CmdProgress.Step();
							break;
						}
						case ServoDriveCommissioningState.commStat_FINISHED_ERR:
						{
							boxCommIdentEncPoles.buttonStartEncDetection.Enabled = false;
							boxControlledSystemDetection.SetEnabledState(false);
							boxCommIdentConnection.EnableFuncRadioButtons(true);
							boxCommIdentEncPoles.CmdProgress.ShowErrorPanel();
							boxControlledSystemDetection.CmdProgress_CSD.ShowErrorPanel();
							boxCommIdentEncValues.buttonSaveDetectedValues.Enabled = false;
							// The flag limits the dialog and the acknowledge to once per failure,
							// although this branch runs on every tick until the device leaves
							// FINISHED_ERR.
							if (m_CmdErrorResultFlag == false)
							{
								m_CmdErrorResultFlag = true;
								boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.DetectionFinishedWithError, ResultValid_e.RESULT_VALID);
								/* Described as dialogbox to notify user better */
								Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
																				 {
																					 MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesDetection_Box",
																												 typeof(GaNResources)).ToString(),
																					 MessageBoxButtons = MessageBoxButtons.Ok,
																					 MessageBoxIcon = MessageBoxIcon.Exclamation,
																					 CoreText =
																						 new MultiLanguageString("Text_EncoderPolesDetection_Err1",
																												 typeof(GaNResources)).ToString()
																				 });
								/* Quit the command result */
								m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_Acknowledge, null);
							}
							break;
						}
						case ServoDriveCommissioningState.commStat_FINISHED_OK:
						{
							// CSD is a chain driven by successive FINISHED_OK ticks. The finished
							// resistor job starts the trace job, and the finished trace job
							// triggers the upload over several ticks and then the evaluation.
							// GetCurrentJob tells which link has just finished.
							if (m_CommComHndl.CurrentActiveFunction == CommissioningFunction.commFunc_ControlledSystemDetection)
							{
								/* --> Sequential start of single jobs in OBT autocalc function */
								if (m_CommComHndl.GetCurrentJob() == CommissioningJob.commJob_SysRepDetection)
								{
									/* --> Start trace data upload if trace uploading is not already running */
									if (m_TraceHndl.TraceReadingRunning == false)
									{
										// The first FINISHED_OK tick after the trace job only
										// starts the upload. Later ticks read one record each
										// until the transfer completes or fails.
										boxCommIdentEncPoles.buttonStartEncDetection.Enabled = false;
										boxControlledSystemDetection.CmdProgress_CSD.SetProgress(99);
										boxControlledSystemDetection.SetEnabledState(false);
										boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.UploadingTraceData, ResultValid_e.RESULT_VALID);
										WriteDebug("Data upload.");
										m_TraceHndl.InitiateTraceDataBufferTransmition();
									}
									else
									{
										/* --> Get trace data */      
										TraceTransferResult TraceReadResult = m_TraceHndl.ReadTraceDataRecordFromDevice();
										// Complete acknowledges the job, stops the transfer and
										// evaluates. MissingElement only updates progress. The
										// four error codes stop, acknowledge and report without
										// evaluating. Any other result waits for the next tick.
										switch (TraceReadResult)
										{
											/* Trace data complete and result becomes valid */
											case TraceTransferResult.ttr_Complete:
											{
												/* Quit the command result */
												m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_Acknowledge, null);
												m_TraceHndl.StopTraceDataBufferTransmition();
												boxControlledSystemDetection.CmdProgress_CSD.SetProgress(99);
												boxControlledSystemDetection.CmdProgress_CSD.ResetIndexAndHidePanels();

												// The evaluation relies on what earlier links
												// stored: resistances and regulators in
												// m_AllOBTParams, and the curve in
												// speedSetpointCurve.
												DoLoadDetectionHandling(ref m_AllOBTParams);

												break;
											}
											/* Still not all trace data available */
											case TraceTransferResult.ttr_MissingElement:
											{
												boxControlledSystemDetection.CmdProgress_CSD.SetProgress((uint)m_TraceHndl.GetTransferProgress());
												break;
											}
											/* Error occurred */
											case TraceTransferResult.ttr_WrongUUID:
											case TraceTransferResult.ttr_WrongTrcBufLen:
											case TraceTransferResult.ttr_Overload:
											case TraceTransferResult.ttr_WrongOrder:
											{
												/* Stop the trace buffer transmission */
												m_TraceHndl.StopTraceDataBufferTransmition();
												/* Quit the command result */
												m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_Acknowledge, null);

												boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.ErrAtTraceDataUpload, ResultValid_e.RESULT_VALID);

												break;
											}
											default:
											{
												break;
											}
										}
									}
								}

								/* --> Resistor detection job handling */
								if (m_CommComHndl.GetCurrentJob() == CommissioningJob.commJob_ResistorDetection)
								{
									/* Quit the command result */
									m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_Acknowledge, null);
									/* Wait, to ensure job quit until SD begins next job */
									Thread.Sleep(1000);
									// Resistor result handling: acknowledge, pause one second,
									// split the detected total and calculate the regulators,
									// rebuild the export list, then start the trace job. The break
									// leaves the switch, so nothing else in this case runs on this
									// tick.
									DoResistorDetectionHandling(ref m_AllOBTParams, Convert.ToDouble(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_TotalCableLineResist).PropAdapt.PropertyValue));

									/* Params for sys representation detection are collected here and in DoLoadDetectionHandling the parameters 
									   are used by the autocalc functions */
									SetUsedParametersForControlledSystemDetection(ref m_AllOBTParams);

									// The trace job's parameters come from the curve built when
									// the detection started, so CalculateTravelCurve must have
									// succeeded in ControlledSystemDetection_Click before this
									// point.
									m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_SysRepDetection, this.GetSysRepDetectionParameters());
									boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.LoadDetectionInProgress, ResultValid_e.RESULT_VALID);
									boxControlledSystemDetection.CmdProgress_CSD.SetProgress(66);
									break;
								}

							}
							else if (m_CommComHndl.CurrentActiveFunction == CommissioningFunction.commFunc_PolePairDetection)
							{
								/* Quit the command result */
								m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_Acknowledge, null);
								/* Wait, to ensure job quit until SD begins next job */
								Thread.Sleep(1000);

								// After a successful pole detection, every value row gets
								// ChkState_CheckIfDiff, and the save button is enabled. This path
								// is the only place where the encoder save button is enabled.
								boxCommIdentEncValues.encValCommutationAngleOffset.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
								boxCommIdentEncValues.encValEncoderCountDirection.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
								boxCommIdentEncValues.encValIncrementsPerRevolution.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
								boxCommIdentEncValues.encValPolePairCount.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
								boxCommIdentEncValues.encValHallValue.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
								boxCommIdentEncValues.encValMotorStepAngle.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
								boxCommIdentEncPoles.buttonStartEncDetection.Enabled = true;
								boxCommIdentEncPoles.CmdProgress.ShowOKPanel();
								boxCommIdentEncValues.buttonSaveDetectedValues.Enabled = true;
							}
							else
							{
								boxCommIdentEncPoles.CmdProgress.ShowOKPanel();
							}

							break;
						}
						default:
						{
							// UNKNOWN or any other state disables both boxes but leaves the radio
							// buttons as they were.
							boxCommIdentEncPoles.SetEnabledState(false);
							boxControlledSystemDetection.SetEnabledState(false);
							break;
						}
					}
				}
				else
				{
					// An invalid motor and encoder combination disables both boxes even in
					// commissioning mode.
					boxCommIdentEncPoles.SetEnabledState(false);
					boxControlledSystemDetection.SetEnabledState(false);
				}
			}
			else
			{
				/* Device in state 'commissioning mode' necessary for all commands */
				/* --> Show all commands in disabled grey color - "Inactiv" state */
				boxCommIdentEncPoles.combobox_Id_p404_Encoder_Type_Config.Enabled   = false;
				// Outside commissioning mode the progress panels are reset too, so an OK or error
				// panel from a finished detection disappears once the drive leaves the mode.
				boxCommIdentEncPoles.combobox_Id_p300_Motor_Type_Config.Enabled = false;
				boxCommIdentEncPoles.SetEnabledState(false);
				boxControlledSystemDetection.SetEnabledState(false);
				boxCommIdentEncPoles.CmdProgress.ResetIndexAndHidePanels();
				boxControlledSystemDetection.CmdProgress_CSD.ResetIndexAndHidePanels();
			}
		}

		private bool OBTValueEqualOnlineValue(double a_CalculatedObtValue, m_ePropAdaptIx a_PropAdaptIxOnlValue)
		{
			// Passes the online binding's DigitsAfterDot as the precision argument to
			// Utilities.EqualValue.
			ushort DigitAfterDotOnlVal = this.GetMddProperty(a_PropAdaptIxOnlValue).DigitsAfterDot;
			return Utilities.EqualValue(a_CalculatedObtValue, GetMddProperty(a_PropAdaptIxOnlValue).PropAdapt.PropertyValue, DigitAfterDotOnlVal);
		}

		private void UpdateProcessParamsTransferredState()
		{
			/* Update all OBT values visibility state -> area boxCommIdentEncVal */
			/* Only if value is completed and online values is equal to last OBT calculated */
			/* Resistor cable value */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.ResistanceParams.P352_LineResistance, m_ePropAdaptIx.ePropAdapt_IX_MotorCableLineResist) &&
			    (m_AllOBTParams.ResistanceParamsCompleted))
			{
				// The same pattern applies to every row below. A row counts as transferred when
				// its completed flag is set and the device value matches the calculated one. The
				// first time its panel becomes visible, the row is set to ChkState_CheckIfDiff.
				// This method never hides a panel again.
				if (boxControlledSystemValues.sysValMotorCableLineResist.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValMotorCableLineResist.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValMotorCableLineResist.EncVal_TransferredPanel.Visible = true;
			}

			/* Resistor motor value */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.ResistanceParams.P372_PortResistance, m_ePropAdaptIx.ePropAdapt_IX_MotorPortResist) &&
			    (m_AllOBTParams.ResistanceParamsCompleted))
			{
				if (boxControlledSystemValues.sysValMotorPortResist.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValMotorPortResist.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValMotorPortResist.EncVal_TransferredPanel.Visible = true;
			}

			/* Current controller gain Iq */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.AllRegParams.CurrentRegResult.P1715_PropGain_q, m_ePropAdaptIx.ePropAdapt_IX_IqPropGain) &&
			    (m_AllOBTParams.CurrentRegParamsCompleted))
			{
				if (boxControlledSystemValues.sysValIqPropGain.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValIqPropGain.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValIqPropGain.EncVal_TransferredPanel.Visible = true;
			}

			/* Current controller reset time Iq */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.AllRegParams.CurrentRegResult.P1717_AdjustTime_q, m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTime) &&
			    (m_AllOBTParams.CurrentRegParamsCompleted))
			{
				if (boxControlledSystemValues.sysValIqReAdjustTime.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValIqReAdjustTime.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValIqReAdjustTime.EncVal_TransferredPanel.Visible = true;
			}

			/* Current controller gain Id */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.AllRegParams.CurrentRegResult.P1735_PropGain_d, m_ePropAdaptIx.ePropAdapt_IX_IdPropGain) &&
			    (m_AllOBTParams.CurrentRegParamsCompleted))
			{
				if (boxControlledSystemValues.sysValIdPropGain.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValIdPropGain.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValIdPropGain.EncVal_TransferredPanel.Visible = true;
			}

			/* Current controller reset time Id */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.AllRegParams.CurrentRegResult.P1736_AdjustTime_d, m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTime) &&
			    (m_AllOBTParams.CurrentRegParamsCompleted))
			{
				if (boxControlledSystemValues.sysValIdReAdjustTime.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValIdReAdjustTime.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValIdReAdjustTime.EncVal_TransferredPanel.Visible = true;
			}

			/* Viscose friction */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.InertiaParams.P1399_ViscoseFriction_Nm_min, m_ePropAdaptIx.ePropAdapt_IX_ViscoseFriction) &&
			    (m_AllOBTParams.ViscoseFrictionCompleted))
			{
				// Friction uses its own completed flag, which stays false after a friction warning
				// or a failed evaluation.
				if (boxControlledSystemValues.sysValViscoseFriction.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValViscoseFriction.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValViscoseFriction.EncVal_TransferredPanel.Visible = true;
			}

			/* Rotor inertia */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.InertiaParams.P341_RotorInertia_kgcm2, m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertia) &&
			    (m_AllOBTParams.InertiaParamsCompleted))
			{
				if (boxControlledSystemValues.sysValRotorMomentInertia.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValRotorMomentInertia.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValRotorMomentInertia.EncVal_TransferredPanel.Visible = true;
			}

			/* Gear inertia */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.InertiaParams.P2725_GearInertia_kgcm2, m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertia) &&
			    (m_AllOBTParams.InertiaParamsCompleted))
			{
				if (boxControlledSystemValues.sysValGearMomentInertia.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValGearMomentInertia.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValGearMomentInertia.EncVal_TransferredPanel.Visible = true;
			}

			/* Motor load inertia */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.InertiaParams.P1398_LoadInertia_kgcm2, m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia) &&
			    (m_AllOBTParams.InertiaParamsCompleted))
			{
				if (boxControlledSystemValues.sysValMotorLoadMomentInertia.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValMotorLoadMomentInertia.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValMotorLoadMomentInertia.EncVal_TransferredPanel.Visible = true;
			}

			/* Speed regulator gain */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.AllRegParams.SpeedRegResult.P1460_PropGain, m_ePropAdaptIx.ePropAdapt_IX_PropGain) &&
			    (m_AllOBTParams.SpeedRegParamsCompleted))
			{
				if (boxControlledSystemValues.sysValPropGain.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValPropGain.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValPropGain.EncVal_TransferredPanel.Visible = true;
			}

			/* Speed regulator reset time */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.AllRegParams.SpeedRegResult.P1462_AdjustTime_ms, m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTime) &&
			    (m_AllOBTParams.SpeedRegParamsCompleted))
			{
				// The reset time is compared in ms as calculated, including the fixed 125 from the
				// iQ and Hall paths.
				if (boxControlledSystemValues.sysValReAdjustTime.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValReAdjustTime.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValReAdjustTime.EncVal_TransferredPanel.Visible = true;
			}

			/* Speed regulator forward control */
			if (OBTValueEqualOnlineValue(m_AllOBTParams.InertiaParams.P1496_ForwardInertia, m_ePropAdaptIx.ePropAdapt_IX_FeedForwardInertia) &&
			    (m_AllOBTParams.InertiaParamsCompleted))
			{
				// Forward inertia is compared as the ushort from GetDynamicFactorValues, for
				// example 80 for dynamic factor 1.
				if (boxControlledSystemValues.sysValFeedForwadInertiaMoment.EncVal_TransferredPanel.Visible == false)
				{
					boxControlledSystemValues.sysValFeedForwadInertiaMoment.SetCheckedState(ParamCheckedState.ChkState_CheckIfDiff);
				}
				boxControlledSystemValues.sysValFeedForwadInertiaMoment.EncVal_TransferredPanel.Visible = true;
			}
		}


		private void UpdateEncValuesBoxView(ServoDriveModuleState CurModState, ServoDriveCommissioningState CurCommState, CommissioningFunction CurFunction)
		{
			switch (CurFunction)
			{
				case CommissioningFunction.commFunc_PolePairDetection:
				{
					boxCommIdentEncValues.Visible = true;
					boxControlledSystemValues.Visible = false;
					break;
				}
				case CommissioningFunction.commFunc_ControlledSystemDetection:
				{
					boxControlledSystemValues.Visible = true;
					boxCommIdentEncValues.Visible = false;
					// The transferred markers are refreshed only while the CSD values box is the
					// active one, once per tick.
					UpdateProcessParamsTransferredState();
					break;
				}
			}

			if ((CurModState == ServoDriveModuleState.modStat_COMMISSIONING)
			         || (CurModState == ServoDriveModuleState.modStat_COMMISSIONING_Heartbeat))
			{
				// The visible rows follow the encoder type. Absolute shows offset and pole pairs.
				// Hall shows offset and Hall value. Incremental shows counts and direction, plus
				// pole pairs for PMSM, or stepper pole pairs and step angle for a stepper. Unknown
				// types hide all rows.
				switch (GetOnlineEncType())
				{ 
					case EncoderType.eEncType_AbsEnc:
						boxCommIdentEncValues.encValCommutationAngleOffset.Visible = true;
						boxCommIdentEncValues.encValPolePairCount.Visible = true;
						boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = false;
						boxCommIdentEncValues.encValEncoderCountDirection.Visible = false;
						boxCommIdentEncValues.encValHallValue.Visible = false;
						boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
						boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
						break;
					case EncoderType.eEncType_IncEnc:
					case EncoderType.eEncType_IncEncAB:
						// An incremental encoder with neither PMSM nor stepper matches no branch,
						// so the rows keep their visibility from the previous tick.
						if (GetOnlineMotorType() == MotorType.eMotorType_PMSM)
						{
							boxCommIdentEncValues.encValCommutationAngleOffset.Visible = false;
							boxCommIdentEncValues.encValPolePairCount.Visible = true;
							boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = true;
							boxCommIdentEncValues.encValEncoderCountDirection.Visible = true;
							boxCommIdentEncValues.encValHallValue.Visible = false;
							boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
							boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
                        }
						else if (GetOnlineMotorType() == MotorType.eMotorType_Stepper)
						{
							boxCommIdentEncValues.encValCommutationAngleOffset.Visible = false;
							boxCommIdentEncValues.encValPolePairCount.Visible = false;
							boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = true;
							boxCommIdentEncValues.encValEncoderCountDirection.Visible = true;
							boxCommIdentEncValues.encValHallValue.Visible = false;
							boxCommIdentEncValues.encValPolePairCountStep.Visible = true;
							boxCommIdentEncValues.encValMotorStepAngle.Visible = true;
						}
						break;
					case EncoderType.eEncType_HallEnc:
						boxCommIdentEncValues.encValCommutationAngleOffset.Visible = true;
						boxCommIdentEncValues.encValPolePairCount.Visible = false;
						boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = false;
						boxCommIdentEncValues.encValEncoderCountDirection.Visible = false;
						boxCommIdentEncValues.encValHallValue.Visible = true;
						boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
						boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
						break;
					default:
						boxCommIdentEncValues.encValCommutationAngleOffset.Visible = false;
						boxCommIdentEncValues.encValPolePairCount.Visible = false;
						boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = false;
						boxCommIdentEncValues.encValEncoderCountDirection.Visible = false;
						boxCommIdentEncValues.encValHallValue.Visible = false;
						boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
						boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
						break;
				}


                // In commissioning mode the offline column header and select-all appear, and every
                // row is enabled and visible.
                boxCommIdentEncValues.label_HeaderOffValues.Visible = true;
				boxControlledSystemValues.label_HeaderOffValues_CSD.Visible = true;
				boxControlledSystemValues.selectAllCheckbox.Visible = true;

				boxCommIdentEncValues.encValCommutationAngleOffset.Enabled = true;
				boxCommIdentEncValues.encValPolePairCount.Enabled = true;
				boxCommIdentEncValues.encValIncrementsPerRevolution.Enabled = true;
				boxCommIdentEncValues.encValEncoderCountDirection.Enabled = true;
				boxCommIdentEncValues.encValHallValue.Enabled = true;
				boxCommIdentEncValues.encValPolePairCountStep.Enabled = true;
				boxCommIdentEncValues.encValMotorStepAngle.Enabled = true;
				boxControlledSystemValues.sysValMotorCableLineResist.Enabled = true;
				boxControlledSystemValues.sysValMotorCableLineResist.Visible = true;
				boxControlledSystemValues.sysValMotorPortResist.Enabled = true;
				boxControlledSystemValues.sysValMotorPortResist.Visible = true;
				boxControlledSystemValues.sysValIqPropGain.Enabled = true;
				boxControlledSystemValues.sysValIqPropGain.Visible = true;
				boxControlledSystemValues.sysValIqReAdjustTime.Enabled = true;
				boxControlledSystemValues.sysValIqReAdjustTime.Visible = true;
				boxControlledSystemValues.sysValIdPropGain.Enabled = true;
				boxControlledSystemValues.sysValIdPropGain.Visible = true;
				boxControlledSystemValues.sysValIdReAdjustTime.Enabled = true;
				boxControlledSystemValues.sysValIdReAdjustTime.Visible = true;
				boxControlledSystemValues.sysValPropGain.Enabled = true;
				boxControlledSystemValues.sysValPropGain.Visible = true;
				boxControlledSystemValues.sysValReAdjustTime.Enabled = true;
				boxControlledSystemValues.sysValReAdjustTime.Visible = true;
				boxControlledSystemValues.sysValFeedForwadInertiaMoment.Enabled = true;
				boxControlledSystemValues.sysValFeedForwadInertiaMoment.Visible = true;
				boxControlledSystemValues.sysValRotorMomentInertia.Enabled = true;
				boxControlledSystemValues.sysValRotorMomentInertia.Visible = true;
				boxControlledSystemValues.sysValGearMomentInertia.Enabled = true;
				boxControlledSystemValues.sysValGearMomentInertia.Visible = true;
				boxControlledSystemValues.sysValMotorLoadMomentInertia.Enabled = true;
				boxControlledSystemValues.sysValMotorLoadMomentInertia.Visible = true;
				boxControlledSystemValues.sysValViscoseFriction.Enabled = true;
				boxControlledSystemValues.sysValViscoseFriction.Visible = true;
				
				
				// The offline column is re-read from the project on every 100 ms tick in
				// commissioning mode, so changes in the project appear without reopening the
				// control.
				boxCommIdentEncValues.encValCommutationAngleOffset.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxCommIdentEncValues.encValPolePairCount.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxCommIdentEncValues.encValIncrementsPerRevolution.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxCommIdentEncValues.encValEncoderCountDirection.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxCommIdentEncValues.encValHallValue.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxCommIdentEncValues.encValPolePairCountStep.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxCommIdentEncValues.encValMotorStepAngle.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValMotorCableLineResist.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValMotorPortResist.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValIqPropGain.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValIqReAdjustTime.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValIdPropGain.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValIdReAdjustTime.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValPropGain.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValReAdjustTime.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValFeedForwadInertiaMoment.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValViscoseFriction.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValRotorMomentInertia.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValGearMomentInertia.ReadOfflineValue(this.OnlineService, this.ConfigObject);
				boxControlledSystemValues.sysValMotorLoadMomentInertia.ReadOfflineValue(this.OnlineService, this.ConfigObject);


				// While a job executes, saving, acknowledging and resetting are blocked. The else
				// branch does not re-enable the encoder save button; only a successful pole
				// detection does.
				if (CurCommState == ServoDriveCommissioningState.commStat_EXECUTING)
				{
					boxCommIdentEncValues.buttonSaveDetectedValues.Enabled = false;
					boxCommIdentEncPoles.buttonAckFaults.Enabled = false;
					boxControlledSystemDetection.buttonAckFaults_CSD.Enabled = false;
					boxControlledSystemValues.button_WriteToOfflinePrj.Enabled = false;
					boxControlledSystemValues.button_ResetToOfflineValues.Enabled = false;
				}
				else
				{
					boxCommIdentEncPoles.buttonAckFaults.Enabled = true;
					boxControlledSystemDetection.buttonAckFaults_CSD.Enabled = true;
					boxControlledSystemValues.button_WriteToOfflinePrj.Enabled = true;
					boxControlledSystemValues.button_ResetToOfflineValues.Enabled = true;
				}
			}
			else
			{
				/*---------------------------------------------------------------------------------------------------------------- */
				/* Device in state 'commissioning mode' necessary for all commands */ 
				switch (GetOnlineEncType())
				{ 
					// Outside commissioning mode the same visibility rules apply, so rows keep
					// their places when the mode changes.
					case EncoderType.eEncType_AbsEnc:
						boxCommIdentEncValues.encValCommutationAngleOffset.Visible = true;
						boxCommIdentEncValues.encValPolePairCount.Visible = true;
						boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = false;
						boxCommIdentEncValues.encValEncoderCountDirection.Visible = false;
						boxCommIdentEncValues.encValHallValue.Visible = false;
						boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
						boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
						break;
					case EncoderType.eEncType_HallEnc:
						boxCommIdentEncValues.encValPolePairCount.Visible = false;
						boxCommIdentEncValues.encValCommutationAngleOffset.Visible = true;
						boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = false;
						boxCommIdentEncValues.encValEncoderCountDirection.Visible = false;
						boxCommIdentEncValues.encValHallValue.Visible = true;
						boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
						boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
						break;
					case EncoderType.eEncType_IncEnc:
					case EncoderType.eEncType_IncEncAB:
						if (GetOnlineMotorType() == MotorType.eMotorType_PMSM)
						{
							boxCommIdentEncValues.encValCommutationAngleOffset.Visible = false;
							boxCommIdentEncValues.encValPolePairCount.Visible = true;
							boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = true;
							boxCommIdentEncValues.encValEncoderCountDirection.Visible = true;
							boxCommIdentEncValues.encValHallValue.Visible = false;
							boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
							boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
                        }
						else if (GetOnlineMotorType() == MotorType.eMotorType_Stepper)
						{
							boxCommIdentEncValues.encValCommutationAngleOffset.Visible = false;
							boxCommIdentEncValues.encValPolePairCount.Visible = false;
							boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = true;
							boxCommIdentEncValues.encValEncoderCountDirection.Visible = true;
							boxCommIdentEncValues.encValHallValue.Visible = false;
							boxCommIdentEncValues.encValPolePairCountStep.Visible = true;
							boxCommIdentEncValues.encValMotorStepAngle.Visible = true;
						}
						break;
					default:
						boxCommIdentEncValues.encValCommutationAngleOffset.Visible = false;
						boxCommIdentEncValues.encValPolePairCount.Visible = false;
						boxCommIdentEncValues.encValIncrementsPerRevolution.Visible = false;
						boxCommIdentEncValues.encValEncoderCountDirection.Visible = false;
						boxCommIdentEncValues.encValHallValue.Visible = false;
						boxCommIdentEncValues.encValPolePairCountStep.Visible = false;
						boxCommIdentEncValues.encValMotorStepAngle.Visible = false;
						break;
				}

				
				boxCommIdentEncValues.label_HeaderOffValues.Visible = false;
				boxControlledSystemValues.label_HeaderOffValues_CSD.Visible = false;
				boxControlledSystemValues.selectAllCheckbox.Visible = false;

				// The offline header and select-all are hidden above. Every row and button is
				// disabled except the commutation angle offset row, which stays enabled.
				boxCommIdentEncValues.encValCommutationAngleOffset.Enabled = true;
				boxCommIdentEncValues.encValPolePairCount.Enabled = false;
				boxCommIdentEncValues.encValIncrementsPerRevolution.Enabled = false;
				boxCommIdentEncValues.encValEncoderCountDirection.Enabled = false;
				boxCommIdentEncValues.encValHallValue.Enabled = false;
				boxCommIdentEncValues.encValPolePairCountStep.Enabled = false;
				boxCommIdentEncValues.encValMotorStepAngle.Enabled = false;
				boxControlledSystemValues.sysValMotorCableLineResist.Enabled = false;
				boxControlledSystemValues.sysValMotorPortResist.Enabled = false;
				boxControlledSystemValues.sysValIqPropGain.Enabled = false;
				boxControlledSystemValues.sysValIqReAdjustTime.Enabled = false;
				boxControlledSystemValues.sysValIdPropGain.Enabled = false;
				boxControlledSystemValues.sysValIdReAdjustTime.Enabled = false;
				boxControlledSystemValues.sysValPropGain.Enabled = false;
				boxControlledSystemValues.sysValReAdjustTime.Enabled = false;
				boxControlledSystemValues.sysValFeedForwadInertiaMoment.Enabled = false;
				boxControlledSystemValues.sysValRotorMomentInertia.Enabled = false;
				boxControlledSystemValues.sysValGearMomentInertia.Enabled = false;
				boxControlledSystemValues.sysValMotorLoadMomentInertia.Enabled = false;
				boxControlledSystemValues.sysValViscoseFriction.Enabled = false;
				boxCommIdentEncValues.buttonSaveDetectedValues.Enabled = false;
				boxCommIdentEncPoles.buttonAckFaults.Enabled = false;
				boxControlledSystemDetection.buttonAckFaults_CSD.Enabled = false;
				boxControlledSystemValues.button_WriteToOfflinePrj.Enabled = false;
				boxControlledSystemValues.button_ResetToOfflineValues.Enabled = false;
			}
		}

		/// <summary>
		/// Update CommissioningView each query cycle. This regrading disabling/enableing of commands and parameters.
		/// </summary>
		private void UpdateCommissioningView()
		{
			/* Read the state of connected module */
			ServoDriveModuleState CurModState = GetConnectedModuleState();
			/* Read the commissioning state of connected module */
			ServoDriveCommissioningState CurCommState = GetConnectedCommisssioningState();
			/* What is the currently active commissioning function */
			CommissioningFunction CurFunction = m_CommComHndl.CurrentActiveFunction;

			// The states are read once and passed down, so all three boxes work from the same
			// snapshot within one tick.
			UpdateConnectionBoxView(CurModState, CurCommState);
			UpdateEncPolesBoxView(CurModState, CurCommState, CurFunction);
			UpdateEncValuesBoxView(CurModState, CurCommState, CurFunction);
		}
		#endregion Private functions


		#region Timer and Callback functions

		/// <summary>
		/// Timed handling for software, depending on commissioning mode and sending heartbeat telegram
		/// </summary>
		private void OnProgressTimedEvent(Object sender, EventArgs e)
		{
			/* Read the state of connected module */
			ServoDriveModuleState CurModState = GetConnectedModuleState();

			/* When SD is in state 'commissioning mode' send periodically job-commands to ensure remaining in commissioning mode
			   This is called 'heartbeat' telegram. Or heartbeat command.
			   HBCMDs have to be sent in a temporal distance of < 5 sec.*/
			if ((CurModState == ServoDriveModuleState.modStat_COMMISSIONING)
			    && (m_UpdCycleCtrForHeartbeat > (m_HeartbeatCycleTimeMs / m_UpdateCycleTimeMs)))
			{
				// A heartbeat is sent only in plain commissioning state and after more than 30
				// ticks. The counter is reset here and raised to 1 at the end of the tick, so the
				// next heartbeat follows 31 ticks, about 3.1 s, later.
				m_HeartbeatRunning = 4;
				m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_NoCommand, null);
				m_UpdCycleCtrForHeartbeat = 0;
			}

			/* Common for all commands */
			/* View update */
			this.UpdateCommissioningView();

			// The countdown is lowered after the view update. A countdown of 4 therefore makes
			// GetConnectedModuleState report the heartbeat state on this tick and the next three.
			if (m_HeartbeatRunning > 0)
			{
				m_HeartbeatRunning--;
			}

			// The counter also rises outside commissioning mode. If more than 30 ticks have
			// passed, the first plain commissioning tick sends a heartbeat immediately.
			m_UpdCycleCtrForHeartbeat++;
		}
		#endregion Timer and Callback functions


		#region Dispose stuff

		/// <summary>
		/// Overrides Dispose to clean up the component list and detach event handlers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers removed with -= new EventHandler(...) are found because delegate equality
			// compares target and method, not the delegate instance.
			if (disposing)
			{
				/* Remove handler after connect to device */
				boxCommIdentConnection.buttonStartModuleConnection.Click -= new System.EventHandler(this.EncoderDetectionConnect_Click);
				boxCommIdentEncPoles.buttonStartEncDetection.Click -= new System.EventHandler(this.EncoderDetectionStart_Click);
				boxCommIdentEncValues.buttonSaveDetectedValues.Click -= new System.EventHandler(this.EncoderDetectionSave_Click);
				boxControlledSystemValues.button_WriteToOfflinePrj.Click -= new System.EventHandler(this.ControlledSystemDetectionSave_Click);
				boxControlledSystemDetection.buttonStartControlledSystemDetection.Click -= new System.EventHandler(this.ControlledSystemDetection_Click);


				// The timer is stopped before the handlers are removed, so no tick runs against
				// detached bindings. Both exist only once Initialize ran with parameters.
				if (this.m_ModuleStateCheckTimer != null)
					this.m_ModuleStateCheckTimer.Stop();

				/* Remove Handlers of PropertyBindingsMDD */
				for (int i = 0; PropertyBindingsMDD != null && i < PropertyBindingsMDD.Length; i++)
				{
					// Each binding detaches its own handlers. The null test in the loop condition
					// covers a dispose before Initialize created any bindings.
					PropertyBindingsMDD[i].RemoveHandlers();
				}
			}

			base.Dispose(disposing);
		}

		protected void ResetOBTParamValues()
		{
			/* Before reset happens, set flag actively to false, in order to avoid that only set values are sent to device
			 * within SendCompleteRegulatorParametersToDevice(...) */
			AllOBTParams tempParams = new AllOBTParams();
			// Loads offline project values rather than device values, with the completed flags
			// reset, into a temporary struct that is sent as a whole.
			this.InitOBTParamStructValues(ref tempParams, false, true);
			m_CommComHndl.SendCompleteRegulatorParametersToDevice(tempParams);
			boxControlledSystemValues.SetAllParametersCheckedState(ParamCheckedState.ChkState_Unchecked);
		}
		#endregion Dispose stuff


		#region Callbacks
		public void EncoderDetectionClose_Click(System.Object sender, System.EventArgs e)
		{
			// Leaves commissioning mode through the handler. The view follows on the next tick,
			// when the module state has changed.
			m_CommComHndl.QuitCommissioningMode();
			boxCommIdentConnection.buttonStartModuleConnection.Focus();
		}

		/// <summary>
		/// Connect to device
		/// </summary>
		/// <returns>void</returns>
		public void EncoderDetectionConnect_Click(System.Object sender, System.EventArgs e)
		{
			/* Reset the state of last dataset call */
			ResetLastDatasetWriteResult();

			/* Send no command to get the right state of commissioning mode */
			m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_NoCommand, null);

			/* for initially start/stop of the command control the commissioning mode */
			ServoDriveModuleState CurModState = GetConnectedModuleState();
			// Commissioning mode can be entered only from RUN, and only when IsSwitchOnInhibited
			// returns true. NOT_READY shows the same error. Every other state, including
			// commissioning already active or a dataset error, does nothing.
			switch (CurModState)
			{
				case ServoDriveModuleState.modStat_RUN:
				{
					if (m_CommComHndl.IsSwitchOnInhibited() == false)
					{
						/* Not enough privileges to switch into commissioning mode */
						Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
						                                               {
						                                               	MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesConnection_Box",
						                                               	                                            typeof(GaNResources)).ToString(),
						                                               	MessageBoxButtons = MessageBoxButtons.Ok,
						                                               	MessageBoxIcon = MessageBoxIcon.Error,
						                                               	CoreText =
						                                               		new MultiLanguageString("Text_EncoderPolesConnection_Err1",
						                                               		                        typeof(GaNResources)).ToString()
						                                               });
					}
					else
					{
						m_CommComHndl.EnterCommissioningMode();
						boxCommIdentConnection.buttonCloseModuleConnection.Focus();
					}
					break;
				}
				case ServoDriveModuleState.modStat_Online_But_NOT_READY:
				{
					/* Not enough privileges to switch into commissioning mode */
					Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
					                                               {
					                                               	MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesConnection_Box",
					                                               	                                            typeof(GaNResources)).ToString(),
					                                               	MessageBoxButtons = MessageBoxButtons.Ok,
					                                               	MessageBoxIcon = MessageBoxIcon.Error,
					                                               	CoreText =
					                                               		new MultiLanguageString("Text_EncoderPolesConnection_Err1",
					                                               		                        typeof(GaNResources)).ToString()
					                                               });
					break;
				}
			}
		}

		/// <summary>
		/// Handler of 'pole pair and incremental encoder identification' command
		/// </summary>
		/// <returns>void</returns>
		private void EncoderDetectionStart_Click(object sender, System.EventArgs e)
		{
			/* Additional check of motor/encoder combination is needed */
			if (IsValidMotorAndEncoderCombinationForCommissioning())
			{
				/*---------------------------------------------------------------------------------------------------------------- */
				/* Motor should not be moved manually when command 'encoder type identification'*/
				MessageResult modalResult =
					Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
					                                               {
					                                               	MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesDetection_Box",
					                                               	                                            typeof(GaNResources)).ToString(),
					                                               	MessageBoxButtons = MessageBoxButtons.YesNo,
					                                               	MessageBoxIcon = MessageBoxIcon.Warning,
					                                               	CoreText =
					                                               		new MultiLanguageString("Text_EncoderPolesConnection_Err2",
					                                               		                        typeof(GaNResources)).ToString()
					                                               });

				// Only Yes starts the job. The identification current is sent as a one-element
				// list holding its integer form.
				if (modalResult.MessageBoxDialogResult == MessageBoxDialogResult.Yes)
				{
					/*---------------------------------------------------------------------------------------------------------------- */
					/* Get parameter from form for detection */
					uint CurrentIdent;

					CurrentIdent = Convert.ToUInt32(this.CommissioningEncIdent_Current_Integer_PropAdapt.PropertyValue);

					var CurrentParamList = new List<uint>();

					CurrentParamList.Add(CurrentIdent);

					// Cleared before the job, so a later FINISHED_ERR for it shows its dialog
					// once.
					m_CmdErrorResultFlag = false;
					m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_DetectPoleAndEnc, CurrentParamList);
				}
			}
			else
			{
				/* Wrong combination of motor and deivce type */
				Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
				                                               {
				                                               	MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesConnection_Box",
				                                               	                                            typeof(GaNResources)).ToString(),
				                                               	MessageBoxButtons = MessageBoxButtons.Ok,
				                                               	MessageBoxIcon = MessageBoxIcon.Error,
				                                               	CoreText =
				                                               		new MultiLanguageString("Text_EncoderPolesConnection_Err3",
				                                               		                        typeof(GaNResources)).ToString()
				                                               });
			}
		}

		/// <summary>
		/// Checks if current regulator parameters are default parameters.
		/// </summary>
		/// <returns>void</returns>
		private bool CurrentRegulatorParametersAreDefault()
		{
			CtrlCurrentRegParams CurrentRegValues_Default;
			CtrlCurrentRegParams CurrentRegValues_Current;
			CurrentRegValues_Default = new CtrlCurrentRegParams();
			CurrentRegValues_Current = new CtrlCurrentRegParams();

			CurrentRegValues_Default.P1715_PropGain_q = ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_IqPropGain);
			CurrentRegValues_Default.P1717_AdjustTime_q = ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTime);
			CurrentRegValues_Default.P1735_PropGain_d = ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_IdPropGain);
			CurrentRegValues_Default.P1736_AdjustTime_d = ReadDefaultValue(m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTime);

			CurrentRegValues_Current.P1715_PropGain_q = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IqPropGain);
			CurrentRegValues_Current.P1717_AdjustTime_q = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTime);
			CurrentRegValues_Current.P1735_PropGain_d = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IdPropGain);
			CurrentRegValues_Current.P1736_AdjustTime_d = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTime);

			// True only when all four online values equal their defaults exactly. A default that
			// fails to parse reads as 0, so a parameter whose online value is 0 also counts as
			// default.
			if ((CurrentRegValues_Default.P1715_PropGain_q == CurrentRegValues_Current.P1715_PropGain_q) && 
			    (CurrentRegValues_Default.P1717_AdjustTime_q == CurrentRegValues_Current.P1717_AdjustTime_q) && 
			    (CurrentRegValues_Default.P1735_PropGain_d == CurrentRegValues_Current.P1735_PropGain_d) && 
			    (CurrentRegValues_Default.P1736_AdjustTime_d == CurrentRegValues_Current.P1736_AdjustTime_d))
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		private void InitOBTParamStructValues(ref AllOBTParams a_OBTParamValues, bool a_UseOnlineValues, bool a_ResetFlags)
		{
			// true reads the online bindings; false reads the Offline bindings from the project,
			// where a value that cannot be read comes back as 0. Forward inertia uses the ushort
			// readers in both cases.
			if (a_UseOnlineValues == true)
			{
				/* Current regulator params */
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1715_PropGain_q = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IqPropGain);
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1717_AdjustTime_q = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTime);
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1735_PropGain_d = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IdPropGain);
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1736_AdjustTime_d = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTime);
				/* Speed regulator params */
				a_OBTParamValues.AllRegParams.SpeedRegResult.P1460_PropGain = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_PropGain);
				a_OBTParamValues.AllRegParams.SpeedRegResult.P1462_AdjustTime_ms = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTime);
				/* Inertia params */
				a_OBTParamValues.InertiaParams.P1398_LoadInertia_kgcm2 = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia);
				a_OBTParamValues.InertiaParams.P1399_ViscoseFriction_Nm_min = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_ViscoseFriction);
				a_OBTParamValues.InertiaParams.P1496_ForwardInertia = ReadOnlineUint16Value(m_ePropAdaptIx.ePropAdapt_IX_FeedForwardInertia);
				a_OBTParamValues.InertiaParams.P2725_GearInertia_kgcm2 = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertia);
				a_OBTParamValues.InertiaParams.P341_RotorInertia_kgcm2 = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertia);
				/* Resistor params */
				a_OBTParamValues.ResistanceParams.P352_LineResistance = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_MotorCableLineResist);
				a_OBTParamValues.ResistanceParams.P372_PortResistance = ReadOnlineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_MotorPortResist);
			}
			else
			{
				/* Current regulator params */
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1715_PropGain_q = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IqPropGainOffline);
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1717_AdjustTime_q = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTimeOffline);
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1735_PropGain_d = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IdPropGainOffline);
				a_OBTParamValues.AllRegParams.CurrentRegResult.P1736_AdjustTime_d = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTimeOffline);
				/* Speed regulator params */
				a_OBTParamValues.AllRegParams.SpeedRegResult.P1460_PropGain = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_PropGainOffline);
				a_OBTParamValues.AllRegParams.SpeedRegResult.P1462_AdjustTime_ms = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTimeOffline);
				/* Inertia params */
				a_OBTParamValues.InertiaParams.P1398_LoadInertia_kgcm2 = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertiaOffline);
				a_OBTParamValues.InertiaParams.P1399_ViscoseFriction_Nm_min = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_ViscoseFrictionOffline);
				a_OBTParamValues.InertiaParams.P1496_ForwardInertia = ReadOfflineUint16Value(m_ePropAdaptIx.ePropAdapt_IX_FeedForwardInertiaOffline);
				a_OBTParamValues.InertiaParams.P2725_GearInertia_kgcm2 = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertiaOffline);
				a_OBTParamValues.InertiaParams.P341_RotorInertia_kgcm2 = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertiaOffline);
				/* Resistor params */
				a_OBTParamValues.ResistanceParams.P352_LineResistance = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_MotorCableLineResistOffline);
				a_OBTParamValues.ResistanceParams.P372_PortResistance = ReadOfflineDoubleValue(m_ePropAdaptIx.ePropAdapt_IX_MotorPortResistOffline);
			}

			if (a_ResetFlags == true)
			{
				// With the flags reset, UpdateProcessParamsTransferredState marks no row until a
				// later detection sets them again.
				a_OBTParamValues.ResetCompletedFlags();
			}
		}

		/* Set all the used parameters in a list to provide these params for a "parameter" file
			This params are needed for e.g. bode diagram simulation */
		private void SetUsedParametersForControlledSystemDetection(ref AllOBTParams a_AllObtParams)
		{
			// Cleared first, so the export always reflects the latest resistor detection. Each
			// entry holds a parameter number, a value and a unit text; the dynamic factor has an
			// empty unit. The order here is the order of the parameter column in the CSV file.
			usedParameterValues.Clear();
			// The test inputs are taken from the textboxes at this moment, after
			// checkParameterRanges has clamped them.
			usedParameterValues.Add(new ParameterHelper(8990, (double)boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value, 
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_MeasuringDynamic)));
			usedParameterValues.Add(new ParameterHelper(8991, (double)boxControlledSystemDetection.textbox_Id_p8991_Max_Revolutions.Value, 
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_MaxRevolutions)));
			usedParameterValues.Add(new ParameterHelper(8992, (double)boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value, 
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_Test_Speed_Setpoint)));
			usedParameterValues.Add(new ParameterHelper(1520, (double)boxControlledSystemDetection.textbox_Id_p1520_Motor_Torque_Limit.Value,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_Motor_Torque_Limit)));
			usedParameterValues.Add(new ParameterHelper(5292, Convert.ToDouble(PropertyBindingsMDD[(int)m_ePropAdaptIx.ePropAdapt_IX_DynamicFactor].PropAdapt.PropertyValue),
			                                            ""));
			usedParameterValues.Add(new ParameterHelper(372, a_AllObtParams.ResistanceParams.P372_PortResistance,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_MotorPortResist)));

			usedParameterValues.Add(new ParameterHelper(352, a_AllObtParams.ResistanceParams.P352_LineResistance,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_MotorCableLineResist)));

			
			// The regulator and inertia values come from the struct while it still holds the
			// resistor step's results. The later load evaluation does not update this list.
			usedParameterValues.Add(new ParameterHelper(1715, a_AllObtParams.AllRegParams.CurrentRegResult.P1715_PropGain_q,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_IqPropGain)));
			usedParameterValues.Add(new ParameterHelper(1717, a_AllObtParams.AllRegParams.CurrentRegResult.P1717_AdjustTime_q,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_IqReAdjustTime)));
			usedParameterValues.Add(new ParameterHelper(1735, a_AllObtParams.AllRegParams.CurrentRegResult.P1735_PropGain_d,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_IdPropGain)));

			usedParameterValues.Add(new ParameterHelper(1736, a_AllObtParams.AllRegParams.CurrentRegResult.P1736_AdjustTime_d,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_IdReAdjustTime)));
			usedParameterValues.Add(new ParameterHelper(1399, a_AllObtParams.InertiaParams.P1399_ViscoseFriction_Nm_min,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_ViscoseFriction)));
			usedParameterValues.Add(new ParameterHelper(341, a_AllObtParams.InertiaParams.P341_RotorInertia_kgcm2,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_RotorMomentInertia)));
			usedParameterValues.Add(new ParameterHelper(2725, a_AllObtParams.InertiaParams.P2725_GearInertia_kgcm2,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_GearMomentInertia)));
			usedParameterValues.Add(new ParameterHelper(1398, a_AllObtParams.InertiaParams.P1398_LoadInertia_kgcm2,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_MotorLoadMomentInertia)));
			usedParameterValues.Add(new ParameterHelper(1460, a_AllObtParams.AllRegParams.SpeedRegResult.P1460_PropGain,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_PropGain)));
			usedParameterValues.Add(new ParameterHelper(1462, a_AllObtParams.AllRegParams.SpeedRegResult.P1462_AdjustTime_ms,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_ReAdjustTime)));
			// Forward inertia is taken from the values box textbox, not from the struct.
			usedParameterValues.Add(new ParameterHelper(1496, (double)boxControlledSystemValues.sysValFeedForwadInertiaMoment.EncVal_TextBox.Value,
			                                            ReadParamUnitText(m_ePropAdaptIx.ePropAdapt_IX_FeedForwardInertia)));

			/* To provide all necessary parameters to import in simulation 
			 * --> special params which are not handled in HMI-logic */
			usedParameterValues.Add(new ParameterHelper(305, (double)this.PropAdapt_Id_p305_Motor_Rated_Current.PropertyValue,
			                                            ReadParamUnitText("Id_p305_Motor_Rated_Current")));
			usedParameterValues.Add(new ParameterHelper(323, (double)this.PropAdapt_Id_p323_Motor_Max_Current.PropertyValue,
			                                            ReadParamUnitText("Id_p323_Motor_Max_Current")));
			usedParameterValues.Add(new ParameterHelper(316, (double)this.PropAdapt_Id_p316_Motor_Torque_Constant.PropertyValue,
			                                            ReadParamUnitText("Id_p316_Motor_Torque_Constant")));

		}

		private string ReadParamUnitText(m_ePropAdaptIx a_PropAdaptIx)
		{
			return ReadParamUnitText(this.GetMddProperty(a_PropAdaptIx).PropAdapt.PropertyName);
		}

		private string ReadParamUnitText(string a_PropName)
		{
			string UnitOfParameter = String.Empty;
			// Reads the CONSTANT_UNIT sub-attribute. When it is missing, the passed default
			// String.Empty is returned.
			UnitOfParameter = ((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<string>("Xdd:" + a_PropName + "/CONSTANT_UNIT",
			                                                                                        new AttributeAccessCode(), String.Empty);
			return UnitOfParameter;
		}

		/* Function for start of controlled system detection */
		private void ControlledSystemDetection_Click(System.Object sender, System.EventArgs e)
		{
			/* Additional check of motor/encoder combination is needed */
			if (IsValidMotorAndEncoderCombinationForCommissioning())
			{
				/*---------------------------------------------------------------------------------------------------------------- */
				/* Movement warning for command 'controlled system detection', button was pressed */
				MessageResult modalResult =
					Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
					                                               {
					                                               	MessageBoxCaption = new MultiLanguageString("Text_ControlledSystemDetection_Box",
					                                               	                                            typeof(GaNResources)).ToString(),
					                                               	MessageBoxButtons = MessageBoxButtons.YesNo,
					                                               	MessageBoxIcon = MessageBoxIcon.Warning,
					                                               	CoreText =
					                                               		new MultiLanguageString("Text_EncoderCSD_Err2",
					                                               		                        typeof(GaNResources)).ToString()
					                                               });
				// On Yes: load online values into m_AllOBTParams with the flags reset, clear the
				// row markers, force the current regulator to 2.0 if it was at defaults, clamp the
				// test inputs, build the travel curve and, only if that succeeded, start the
				// resistor job.
				if (modalResult.MessageBoxDialogResult == MessageBoxDialogResult.Yes)
				{
					
					/* Initialize OBT param structure according to current online params */
					/* Initially get all values from online */
					InitOBTParamStructValues(ref m_AllOBTParams, true, true);

					boxControlledSystemValues.SetAllParametersTransferredState(false);
					boxControlledSystemValues.SetAllParametersCheckedState(ParamCheckedState.ChkState_Unchecked);

					/* If current regulator params are default one take 2.0 Hz as params for resistor calculation 
					   and set default value for state variable isParamsDefaultPath = true */
					if (CurrentRegulatorParametersAreDefault())
					{
						isParamsDefaultPath = true;
						m_AllOBTParams.AllRegParams.CurrentRegResult.P1715_PropGain_q = 2.0;
						m_AllOBTParams.AllRegParams.CurrentRegResult.P1717_AdjustTime_q = 2.0;
						m_AllOBTParams.AllRegParams.CurrentRegResult.P1735_PropGain_d = 2.0;
						m_AllOBTParams.AllRegParams.CurrentRegResult.P1736_AdjustTime_d = 2.0;

						/* This is done to avoid that in resistor autocalc default values of current regulator are taken !!! */
						m_CommComHndl.SendCompleteRegulatorParametersToDevice(m_AllOBTParams);

						Utilities.sendFeedbackMessage(this.ConfigObject, new MultiLanguageString("Text_EncoderPolesConnection_Err10", typeof(GaNResources)).ToString(),
						                              Utilities.FeedbackType.FB_INFORMATION);
					}

					/* Max revolutions and test speed setpoint are varying regarding to LAN/COM */
					checkParameterRanges();

					/* Calculate the travel curve with the given static parameters with two segments,
					   recording and deceleration + another half second of deceleration for smooth motor stop */
					int CurvCalcResult = CalculateTravelCurve();

					// Result 1 means no curve could be built. Result 2 means the test setpoint was
					// lowered to what the curve reaches. Neither case starts a job; the user has
					// to press start again.
					if (CurvCalcResult == 1)
					{
						/* Dialog for invalid motor data sheet data */
						MessageBox.Show(new MessageBoxArguments
						                {
						                	MessageBoxCaption = new MultiLanguageString("Text_ControlledSystemDetection_Box",
						                	                                            typeof(GaNResources)).ToString(),
						                	MessageBoxButtons = MessageBoxButtons.Ok,
						                	MessageBoxIcon = MessageBoxIcon.Exclamation,
						                	CoreText =
						                		new MultiLanguageString("Text_EncoderPolesConnection_Err20",
						                		                        typeof(GaNResources)).ToString()
						                });
					}
					else if (CurvCalcResult == 2)
					{
						/* Dialog for max speed is not reached by trapezoid with heighest acceleration */
						MessageBox.Show(new MessageBoxArguments
						                {
						                	MessageBoxCaption = new MultiLanguageString("Text_ControlledSystemDetection_Box",
						                	                                            typeof(GaNResources)).ToString(),
						                	MessageBoxButtons = MessageBoxButtons.Ok,
						                	MessageBoxIcon = MessageBoxIcon.Error,
						                	CoreText =
						                		new MultiLanguageString("Text_CSDSpeedSetpointAdjusted",
						                		                        typeof(GaNResources)).ToString()
						                });
					}
					else
					{
						// Starts the chain at 33 percent. The FINISHED_OK handling moves it to 66
						// when the trace job starts and to 99 during upload.
						m_CmdErrorResultFlag = false;
						m_CommComHndl.JobCommissioningMode(CommissioningJob.commJob_ResistorDetection, null);
						boxControlledSystemDetection.WriteDetectionStatusText(this.ConfigObject, CommissioningSystemDetectionClass.StatusInfoText.ResistorDetectionInProgress, ResultValid_e.RESULT_VALID);
						boxControlledSystemDetection.CmdProgress_CSD.ResetIndexAndHidePanels();
						boxControlledSystemDetection.CmdProgress_CSD.SetProgress(33);
						boxControlledSystemValues.button_SaveMeasuredData.Enabled = false; 	/* Reactivation triggered at end of command */
					}
				}
			}
			else
			{
				MessageBox.Show(new MessageBoxArguments
				                {
				                	MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesConnection_Box",
				                	                                            typeof(GaNResources)).ToString(),
				                	MessageBoxButtons = MessageBoxButtons.Ok,
				                	MessageBoxIcon = MessageBoxIcon.Error,
				                	CoreText =
				                		new MultiLanguageString("Text_EncoderPolesConnection_Err3",
				                		                        typeof(GaNResources)).ToString()
				                });
			}
		}


		/* Show dialog box to save values in online project */
		private void ShowIBNSaveToActivateNewSettingsDialog()
		{

			Siemens.Automation.UI.Controls.MessageBox.Show(new MessageBoxArguments
			                                               {
			                                               	MessageBoxCaption = new MultiLanguageString("Text_EncoderPolesConnection_Box",
			                                               	                                            typeof(GaNResources)).ToString(),
			                                               	MessageBoxButtons = MessageBoxButtons.Ok,
			                                               	MessageBoxIcon = MessageBoxIcon.Error,
			                                               	CoreText =
			                                               		new MultiLanguageString("Text_EncoderIBNSaveToActivateNewSettings",
			                                               		                        typeof(GaNResources)).ToString()
			                                               });
		}

		/// <summary>
		/// Save values of encoder-pole detection in ROM
		/// </summary>
		/// <returns>void</returns>
		private void EncoderDetectionSave_Click(System.Object sender, System.EventArgs e)
		{
			boxCommIdentEncValues.WriteParametersToOfflineProject(this.OnlineService, this.ConfigObject);
			ShowIBNSaveToActivateNewSettingsDialog();
		}

		/// <summary>
		/// Save values of controlled system detection in ROM
		/// </summary>
		/// <returns>void</returns>
		private void ControlledSystemDetectionSave_Click(System.Object sender, System.EventArgs e)
		{

			boxControlledSystemValues.WriteParametersToOfflineProject(this.OnlineService, this.ConfigObject);
			ShowIBNSaveToActivateNewSettingsDialog();
		}

		/* Error and warning handling */
		private void buttonFaultAck_Click(System.Object sender, System.EventArgs e)
		{
			if (this.IsOnline)
			{
				// Runs the alarm acknowledge command by name. Nothing happens while offline.
				List<string> currentList = new List<string>()
				{"QuittAlarms"};
				CommandInterface.Execute(currentList, null);
			}
		}

		private void onLinkClickedParam(object sender, System.EventArgs eventArgs)
		{
			this.NavigateToEditorItem("ParameterizationEditor", "Id_p1520_Motor_Torque_Limit");
		}

		private void onLinkClickedDiag(object sender, System.EventArgs eventArgs)
		{
			this.NavigateToEditorItem("DiagnosticEditor", "DiagCategoryDiagnostics.AlarmsMenu");
		}
		#endregion Callbacks


		/* Functions used for OBT acceleration calculation */
		private double CalcAcceleration(uint a_Percentage)
		{
			// Divides 16.67 by the acceleration time in seconds. Percentage 10 gives 1000 ms and
			// 16.67; percentage 50 gives 62 ms and about 268.9.
			return 16.67 / (CalcAccelTime_ms(a_Percentage) / 1000.0);
		}

		private uint CalcAccelTime_ms(uint a_Percentage)
		{
			double Val = Convert.ToDouble(a_Percentage);
			// The time halves for every 10 percent above 10. 10 gives 1000, 20 gives 500, 50 gives
			// 1000 / 16 = 62.5 truncated to 62, and 100 gives 1000 / 512 = 1.95 truncated to 1.
			// Below 10 the time exceeds 1000, so 0 gives 2000.
			return (uint)(1000 / (Math.Pow(2, ((Val / 10) - 1))));
		}


		/// <summary>
		/// Calculate travel actual curve (speed or velocity) dependent on motor type, with static parameters in
		/// corresponding time frames.
		/// The travel curve has 2 segments:
		///     1. Acceleration and recording phase
		///     2. Deceleration phase
		/// For the second deceleration phase further 0.5 seconds deceleration are added for smooth motor stop
		/// </summary>
		/// <returns>0: no problem 1: Unable to move motor into right place, 2: Max speed adjusted</returns>
		private int CalculateTravelCurve()
		{
			// The acceleration comes from the measuring dynamic. The test setpoint is divided by
			// 60 before it is passed, so 300 becomes 5.
			double CalculatedAcceleration = CalcAcceleration(Convert.ToUInt32(boxControlledSystemDetection.textbox_Id_p8990_MeasuringDynamic.Value));

			speedSetpointCurve = TravelCurveCalculator.CreateTravelCurve(
			                                                             (double)boxControlledSystemDetection.textbox_Id_p8991_Max_Revolutions.Value,
			                                                             (double)boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value / 60,
			                                                             CalculatedAcceleration);

			if (speedSetpointCurve != null)
			{
				// The recording phase is read before any point is mirrored, so m_StartTime and
				// m_EndTime describe the forward half only.
				speedSetpointCurve.GetRange(CurveMarker.RecordingPhase, out m_StartTime, out m_EndTime);

				/* Test speed maximum test */
				if ((int)(speedSetpointCurve.MaxSpeed * 60) < boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value)
				{
					// Lowers the setpoint and returns 2 before the curve is mirrored. The caller
					// then starts no job.
					boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value = (int)speedSetpointCurve.MaxSpeed * 60;
					return 2;
				}

				/* First count the number of forward setpoint entries */
				int forwardListCount = speedSetpointCurve.GetList().Count;
				/* Get the last time of speed setpoint list to complete the backward list */
				double new_offset = speedSetpointCurve.GetLast().Time + 0.5;
				/* Set the value for the trace data analysis */
				forwardSetpointCount = forwardListCount;
				/* If direction of movement is different to the direction the motor moves at first, revert the signs of the list */
				if (boxControlledSystemDetection.checkbox_RevertDirection.Checked)
				{
					// Reversal negates the forward points in place before mirroring, so the
					// mirrored half then runs in the original direction.
					for (int k = 0; k < speedSetpointCurve.GetList().Count; k++)
					{
						speedSetpointCurve.GetAt(k).Speed *= (-1);
					}
				}
				/* Add backward params in list to form an elementary cycle */
				for (int i = 0; i < forwardListCount; i++)
				{
					// The mirrored half starts 0.5 s after the last forward point. If the forward
					// half ends at 2.0 s, a point at 1.0 s with speed 3 is copied to 3.5 s with
					// speed -3.
					speedSetpointCurve.Add(new SpeedSetPoint(new_offset + speedSetpointCurve.GetAt(i).Time, speedSetpointCurve.GetAt(i).Speed * -1));
				}

				return 0;
			}

			return 1;
		}

		private List<uint> GetSysRepDetectionParameters()
		{
			List<uint> FillSysrepParamList = new List<uint>();

			// Number of revolutions
			uint NumOfRevolutions = Convert.ToUInt32(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_MaxRevolutions).PropAdapt.PropertyValue);
			// Word order: revolutions, test setpoint, 30, recording start and end in hundredths of
			// a second, 0, 1, point count, 0, then one packed word per curve point.
			FillSysrepParamList.Add(NumOfRevolutions);

			uint TestSetpoint = Convert.ToUInt32(this.GetMddProperty(m_ePropAdaptIx.ePropAdapt_IX_Test_Speed_Setpoint).PropAdapt.PropertyValue);
			FillSysrepParamList.Add(TestSetpoint);

			// 30 Prerecord in [Hz]
			FillSysrepParamList.Add(30);

			// start
			FillSysrepParamList.Add((uint)(m_StartTime * 100));

			// end
			FillSysrepParamList.Add((uint)(m_EndTime * 100));

			// 0 G120Offset
			FillSysrepParamList.Add(0);

			// 1 SpeedCtrl
			FillSysrepParamList.Add(1);

			//choose number steps
			FillSysrepParamList.Add((uint)speedSetpointCurve.Count);

			//first timestamp
			FillSysrepParamList.Add(0);

			//make array values to uint32 - from start to end
			for (int i = 0; i < speedSetpointCurve.Count; i++)
			{
				// Each point carries its time in hundredths in the low 16 bits and its speed times
				// 60 as a signed 16-bit value in the high bits. 0.25 s at 2 gives 25 and 120,
				// packed as (120 << 16) | 25 = 7864345. A speed of -2 puts 0xFF88 in the high
				// half.
				ushort timestamp = (ushort)(speedSetpointCurve.GetAt(i).Time * 100);
				uint param = ((uint)Convert.ToInt16(speedSetpointCurve.GetAt(i).Speed * 60) << 16);
				param = param | timestamp;

				FillSysrepParamList.Add(param);
			}

			return FillSysrepParamList;
		}

		public void SaveResultDataToFile(string a_Filename)
		{
			// The file holds a header row, one row per evaluation result, and the used parameters
			// appended to the rows from the first data row on. When there are more parameters than
			// results, extra rows are added.
			System.IO.StreamWriter file = new System.IO.StreamWriter(File.Create(a_Filename));
			List<Result_t> ResultList = CurCtrlLoopDet.GetResultData();

			/* Title for values */
			List<string> ResultValueList = new List<string>();
			ResultValueList.Add(new MultiLanguageString("Text_Time", typeof(GaNResources)).ToString() + "[s];");
			ResultValueList[0] += (new MultiLanguageString("Text_SpeedSetpoint", typeof(GaNResources)).ToString() + "[Hz];");
			ResultValueList[0] += (new MultiLanguageString("Text_ActualSpeed", typeof(GaNResources)).ToString() + "[Hz];");
			ResultValueList[0] += (new MultiLanguageString("Text_Current", typeof(GaNResources)).ToString() + "[Aeff];");
			ResultValueList[0] += (new MultiLanguageString("Text_Torque", typeof(GaNResources)).ToString() + "[Nm];");
			ResultValueList[0] += (new MultiLanguageString("Text_AngularAcceleration", typeof(GaNResources)).ToString() + "[rad/s²];;");
			ResultValueList[0] += "PNU;";
			ResultValueList[0] += (new MultiLanguageString("Text_pnuValue", typeof(GaNResources)).ToString()) + ";";
			ResultValueList[0] += (new MultiLanguageString("Text_pnuUnit", typeof(GaNResources)).ToString()) + ";";

			foreach (Result_t ResultEntry in ResultList)
			{
				// The current is divided by √2, so 1.414 becomes 1.0, matching the Aeff header.
				double Deviation_Current = ResultEntry.m_TracePoint.fCurrent / Math.Sqrt(2);
				// Numbers are formatted with de-DE culture, so decimals use a comma while fields
				// are separated by semicolons: 1.5 with F3 becomes 1,500.
				ResultValueList.Add(String.Format("{0};{1};{2};{3};{4};{5}",
				                                  ResultEntry.m_Time.ToString("F3", new System.Globalization.CultureInfo("de-DE")),
				                                  ResultEntry.m_TrvCrvPoint.Speed.ToString("F6", new System.Globalization.CultureInfo("de-DE")),
				                                  ResultEntry.m_TracePoint.fFrequency.ToString("F6", new System.Globalization.CultureInfo("de-DE")),
				                                  Deviation_Current.ToString("F6", new System.Globalization.CultureInfo("de-DE")),
				                                  ResultEntry.m_fTorque.ToString("F6", new System.Globalization.CultureInfo("de-DE")),
				                                  ResultEntry.m_fAngularAcceleration.ToString("F6", new System.Globalization.CultureInfo("de-DE"))
				                                 )
				                      );
			}

			// Starts at 1 because row 0 is the header.
			int i = 1;
			foreach (ParameterHelper Param in usedParameterValues)
			{
				if (i < ResultValueList.Count)
				{
					ResultValueList[i] += Param.getParameterString();
				}
				else
				{
					ResultValueList.Add(Param.getParameterString());
				}

				i++;
			}

			foreach (string ResultString in ResultValueList)
			{
				file.WriteLine(ResultString);
			}

			file.Flush();
			file.Close();
		}


		/* Ensure that values may not be set out of min/max value - when communication to server changes for example */
		private bool checkParameterRanges()
		{
			// Clamps both test inputs to the MIN_VALUE and MAX_VALUE read from the configuration
			// as Int32. For example, max revolutions of 0 with a minimum of 1 becomes 1. The
			// method returns true in every case.
			string Id = "Id_p8991_Max_Revolutions";
			int MinVal;
			int MaxVal;

			((ITypeAttributeInfo)((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>
						("Xdd:" + Id + "/MIN_VALUE", new AttributeAccessCode(), (ICompositeAttribute)null)).GetValueAsInt32(out MinVal);

			((ITypeAttributeInfo)((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>
						("Xdd:" + Id + "/MAX_VALUE", new AttributeAccessCode(), (ICompositeAttribute)null)).GetValueAsInt32(out MaxVal);

			if (boxControlledSystemDetection.textbox_Id_p8991_Max_Revolutions.Value < MinVal)
			{
				boxControlledSystemDetection.textbox_Id_p8991_Max_Revolutions.Value = MinVal;
			}
			else if (boxControlledSystemDetection.textbox_Id_p8991_Max_Revolutions.Value > MaxVal)
			{
				boxControlledSystemDetection.textbox_Id_p8991_Max_Revolutions.Value = MaxVal;
			}

			Id = "Id_p8992_Test_Speed_Setpoint";

			((ITypeAttributeInfo)((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>
						("Xdd:" + Id + "/MIN_VALUE", new AttributeAccessCode(), (ICompositeAttribute)null)).GetValueAsInt32(out MinVal);

			((ITypeAttributeInfo)((IConfigObject)ConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>
						("Xdd:" + Id + "/MAX_VALUE", new AttributeAccessCode(), (ICompositeAttribute)null)).GetValueAsInt32(out MaxVal);

			if (boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value < MinVal)
			{
				boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value = MinVal;
			}
			else if (boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value > MaxVal)
			{
				boxControlledSystemDetection.textbox_Id_p8992_Test_Speed_Setpoint.Value = MaxVal;
			}

			return true;
		}


		#region Attributes

		private void InitCompCreateViewObjects()
		{
			// Must run before any InitCompInitAndDraw method and before Initialize, because both
			// use these fields.
			this.boxCommIdentConnection = new CommissioningConnectionClass();
			this.boxCommIdentEncPoles = new CommissioningEncPolesDetectionClass();
			this.boxControlledSystemDetection = new CommissioningSystemDetectionClass();
			this.boxControlledSystemValues = new CommissioningSystemValuesClass();
			this.boxCommIdentEncValues = new CommissioningEncPolesValuesClass();
		}

		private int InitCompInitAndDrawConnectionBox(int a_VerticalStartPosOfBox, ref int a_nTabIndexStart)
		{
			this.boxCommIdentConnection.SuspendLayout();
			// Each box lays itself out from the given top position and advances the shared tab
			// index by ref. The returned height places the next box in the same column.
			this.boxCommIdentConnection.Init(a_VerticalStartPosOfBox, ref a_nTabIndexStart);
			// The start, close and both radio button handlers of this control are registered with
			// the box through SetEventHandler.
			boxCommIdentConnection.SetEventHandler(CommissioningConnectionClass.GrpBoxEventHandler.evhndl_StartButtonClick,
			                                       new System.EventHandler(this.EncoderDetectionConnect_Click));
			boxCommIdentConnection.SetEventHandler(CommissioningConnectionClass.GrpBoxEventHandler.evhndl_CloseButtonClick,
			                                       new System.EventHandler(this.EncoderDetectionClose_Click));
			boxCommIdentConnection.SetEventHandler(CommissioningConnectionClass.GrpBoxEventHandler.evhndl_RadioBtnEncPolesDet,
			                                       new System.EventHandler(this.RadioButton_function_CheckedChanged));
			boxCommIdentConnection.SetEventHandler(CommissioningConnectionClass.GrpBoxEventHandler.evhndl_RadioBtnOBT,
			                                       new System.EventHandler(this.RadioButton_function_CheckedChanged));
			this.Controls.Add(this.boxCommIdentConnection);
			this.boxCommIdentConnection.ResumeLayout(false);
			this.boxCommIdentConnection.PerformLayout();

			/* Get height of created elements */
			return this.boxCommIdentConnection.Height;
		}

		private int InitCompInitAndDrawDetectionBox(int a_VerticalStartPosOfBox, ref int a_nTabIndexStart)
		{
			this.boxCommIdentEncPoles.SuspendLayout();
			this.boxCommIdentEncPoles.Init(a_VerticalStartPosOfBox, ref a_nTabIndexStart);
			this.Controls.Add(this.boxCommIdentEncPoles);
			this.boxCommIdentEncPoles.ResumeLayout(false);
			this.boxCommIdentEncPoles.PerformLayout();

			/* Get height of created elements */
			return this.boxCommIdentEncPoles.Height;
		}

		private int InitCompInitAndDrawValuesBox(int a_VerticalStartPosOfBox, ref int a_nTabIndexStart)
		{
			this.boxCommIdentEncValues.SuspendLayout();
			this.boxCommIdentEncValues.Init(a_VerticalStartPosOfBox, ref a_nTabIndexStart);
			this.Controls.Add(this.boxCommIdentEncValues);
			this.boxCommIdentEncValues.ResumeLayout(false);
			this.boxCommIdentEncValues.PerformLayout();

			/* Get height of created elements */
			return this.boxCommIdentEncValues.Height;
		}

		private int InitCompInitAndDrawDetectionBox_ControlledSystemDetection(int a_VerticalStartPosOfBox, ref int a_nTabIndexStart)
		{
			this.boxControlledSystemDetection.SuspendLayout();
			boxControlledSystemDetection.Init(a_VerticalStartPosOfBox, ref a_nTabIndexStart);
			this.Controls.Add(this.boxControlledSystemDetection);
			this.boxControlledSystemDetection.ResumeLayout(false);
			this.boxControlledSystemDetection.PerformLayout();

			/* Get height of created elements */
			return this.boxControlledSystemDetection.Height;
		}

		private int InitCompInitAndDrawValuesBox_ControlledSystemDetection(int a_VerticalStartPosOfBox, ref int a_nTabIndexStart)
		{

			this.boxControlledSystemValues.SuspendLayout();
			boxControlledSystemValues.Init(a_VerticalStartPosOfBox, ref a_nTabIndexStart);
			this.Controls.Add(this.boxControlledSystemValues);
			this.boxControlledSystemValues.ResumeLayout(false);
			this.boxControlledSystemValues.PerformLayout();

			/* Get height of created elements */
			return this.boxControlledSystemValues.Height;
		}


		/// <summary>
		/// Stacks the boxes in two columns. The left column holds connection, pole detection and
		/// pole values; the right column starts below the connection box and holds CSD detection
		/// and CSD values. With spacing 10: a connection height of 120 puts both detection boxes at
		/// 130, a 200-high pole detection box puts the pole values at 340, and a 250-high CSD
		/// detection box puts the CSD values at 390.
		/// </summary>
		private void InitializeComponent()
		{
			int VerticalOffsetStartOfBox = 0;
			int CurrentCreatedElementsHeight = 0;
			int YPositionForBox = 0;
			int CurrentValueForStartOfBox_ControlledSystemDetection = 0;
			int nTabIndexStart = 0;
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Ident_Enc_Poles));

			/* Creation of controls in both columns */
			InitCompCreateViewObjects();
			// height of resulting created element
			CurrentCreatedElementsHeight = InitCompInitAndDrawConnectionBox(VerticalOffsetStartOfBox, ref nTabIndexStart);
			YPositionForBox = CurrentCreatedElementsHeight;
			// adapt vertical offset for position of new element created below 
			VerticalOffsetStartOfBox = VerticalOffsetStartOfBox + CurrentCreatedElementsHeight +
			                                    nSpaceBetweenGroupBoxes; // adapt for spacing between each boxes in this column
			// now separated in both columns...
			CurrentValueForStartOfBox_ControlledSystemDetection = CurrentValueForStartOfBox_ControlledSystemDetection + YPositionForBox + nSpaceBetweenGroupBoxes;

			CurrentCreatedElementsHeight = InitCompInitAndDrawDetectionBox(VerticalOffsetStartOfBox, ref nTabIndexStart);
			YPositionForBox = InitCompInitAndDrawDetectionBox_ControlledSystemDetection
				(CurrentValueForStartOfBox_ControlledSystemDetection, ref nTabIndexStart);
			// adapt vertical offset for position of new element created below 
			VerticalOffsetStartOfBox = VerticalOffsetStartOfBox + CurrentCreatedElementsHeight +
			                                    nSpaceBetweenGroupBoxes; // adapt for spacing between each boxes in this column
			// now separated in both columns...
			CurrentValueForStartOfBox_ControlledSystemDetection = CurrentValueForStartOfBox_ControlledSystemDetection + YPositionForBox + nSpaceBetweenGroupBoxes;

			InitCompInitAndDrawValuesBox(VerticalOffsetStartOfBox, ref nTabIndexStart);
			InitCompInitAndDrawValuesBox_ControlledSystemDetection(CurrentValueForStartOfBox_ControlledSystemDetection, ref nTabIndexStart);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Size = new System.Drawing.Size(642, 30);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Attributes
	}
}
