using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices.Notification
{
	/// <summary>
	/// Notification service to notify interested observers about the changes of an object.
	/// </summary>
	internal class ContainerBulkChangeNotificationService<T> :
	IBulkChangeNotificationService<T> where T : IDomainVariantContainer
	{
		private readonly IBulkChangeNotificationService<IDomainVariant> m_NotificationService;
		private readonly HashSet<T> m_Subscriptions;

		private bool m_Disposed;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="notificationService"></param>
		public ContainerBulkChangeNotificationService(IBulkChangeNotificationService<IDomainVariant> notificationService)
		{
			m_Subscriptions = new HashSet<T>();
			m_NotificationService = notificationService;
			// The handler stays attached until Dispose, which also disposes the inner bulk service
			// it owns.
			m_NotificationService.OnAnythingChanged += NotificationServiceOnOnAnythingChanged;
		}

		/// <summary>
		/// Is event raised when any one of the subscribed objects changes.
		/// </summary>
		public event EventHandler<ChangeInfoEventArgs<IList<T>>> OnAnythingChanged;

		/// <summary>
		/// Subscribe to the notification of changed info for a given object
		/// </summary>
		/// <param name="obj">The changes of the object are notified.</param>
		public void Subscribe(T obj)
		{
			// A container already subscribed is not subscribed again, so its variant is registered
			// once.
			if (m_Subscriptions.Contains(obj))
			{
				return;
			}

			m_Subscriptions.Add(obj);
			m_NotificationService.Subscribe(obj.DomainVariant);
		}

		/// <summary>
		/// Unsubscribe from the notification of changed info for a given object
		/// </summary>
		/// <param name="obj">The changes of the object are notified.</param>
		public void Unsubscribe(T obj)
		{
			if (!m_Subscriptions.Contains(obj))
			{
				return;
			}

			m_Subscriptions.Remove(obj);
			if (!m_Subscriptions.Any(x => Equals(x.DomainVariant, obj.DomainVariant)))
			{
				m_NotificationService.Unsubscribe(obj.DomainVariant);
			}
		}

		private void NotificationServiceOnOnAnythingChanged(object sender, ChangeInfoEventArgs<IList<IDomainVariant>> e)
		{
			var info = new ChangeInfoEventArgs<IList<T>>(new List<T>());
			foreach (var container in m_Subscriptions)
			{
				// Containers are matched to changed variants by name, not by reference, so any
				// subscribed container whose variant shares a changed name is reported.
				if (e.Object.Any(x => x.Name == container.DomainVariant.Name))
				{
					info.Object.Add(container);
				}
			}

			// An empty result raises no event, so subscribers never see an empty batch.
			if (info.Object.Count <= 0)
			{
				return;
			}

			OnAnythingChanged?.Invoke(this, info);
		}

		protected virtual void Dispose(bool isDisposing)
		{
			if (m_Disposed)
			{
				return;
			}

			if (isDisposing)
			{
				m_NotificationService.OnAnythingChanged -= NotificationServiceOnOnAnythingChanged;
				m_NotificationService.Dispose();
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
}
