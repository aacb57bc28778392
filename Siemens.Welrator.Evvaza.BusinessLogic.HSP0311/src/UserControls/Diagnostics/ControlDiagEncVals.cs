/*
 * Assigns fixed indices 0 to 10 to encoder diagnostic values, with each name carrying a parameter
 * number.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
    internal enum ControlDiagEncVals
    {
        eId_p7810_IQ_Encoder_Actual_Position_Singleturn = 0,
        eId_p7811_IQ_Encoder_Angle = 1,
        eId_p979_2_ProfiDrive_Giver_Format_SensorRes = 2,
        eId_p979_3_ProfiDrive_Giver_Format_Shift_XIST1 = 3,
        eId_p979_4_ProfiDrive_Enc_Format_Shift_XIST2 = 4,
        eId_p979_5_Enc_Num_Of_Revs = 5,
        /// <summary>
        /// Value 6 comes after the p979 entries, not next to the singleturn p7810 member at 0. Four
        /// members share r420.
        /// </summary>
        eId_p7810_IQ_Encoder_Actual_Position_Multiturn = 6,
        eId_r420_EncHallSignal_A_H1 = 7,
        eId_r420_EncHallSignal_B_H2 = 8,
        eId_r420_EncHallSignal_Z_H3 = 9,
        eId_r420_CurValueOfHallEncSignals = 10
    };
}
