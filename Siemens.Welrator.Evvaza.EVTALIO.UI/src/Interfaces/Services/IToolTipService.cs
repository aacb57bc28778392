/*
 * Derives from IViewService and declares nothing further.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services
{
    internal interface IToolTipService : IViewService
    {
    }
}
