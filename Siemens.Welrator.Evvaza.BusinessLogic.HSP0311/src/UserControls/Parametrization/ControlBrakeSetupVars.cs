/*
 * Gives explicit indices 0 to 10 to brake and chopper setup values, with each name carrying a
 * parameter number.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    enum ControlBrakeSetupVars
    {
        eId_p6000_BrakeConfig = 0,
        eId_p6010_BrakeChopperSwitchOnVoltage = 1,
        eId_p6011_BrakeChopperSwitchOffVoltage = 2,
        eId_p6020_BrakeResistorTemperature = 3,
        eId_p6021_BrakeResistorTimeConstant = 4,
        eId_p6022_BrakeResistorAmbienceTemperature = 5,
        /// <summary>
        /// Shares its descriptive wording with the p6022 member, but it is a separate index, 6.
        /// </summary>
        eId_p6023_BrakeResistorAmbienceTemperature = 6,
        eId_p1215_MotorChopperConfig = 7,
        eId_p1226_MotorStepDetectSpeedpoint = 8,
        eId_p1216_MotorHoldingBrakeOpeningTime = 9,
        eId_p1217_MotorHoldingBrakeClosingTime = 10
    };
}
