/*
 * Indexes commissioning values with implicit numbering from 0. The closing _Commissioning_Max_
 * member equals 9, the number of members before it.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    enum PropAdaptIBN_IxElement
    {
        Id1398_MotorLoadMomInertiaIBN = 0,
        Id1462_ReAdjustTimeIBN,
        Id1460_PropGainIBN,
        Id1462_ReAdjustTime_Online,
        Id1460_PropGain_Online,
        Id1496_FeedForwardInertiaCSD,
        Id1496_FeedForwardInertia_Online,
        Id1398_MotorLoadMomInertiaCSD,
        Id1398_MotorLoadMomInertiaCSD_Online,
        _Commissioning_Max_
    };
}
