/*
 * Lists index positions numbered implicitly from 0 in declaration order, up to
 * ePropAdapt_IX_LastDataSetCall at 53. Inserting a member anywhere shifts every value after it.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    enum m_ePropAdaptIx
    {
        ePropAdapt_IX_MotorType = 0,
        ePropAdapt_IX_EncType,
        ePropAdapt_IX_CommIdCurrent,
        ePropAdapt_IX_DynamicFactor,
        ePropAdapt_IX_MeasuringDynamic,
        ePropAdapt_IX_MaxRevolutions,
        ePropAdapt_IX_Test_Speed_Setpoint,
        /// <summary>
        /// From here on, most settings appear as a member ending in Offline, followed directly by
        /// the same name without that suffix. For example, ePropAdapt_IX_PolePairCountOffline is 9
        /// and ePropAdapt_IX_PolePairCount is 10.
        /// </summary>
        ePropAdapt_IX_CommAngleOffsetOffline,
        ePropAdapt_IX_CommAngleOffset,
        ePropAdapt_IX_PolePairCountOffline,
        ePropAdapt_IX_PolePairCount,
        ePropAdapt_IX_IncrPerRevolutionOffline,
        ePropAdapt_IX_IncrPerRevolution,
        ePropAdapt_IX_EncCountDirectionOffline,
        ePropAdapt_IX_EncCountDirection,
        ePropAdapt_IX_HallValueOffline,
        ePropAdapt_IX_HallValue,
        ePropAdapt_IX_StepAngleOffline,
        ePropAdapt_IX_StepAngle,
        ePropAdapt_IX_PolePairCountStepOffline,
        ePropAdapt_IX_PolePairCountStep,
        ePropAdapt_IX_CurrentDeviceState,
        ePropAdapt_IX_CurrentCommissioningState,
        /// <summary>
        /// This member has no Offline partner, so the pairs after it start on even values. For
        /// example, ePropAdapt_IX_MotorCableLineResistOffline is 24.
        /// </summary>
        ePropAdapt_IX_TotalCableLineResist,
        ePropAdapt_IX_MotorCableLineResistOffline,
        ePropAdapt_IX_MotorCableLineResist,
        ePropAdapt_IX_MotorPortResistOffline,
        ePropAdapt_IX_MotorPortResist,
        ePropAdapt_IX_IqPropGainOffline,
        ePropAdapt_IX_IqPropGain,
        ePropAdapt_IX_IqReAdjustTimeOffline,
        ePropAdapt_IX_IqReAdjustTime,
        ePropAdapt_IX_IdPropGainOffline,
        ePropAdapt_IX_IdPropGain,
        ePropAdapt_IX_IdReAdjustTimeOffline,
        ePropAdapt_IX_IdReAdjustTime,
        ePropAdapt_IX_PropGainOffline,
        ePropAdapt_IX_PropGain,
        ePropAdapt_IX_ReAdjustTimeOffline,
        ePropAdapt_IX_ReAdjustTime,
        ePropAdapt_IX_FeedForwardInertiaOffline,
        ePropAdapt_IX_FeedForwardInertia,
        ePropAdapt_IX_ViscoseFrictionOffline,
        ePropAdapt_IX_ViscoseFriction,
        /// <summary>
        /// This member is also unpaired; its value is 44, just ahead of the inertia pairs.
        /// </summary>
        ePropAdapt_IX_TotalDetectedInertia,
        ePropAdapt_IX_RotorMomentInertiaOffline,
        ePropAdapt_IX_RotorMomentInertia,
        ePropAdapt_IX_GearMomentInertiaOffline,
        ePropAdapt_IX_GearMomentInertia,
        ePropAdapt_IX_MotorLoadMomentInertiaOffline,
        ePropAdapt_IX_MotorLoadMomentInertia,
        /// <summary>
        /// The last three members, 51 to 53, have no Offline partner. Adding a member anywhere
        /// above them changes their values.
        /// </summary>
        ePropAdapt_IX_Motor_Torque_Limit,
        ePropAdapt_IX_Id_967_ZSW1_Bit3,
        ePropAdapt_IX_LastDataSetCall
    };
}
