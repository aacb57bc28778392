/*
 * AcfFC2.InitAcf calls RegisterUnitGroupValueChange once, right after creating the calculator.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    internal interface IUnitConversion
    {
        void RegisterUnitGroupValueChange();

    }
}
