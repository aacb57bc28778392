/*
 * Hands out an INotificationService and, like that interface, is marked not CLS-compliant.
 */
using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Factory
{
    [CLSCompliant(false)]
    public interface INotificationServiceFactory
    {
        INotificationService GetNotificationService();
    }

}
