/*
 * Adds no members to IViewService; serves as a separate service type.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services
{
    internal interface IGridViewStateService : IViewService
    {
    }
}
