using System;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification
{
    /// <summary>
    /// base for all "AnythingChanged" notification services.
    /// Subscribers are notified when any subscribed objects change.
    /// </summary>
    internal interface IBulkChangeNotificationService<T> : IChangeNotificationProvider
    {   
        /// <summary>
        /// Reports all changed objects together in a single list, not one event per object.
        /// </summary>
        event EventHandler<ChangeInfoEventArgs<IList<T>>> OnAnythingChanged;
        void Subscribe(T obj);
        void Unsubscribe(T obj);
    }
}
