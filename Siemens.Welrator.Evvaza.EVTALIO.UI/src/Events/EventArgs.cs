using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Events
{
    #region ChangeInfoEventArgs generic class

    /// <summary>
    ///    The class that is used as input when a value changes
    /// </summary>
    /// <typeparam name="T">Type of the object passed, e.g. Message.</typeparam>
    internal class ChangeInfoEventArgs<T> : EventArgs
    {
        /// <summary>
        ///     The entity with the changed value e.g. Message.
        /// </summary>
        public T Object { get; }

        /// <summary>
        ///     Creates the event args.
        /// </summary>
        /// <param name="obj">The entity with the changed value .</param>
        public ChangeInfoEventArgs(T obj)
        {
            // Stores the reference as given; a null value is accepted and passed on to handlers
            // unchanged.
            Object = obj;
        }
    }

    #endregion

    #region FilterEventArgs class
    /// <summary>
    ///     The class that holds all the Filter parameters needed for the source
    /// </summary>
    internal class FilterEventArgs : EventArgs
    {
        #region Properties
        ///<summary>
        /// Filtered messages from the source
        ///</summary>
        public IBrowsableCollection FilteredRows { get; set; }

        ///<summary>
        /// The flag that Filter is removed from the source
        ///</summary>
        public bool IsFilterRemoved { get; set; }

        #endregion

    }
    #endregion

    #region EventSubscription class
    /// <summary>
    /// Subscribe for certain events by providing eventSourceId and handler
    /// </summary>
    /// <typeparam name="T">Type of the argument given by sender to the handler</typeparam>
    internal class EventSubscription<T> : ISubscription<T>
    {

        #region Constructor

        /// <summary>
        /// Creates a subscription object
        /// </summary>
        public EventSubscription(EventTypeName eventName, EventSourceId eventSourceId)
        {
            // Both identifiers are fixed at construction, so a subscription cannot be moved to
            // another event or source afterwards.
            EventName = eventName;
            EventSourceId = eventSourceId;
        }
        #endregion

        #region Implementation of ISubscription

        /// <summary>
        /// Event Source Category Identifier
        /// </summary>
        public EventSourceId EventSourceId { get; }

        /// <summary>
        /// Event Name Identifier
        /// </summary>
        public EventTypeName EventName { get; }


        /// <summary>
        /// Handler the execute when the event with the signature is matches
        /// </summary>
        public Action<T> Handler { get; private set; }
        /// <summary>
        /// Subscribes to a function hanlder which executes with the signature of the action
        /// </summary>
        /// <param name="handler"></param>
        public void Exec(Action<T> handler)
        {
            // Each call replaces the previous handler rather than adding to it; until this is
            // called, Handler stays null, so callers invoking it must check for null first.
            Handler = handler;
        }
        #endregion
    }
    #endregion

    #region EventMessage class
    /// <summary>
    /// Use This information to sen message to the subscribed objects
    /// </summary>
    internal class EventMessage : IEventMessage
    {
        #region Constructor

        /// <summary>
        /// Creates an message object
        /// </summary>
        public EventMessage(EventTypeName eventName, EventSourceId sourceId, object sender, object args)
        {
            // Sender and args are kept as plain objects, so receivers must cast EventArgs to the
            // type they expect, for example FilterEventArgs or ChangeInfoEventArgs of a message.
            EventName = eventName;
            SourceId = sourceId;
            Sender = sender;
            EventArgs = args;
        }
        #endregion

        #region Implementation of IEventMessage

        /// <summary>
        /// Event Name getter
        /// </summary>
        public EventTypeName EventName { get; }

        /// <summary>
        /// Event Source Id getter
        /// </summary>
        public EventSourceId SourceId { get; }

        /// <summary>
        /// Sender of the Event Name as an identifier to Subscribe.
        /// </summary>
        public object Sender { get; }

        /// <summary>
        /// Event Args getter for the Message
        /// </summary>
        public object EventArgs { get; }

        #endregion
    }

    #endregion

}
