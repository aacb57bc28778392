namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
    /// <summary>Outcome of the evaluation of a controlled-system identification run.</summary>
    public enum ResultValid_e
    {
        RESULT_VALID = 0,
        RESULT_ERROR,
        RESULT_WARNING_CALCULATE_FRICTION,
        RESULT_ERR_AVG_ACCELERATION_TOO_LOW,
        RESULT_ERR_AVG_ACCELERATION_CURRENT_TOO_LOW,
        RESULT_ERROR_CALCULATE_MOMENT_OF_INERTIA
    }

    /// <summary>Motor type as configured in p300 (Id_p300_Motor_Type_Config).</summary>
    public enum MotorType
    {
        eMotorType_Unknown = -1,
        eMotorType_NoMotor = 0,
        eMotorType_PMSM = 26,
        eMotorType_Stepper = 27,
        eMotorType_I_PMSM_lumpedValues = 28,
        eMotorType_I_PMSM_decoupledValues = 29
    }

    /// <summary>Control mode the controller parameters are calculated for.</summary>
    public enum RegControlMode
    {
        RCM_SpeedReg_Cascading = 0,
        RCM_Controlled_I_const
    }

    /// <summary>Phases marked in a speed setpoint curve.</summary>
    public enum CurveMarker
    {
        NotSet = 0,
        RecordingPhase,
        AccMovePhase,
        ConstMovePhase
    }

    /// <summary>Inputs of the controller calculation.</summary>
    public struct CtrlCalcParams
    {
        public CtrlCalcSpeedParams SpeedParams;
        public CtrlCalcCurrentParams CurrentParams;
    }

    /// <summary>Inputs of the speed controller calculation.</summary>
    public struct CtrlCalcSpeedParams
    {
        public double P1441_ActVal_Filter;
        public double Counts_Per_Revolution;
        public double P1398_Motor_MomentInertia_kgm2;
        public double P2725_Gear_Inertia_kgm2;
        public double P312_RatedMotorTorque;
        public double P341_Rotor_Inertia_Moment_kgm2;
    }

    /// <summary>Inputs of the current controller calculation.</summary>
    public struct CtrlCalcCurrentParams
    {
        public double P372_Motor_Resistor;
        public double P352_Motor_Cable_resist;
        public double P353_Motor_Inductance;
        public double P376_Motor_Inductance_q;
        public double P377_Motor_Inductance_d;
    }

    /// <summary>Calculated speed and current controller parameters.</summary>
    public struct CtrlAllRegParams
    {
        public CtrlSpeedRegParams SpeedRegResult;
        public CtrlCurrentRegParams CurrentRegResult;
    }

    /// <summary>Speed controller gain (p1460) and integral time (p1462).</summary>
    public struct CtrlSpeedRegParams
    {
        public double P1460_PropGain;
        public double P1462_AdjustTime_ms;
    }

    /// <summary>Current controller gains and integral times of the q (p1715/p1717) and d (p1735/p1736) axes.</summary>
    public struct CtrlCurrentRegParams
    {
        public double P1715_PropGain_q;
        public double P1717_AdjustTime_q;
        public double P1735_PropGain_d;
        public double P1736_AdjustTime_d;
    }

    /// <summary>Speed controller parameters from a detected load moment of inertia.</summary>
    public struct CtrlDetectedSpeedRegResult
    {
        public CtrlSpeedRegParams SpeedRegResult;
        public double P1398_DetMotorMomentInertia_kgcm2;
        public double P1496_ForwardInertia;
        public double P2725_Gear_Inertia_kgcm2;
        public double P341_Rotor_Inertia_Moment_kgcm2;
    }

    /// <summary>Resistances measured by the identification (p372, p352).</summary>
    public struct ResistanceParams
    {
        public double P372_PortResistance;
        public double P352_LineResistance;
    }

    /// <summary>Inertia and friction values of the identification (p1398, p1399, p1496, p2725, p341).</summary>
    public struct InertiaParams
    {
        public double P1398_LoadInertia_kgcm2;
        public double P1399_ViscoseFriction_Nm_min;
        public double P1496_ForwardInertia;
        public double P2725_GearInertia_kgcm2;
        public double P341_RotorInertia_kgcm2;
    }
}
