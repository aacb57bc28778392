/*
 * View service exposing one bulk change notification service, whose subscribers are notified when
 * subscribed domain variant containers change.
 */
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services
{
    internal interface IGridVariantSyncService : IViewService
    {
        IBulkChangeNotificationService<IDomainVariantContainer> BrowsableChanges { get; }
    }
}
