using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification
{
    /// <summary>A notification service handed out by the notification provider factory; disposed with the view.</summary>
    internal interface IChangeNotificationProvider : IDisposable
    {
    }
}
