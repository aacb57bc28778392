/*
 * Builds a notification service bound to the configuration given at construction.
 */
using JetBrains.Annotations;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Factory
{
    [System.CLSCompliant(false)]
    public class NotificationServiceFactory : INotificationServiceFactory
    {
        private readonly IConfigBase m_ConfigBase;
        [UsedImplicitly]
        public NotificationServiceFactory(IConfigBase configBase)
        {
            m_ConfigBase = configBase;
        }

        [CanBeNull]
        INotificationService INotificationServiceFactory.GetNotificationService()
        {
            // Returns a new NotificationService on every call, so the result is never null despite
            // the CanBeNull attribute.
            return new NotificationService(m_ConfigBase);
        }
    }
}
