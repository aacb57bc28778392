/*
 * Keeps subscriptions in a single list and delivers each published message synchronously, on the
 * caller's thread, to every subscription whose source id and event name both match the message.
 * Subscribe always adds a new entry, even for a name and source already subscribed, so two such
 * subscriptions both receive a matching message. A null message is ignored.
 */
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices
{
	internal class GenericEventBroker : IEventBroker
	{
		#region Fields

		private readonly IList<object> m_Subscriptions = new List<object>();

		#endregion

		#region Implementation of IEventBroker

		public ISubscription<T> Subscribe<T>(EventTypeName eventName, EventSourceId eventSourceId)
		{
			var newSubscription = new EventSubscription<T>(eventName, eventSourceId);
			m_Subscriptions.Add(newSubscription);
			return newSubscription;
		}

		public void Publish(IEventMessage eventMsg)
		{
			if (eventMsg == null)
			{
				return;
			}

			foreach (var subscription in m_Subscriptions)
			{
				// Every subscription is cast to the IEventMessage form, so only subscriptions
				// created with T = IEventMessage are delivered; another T is skipped.
				var messageSubscription = subscription as ISubscription<IEventMessage>;
				if (messageSubscription == null)
				{
					continue;
				}
				NotifySubscriber(messageSubscription, eventMsg);
			}
		}
		#endregion

		#region Private methods

		private void NotifySubscriber(ISubscription<IEventMessage> subscription, IEventMessage message)
		{
			// Both values must be equal. A mismatch in either the source id or the event name
			// drops the message for this subscriber only, and the loop in Publish continues with
			// the next one.
			if (subscription.EventSourceId != message.SourceId ||
				subscription.EventName != message.EventName)
			{
				return;
			}

			subscription.Handler.Invoke(message);
		}
		#endregion
	}
}
