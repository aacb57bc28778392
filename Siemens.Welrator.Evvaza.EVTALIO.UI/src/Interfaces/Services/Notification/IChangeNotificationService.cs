/*
 * Per-object change notification: callers register and remove a handler for one object, and the
 * handler receives change info typed to that object.
 */
using System;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification
{
    /// <summary>
    /// Base for all per object notification services.
    /// </summary>
    internal interface IChangeNotificationService<T> : IChangeNotificationProvider
    {
        void Subscribe(T obj, EventHandler<ChangeInfoEventArgs<T>> changeHandler);
        void Unsubscribe(T obj, EventHandler<ChangeInfoEventArgs<T>> changeHandler);
    }
}
