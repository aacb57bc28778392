using System;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event
{
    /// <summary>
    /// Represents an object that can be subscribed to the event broker.
    /// </summary>
    internal interface ISubscription<T>
    {
        /// <summary>
        /// Gets the event source.
        /// </summary>
        EventSourceId EventSourceId { get; }

        /// <summary>
        /// Gets the event name.
        /// </summary>
        EventTypeName EventName { get; }

        /// <summary>
        /// Gets the handler action.
        /// </summary>
        Action<T> Handler { get; }

        /// <summary>
        /// Execute the Handler message.
        /// </summary>
        /// <param name="handler">Action handler.</param>
        void Exec(Action<T> handler);
    }
}
