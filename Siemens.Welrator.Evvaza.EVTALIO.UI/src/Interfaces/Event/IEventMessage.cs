using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event
{
    /// <summary>
    /// Represents an event message that can be published through the event broker
    /// </summary>
    internal interface IEventMessage
    {
        /// <summary>
        /// Gets the event name.
        /// </summary>
        EventTypeName EventName { get; }

        /// <summary>
        /// Gets the event source.
        /// </summary>
        EventSourceId SourceId { get; }

        /// <summary>
        /// Gets the sender.
        /// </summary>
        object Sender { get; }

        /// <summary>
        /// Gets the event args; may be null if not required.
        /// </summary>
        object EventArgs { get; }
    }
}
