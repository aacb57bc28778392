/*
 * Indexes four controller tuning values, 0 to 3, with each name carrying a parameter number.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    enum ControlRegVars
    {
        eId_p1398_Motor_Load_MomentInertia = 0,
        eId_p1399_Viscose_Friction = 1,
        eId_p1441_SpeedContr_ActVal_Filter = 2,
        eId_p1511_Additional_Torque = 3
    };
}
