/*
 * Numbers eight diagnostic drive values from 0 to 7, with each name carrying a parameter number.
 * Explicit values keep each index fixed if the members are reordered.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
    enum DiagnosticVars
    {
        eId_p80_Actual_Torque = 0,
        eId_p26_Intermediate_Circuit_Voltage_double = 1,
        eId_p27_Actual_Current_Value_double = 2,
        eId_p1045_SpeedSetpointBeforeRampGenerator = 3,
        eId_p61_ActualSpeedValue = 4,
        eId_p72_OutputVoltage_double = 5,
        eId_p79_Setpoint_Torque = 6,
        eId_p1538_Torque_Limit = 7
    };
}
