/*
 * AcfFC2.InitAcf calls RegisterTelegramChange once, right after building the selector.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    internal interface IFC2TelegramSelector
    {
        void RegisterTelegramChange();
    }
}
