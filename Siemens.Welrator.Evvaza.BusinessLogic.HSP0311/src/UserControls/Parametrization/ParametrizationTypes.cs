/*
 * Declares public enums for the commissioning function and job to run, the encoder kind, a
 * parameter's checked state, the drive's commissioning and module states, and the result of a
 * trace transfer. Every value is explicit, so each name maps to a fixed integer.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    public enum CommissioningFunction
    {
        commFunc_PolePairDetection = 0,
        commFunc_ControlledSystemDetection = 1
    };

    public enum CommissioningJob
    {
        commJob_NoCommand = 0,
        commJob_Acknowledge = 1,
        commJob_SetTrcSegmentIx = 2,
        /// <summary>
        /// 256, 512 and 768 are 0x100, 0x200 and 0x300. Their low byte is zero and their high byte
        /// counts from 1 to 3, while the first three jobs use only the low byte.
        /// </summary>
        commJob_DetectPoleAndEnc = 256,
        commJob_ResistorDetection = 512,
        commJob_SysRepDetection = 768
    };

    public enum EncoderType
    {
        /// <summary>
        /// -1 sits below every other value. No member has the value 4, so casting 4 gives an
        /// unnamed EncoderType.
        /// </summary>
        eEncType_Unknown = -1,
        eEncType_NoEncCalc = 0,
        eEncType_IncEnc = 1,
        eEncType_HallEnc = 2,
        eEncType_IncEncAB = 3,
        eEncType_iQEnc = 5,
        eEncType_AbsEnc = 6,
        eEncType_EndatAnalog = 7,
        eEncType_Endat21_22 = 8,
        eEncType_EndatSSIHiperface = 9,
        eEncType_IncEnc_A_B = 10,
        eEncType_IncEnc_Trk0_A_B = 11,
        eEncType_IncEnc_Trk0_Trk1_A_B = 12
    };

    public enum ParamCheckedState
    {
        ChkState_Unchecked = 0,
        ChkState_Checked = 1,
        ChkState_CheckIfDiff = 2
    };

    public enum ServoDriveCommissioningState
    {
        commStat_IDLE = 0,
        commStat_EXECUTING = 1,
        commStat_FINISHED_ERR = 2,
        commStat_FINISHED_OK = 3,
        commStat_UNKNOWN = 4
    };

    public enum ServoDriveModuleState
    {
        modStat_Offline = 0,
        modStat_Online_But_NOT_READY = 1,
        modStat_Online_But_LastDsCallError = 2,
        modStat_RUN = 3,
        modStat_COMMISSIONING = 4,
        modStat_COMMISSIONING_Heartbeat = 5,
        modStat_ERROR = 6
    };

    public enum TraceTransferResult
    {
        ttr_Complete = 0,
        ttr_WrongUUID = 1,
        ttr_WrongTrcBufLen = 2,
        ttr_MissingElement = 3,
        ttr_Overload = 4,
        ttr_WrongOrder = 5
    };
}
