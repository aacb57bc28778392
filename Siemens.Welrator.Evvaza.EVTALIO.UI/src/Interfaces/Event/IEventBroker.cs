using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event
{
    /// <summary>
    /// Represents an event broker that stores messages.
    /// </summary>
    internal interface IEventBroker
    {
        /// <summary>
        /// Subscribes to T events of a specific name and source.
        /// </summary>
        /// <typeparam name="T">type of the subscription, e.g. GridToolTipArgs</typeparam>
        /// <param name="eventName">event name that shall be subscribed to</param>
        /// <param name="eventSourceId">event source that shall be subscribed to</param>
        ISubscription<T> Subscribe<T>(EventTypeName eventName, EventSourceId eventSourceId);

        /// <summary>
        /// Publishes a message through the event broker.
        /// </summary>
        /// <param name="eventMsg">message to be published</param>
        void Publish(IEventMessage eventMsg);
    }
}
