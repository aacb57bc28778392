using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices.Notification
{
	/// <summary>
	/// Notification service to notify interested observers about the changes of an object.
	/// </summary>
	internal class VariantChangeNotificationService<T> :
	IChangeNotificationService<T>
	where T : IDomainVariant
	{
		private ISynchronizeInvoke m_Synchronizer;
		private INotificationService m_NotificationService;
		private IDictionary<string, ObjectHandlerMap<T>> m_Subscriptions;

		private bool m_Disposed;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="synchronizer"></param>
		/// <param name="notificationService"></param>
		public VariantChangeNotificationService(ISynchronizeInvoke synchronizer, INotificationService notificationService)
		{
			m_Synchronizer = synchronizer;
			m_NotificationService = notificationService;
			m_Subscriptions = new Dictionary<string, ObjectHandlerMap<T>>();
		}

		/// <summary>
		/// Subscribe for the notification of changed info for a given object
		/// </summary>
		/// <param name="obj">The changes of the object are notified.</param>
		/// <param name="changeHandler">The handler accepting the notifications</param>
		public void Subscribe(T obj, EventHandler<ChangeInfoEventArgs<T>> changeHandler)
		{
			// Subscriptions are keyed by variant name, so two objects with the same name share one
			// entry and the first object is the one reported.
			if (m_Subscriptions.ContainsKey(obj.Name))
			{
				// ob already registered - register for changes only
				var map = m_Subscriptions[obj.Name];
				// Further handlers for a name are chained onto the delegate; the attribute
				// registration is made only once per name.
				map.Handler = (EventHandler<ChangeInfoEventArgs<T>>)Delegate.Combine(map.Handler, changeHandler);
			}
			else
			{
				// new registration
				m_Subscriptions.Add(obj.Name, new ObjectHandlerMap<T>(obj, changeHandler));
				m_NotificationService.RegisterAttributeChanged(obj.Name, OnDomainVariantChanged);
			}
		}

		/// <summary>
		/// Unsubscribe from the notification of changed info for a given object
		/// </summary>
		/// <param name="obj">The changes of the object are notified.</param>
		/// <param name="changeHandler">The handler accepting the notifications</param>
		public void Unsubscribe(T obj, EventHandler<ChangeInfoEventArgs<T>> changeHandler)
		{
			if (m_Subscriptions.ContainsKey(obj.Name))
			{
				// ob has registered handler - unregister the handler
				var map = m_Subscriptions[obj.Name];
				// Removing a handler that was never added leaves the delegate unchanged.
				map.Handler = (EventHandler<ChangeInfoEventArgs<T>>)Delegate.Remove(map.Handler, changeHandler);

				// The attribute registration is dropped only when the last handler for the name is
				// gone.
				if (map.Handler == null)
				{
					// there is no handler left - unregister for changes
					m_Subscriptions.Remove(obj.Name);
					m_NotificationService.UnRegisterAttributeChanged(obj.Name, OnDomainVariantChanged);
				}
			}
		}

		private void OnDomainVariantChanged(object sender, PropertyAdapterUpdateEventArgs e)
		{
			// The property name of the adapter is used as the subscription key, matching the
			// variant name used when registering.
			if (m_Subscriptions != null && sender is IPropertyAdapter propertyAdapter &&
				m_Subscriptions.ContainsKey(propertyAdapter.PropertyName))
			{
				var handler = m_Subscriptions[propertyAdapter.PropertyName];
				var args = new ChangeInfoEventArgs<T>(handler.Object);

				// When a marshalling target is needed the handler is queued on the synchronizer's
				// thread instead of being called here.
				if (m_Synchronizer.InvokeRequired && handler.Handler != null)
				{
					m_Synchronizer.BeginInvoke(handler.Handler, new object[] { this, args });
					return;
				}

				handler.Handler?.Invoke(this, args);
			}
		}

		protected virtual void Dispose(bool isDisposing)
		{
			if (m_Disposed)
			{
				return;
			}

			if (isDisposing)
			{
				// Attribute registrations made with the notification service are undone here.
				foreach (var name in m_Subscriptions.Keys)
				{
					m_NotificationService.UnRegisterAttributeChanged(name, OnDomainVariantChanged);
				}
				m_NotificationService = null;
				m_Synchronizer = null;
				m_Subscriptions.Clear();
				m_Subscriptions = null;
			}

			m_Disposed = true;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Pairs a subscribed object with the combined delegate of all its handlers.
	/// </summary>
	internal class ObjectHandlerMap<T>
	{
		public T Object { get; }

		public EventHandler<ChangeInfoEventArgs<T>> Handler { get; set; }

		public ObjectHandlerMap(T obj, EventHandler<ChangeInfoEventArgs<T>> handler)
		{
			this.Object = obj;
			this.Handler = handler;
		}
	}
}
