/*
 * Defines fixed lists of MDD property identifiers grouped as drive identification, gearbox,
 * general drive parameters and encoder interface. The lists are readonly instance fields, so the
 * references cannot be replaced, but each is a mutable List<string> created per instance. Most
 * identifiers carry a parameter number after "Id_p", and some numbers appear more than once, such
 * as p291 three times and p316, p377, p2715, p2726, p6010 and p6011 twice each. Some identifiers
 * also sit in two lists: p2725 and p2726 gear entries are in both the gearbox and general lists,
 * and p404 is in both the general and encoder lists.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
    /// <summary>
    /// Has no methods or constructor logic, only the four initialized lists, whose element order is
    /// their declaration order. If adapters built from these identifiers reach Drive.GetSummaryMDD
    /// in this order, consecutive entries with the same parameter number read successive elements
    /// of one stored array. For example, the two p377 entries would show element 0 and then element
    /// 1. The identification list entries contain no parameter number.
    /// </summary>
    internal class ParamList
    {

        /// <summary>
        /// List of mdd properties for Id/Label Pair drives
        /// </summary>
        public readonly List<string> MddIdentificationList = new List<string>
        {
            "Id_DriveGeneral_Ordernumber",
            "Id_DriveGeneral_producer",
            "Id_DriveGeneral_version"
        };

        /// <summary>
        /// List of mdd properties for Gearbox
        /// </summary>
        public readonly List<string> MddGearBox = new List<string>
        {
            "Id_p2710_gear_load_speed",
            "Id_p2715_gear_engine_efficiency",
            "Id_p2715_generator_efficiency",
            "Id_p2725_gear_inertia",
            "Id_p2726_gear_torque",
            "Id_p2726_gear_maximal_torque"
        };

        /// <summary>
        /// List of mdd properties
        /// </summary>
        public readonly List<string> MddParamList = new List<string>
        {
            "Id_p302_DriveIdent_ID",
            "Id_p143_DriveIdent_Signature",
            "Id_p303_DriveIdent_Name",
            "Id_p291_WarnPoint_TermMotor",
            "Id_p291_WarnPoint_PowerEndStage",
            "Id_p291_WarnPoint_TermBrakingResist",
            "Id_p300_Motor_Type_Config",
            "Id_p304_Motor_Rated_Voltage",
            "Id_p305_Motor_Rated_Current",
            "Id_p311_Motor_Rated_Speed",
            "Id_p312_Motor_Rated_Torque",
            "Id_p314_Motor_Number_PolePairs",
            "Id_p316_Motor_Inner_Constant",
            "Id_p316_Motor_Torque_Constant",
            "Id_p318_Motor_Standstill_Current",
            "Id_p322_Motor_Max_Speed",
            "Id_p323_Motor_Max_Current",
            "Id_p341_Motor_Rotor_Inertia_Moment",
            "Id_p352_Motor_Cable_LineResist",
            "Id_p353_Motor_FrontSwitch_Inductance",
            "Id_p372_Motor_Port_Resistor",
            "Id_p377_Motor_Port_Inductance_Q",
            "Id_p377_Motor_Port_Inductance_D",
            "Id_p389_Motor_Idle_Current",
            "Id_p390_minimal_intermediate_circuit_voltage",
            "Id_p391_maximal_intermediate_circuit_voltage",
            "Id_p404_Encoder_Type_Config",
            "Id_p611_ThermMod_TimeConst_Env",
            "Id_p1083_Motor_SpeedLimit_PosDirection",
            "Id_p1086_Motor_SpeedLimit_NegDirection",
            "Id_p1115_SpeedRampGen_Type_Config",
            "Id_p1116_TorqueRampGen_Type_Config",
            "Id_p1125_TorqueRampGen_AccelTime",
            "Id_p1125_TorqueRampGen_RewindTime",
            "Id_p1130_SpeedRampGen_InitRoundingTime_RunHigh",
            "Id_p1130_SpeedRampGen_InitRoundingTime_RunLow",
            "Id_p1131_SpeedRampGen_EndRoundingTime_RunHigh",
            "Id_p1131_SpeedRampGen_EndRoundingTime_RunLow",
            "Id_p1132_TorqueRampGen_InitRoundingTime_RunHigh",
            "Id_p1132_TorqueRampGen_InitRoundingTime_RunLow",
            "Id_p1133_TorqueRampGen_EndRoundingTime_RunHigh",
            "Id_p1133_TorqueRampGen_EndRoundingTime_RunLow",
            "Id_p1135_AUS3RampGen_RewindTime",
            "Id_p1136_AUS3RampGen_InitRoundingTime",
            "Id_p1137_AUS3RampGen_EndRoundingTime",
            "Id_p1215_Motor_Brake_Config",
            "Id_p1226_Motor_StopDetect_Speedpoint",
            "Id_p1300_Control_Mode",
            "Id_p1375_Motor_Precontrol_Speed",
            "Id_p1376_Motor_Precontrol_MomentInertia",
            "Id_p1377_Motor_Precontrol_RubbTorque",
            "Id_p1380_Motor_Komp_RubbTorque",
            "Id_p1390_Motor_Eff_Gen",
            "Id_p1391_Motor_Komp_Eff_Mot",
            "Id_p1398_Motor_Load_MomentInertia",
            "Id_p1399_Viscose_Friction",
            "Id_p1416_SpeedContr_TargetVal_Filter",
            "Id_p1441_SpeedContr_ActVal_Filter",
            "Id_p1460_SpeedContr_PropGain",
            "Id_p1462_SpeedContr_ReAdjustTime",
            "Id_p1520_Motor_Torque_Limit",
            "Id_p1715_CurrContr_IqPropGain",
            "Id_p1717_CurrContr_IqReAdjustTime",
            "Id_p1735_CurrContr_IdPropGain",
            "Id_p1736_CurrContr_IdReAdjustTime",
            "Id_p2000_Motor_Ref_Speed",
            "Id_p2141_Motor_SpeedRamp1",
            "Id_p2163_Motor_SpeedRamp4",
            "Id_p2725_gear_inertia",
            "Id_p2726_gear_torque",
            "Id_p3690_Break_System_maximal_temperature_Break_resistance",
            "Id_p3691_Break_System_maximal_temperature_power_output_stage",
            "Id_p6000_Brake_Config",
            "Id_p6010_Breaking_resistor_nominal_voltage",
            "Id_p6011_Breaking_resistor_lowering_voltage",
            "Id_p6010_Breaking_chopper_switchOn_voltage",
            "Id_p6011_Breaking_chopper_switchOff_voltage",
            "Id_p6020_Breaking_resistor_temperatur",
            "Id_p6021_Breaking_resistor_time_constant",
            "Id_p6022_Break_resistance_ambient_temperature",
            "Id_p6023_Break_resistance_ambient_temperature"
        };

        /// <summary>
        /// List of properties for encoder interface
        /// </summary>
        public readonly List<string> MddEncoderList = new List<string>
        {
            "Id_p404_Encoder_Type_Config",
            "Id_p408_Encoder_PulsesPerRevolution"
        };
    }
}
