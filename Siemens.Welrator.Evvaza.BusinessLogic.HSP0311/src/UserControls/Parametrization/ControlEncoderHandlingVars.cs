/*
 * Indexes encoder configuration values. Only the first member has an explicit value, so the rest
 * count up from 0 in declaration order and end at 13.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    enum ControlEncoderHandlingVars
    {
        eId_p404_Encoder_Type_Config = 0,
        /// <summary>
        /// This member is implicitly 1. Inserting or moving a member renumbers every member after
        /// it.
        /// </summary>
        eId_p408_Encoder_PulsesPerRevolution,
        eId_p409_Encoder_CountsPerRevolution,
        eId_p410_Encoder_Inc_CountDirection,
        eId_p1990_EncoderCalibEveryStart,
        eId_p431_EncoderCommutationAngleOffset,
        eId_p423_Singleturn_Resolution,
        eId_p421_Multiturn_Resolution, 
        eId_p449_EncAbsBitsPosition,
        eId_p429_EncAbsTransmitionCode,
        eId_p427_AbsEncTransmitionFreq,
        eId_p429_EncAbsDiagBitsActive,
        eId_p450_AbsEncCrcPolynom,
        eId_p420_EncHallValue
    };
}
