using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Timers;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices.Notification
{
	/// <summary>
	/// Notification service to notify interested observers about the changes of an object.
	/// </summary>
	internal class BulkChangeNotificationService<T> : IBulkChangeNotificationService<T>
	{
		private ISynchronizeInvoke m_Synchronizer;
		private IChangeNotificationService<T> m_NotificationService;
		private HashSet<T> m_Subscriptions;
		private HashSet<T> m_Changes;
		private readonly object m_ChangesLock = new object();
		private const int PublishInterval = 100; //in milli seconds
		private Timer m_NotificationTimer;

		private bool m_Disposed;

		public BulkChangeNotificationService(ISynchronizeInvoke synchronizer, IChangeNotificationService<T> notificationService)
		{
			m_Synchronizer = synchronizer;
			m_NotificationService = notificationService;

			m_Subscriptions = new HashSet<T>();
			m_Changes = new HashSet<T>();

			m_NotificationTimer = new Timer(PublishInterval);
			m_NotificationTimer.Elapsed += PublishNotification;
		}

		/// <summary>
		/// Is event raised when any one of the subscribed objects changes.
		/// </summary>
		public event EventHandler<ChangeInfoEventArgs<System.Collections.Generic.IList<T>>> OnAnythingChanged;

		/// <summary>
		/// Subscribe for the notification of changed info for a given object
		/// </summary>
		/// <param name="obj">The changes of the object are notified.</param>
		public virtual void Subscribe(T obj)
		{
			// Each object is registered with the underlying service at most once, however often
			// Subscribe is called.
			if (!m_Subscriptions.Contains(obj))
			{
				m_Subscriptions.Add(obj);
				m_NotificationService.Subscribe(obj, OnVariantChanged);
			}
		}

		/// <summary>
		/// Unsubscribe from the notification of changed info for a given object
		/// </summary>
		/// <param name="obj">The changes of the object are notified.</param>
		public virtual void Unsubscribe(T obj)
		{
			if (m_Subscriptions.Contains(obj))
			{
				m_Subscriptions.Remove(obj);
				m_NotificationService.Unsubscribe(obj, OnVariantChanged);
			}
		}

		private void PublishNotification(object sender, ElapsedEventArgs e)
		{
			// The timer is stopped first so a batch is published at most once per start; the next
			// change restarts it.
			List<T> changeList;
			lock (m_ChangesLock)
			{
				m_NotificationTimer.Stop();
				// The pending changes are copied before clearing so handlers get a stable list while
				// new changes gather into a fresh batch.
				changeList = new List<T>(m_Changes);
				m_Changes.Clear();
			}
			var changeInfo = new ChangeInfoEventArgs<IList<T>>(changeList);
			// When a marshalling target is needed the event is queued on the synchronizer's thread
			// and this method returns without also raising it here.
			if (m_Synchronizer.InvokeRequired && OnAnythingChanged != null)
			{
				m_Synchronizer.BeginInvoke(OnAnythingChanged, new object[] { this, changeInfo });
				return;
			}

			OnAnythingChanged?.Invoke(this, changeInfo);
		}

		private void OnVariantChanged(object sender, ChangeInfoEventArgs<T> e)
		{
			// Changes for objects no longer subscribed are ignored, but the timer check below
			// still runs.
			lock (m_ChangesLock)
			{
				if (m_Subscriptions.Contains(e.Object))
				{
					m_Changes.Add(e.Object);
				}

				// The timer starts on the first pending change and is not restarted by later ones, so
				// changes within 100 ms of the first share one batch.
				if (m_Changes.Count > 0)
				{
					if (!(m_NotificationTimer.Enabled))
					{
						m_NotificationTimer.Start();
					}
				}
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
				// The handler is detached before disposal so a pending elapse does not publish
				// into cleared state.
				m_NotificationTimer.Elapsed -= PublishNotification;
				m_NotificationTimer?.Dispose();
				m_NotificationTimer = null;

				// This instance owns the inner notification service and disposes it with itself.
				m_NotificationService?.Dispose();
				m_NotificationService = null;
				m_Subscriptions.Clear();
				m_Subscriptions = null;

				m_Changes.Clear();
				m_Changes = null;

				m_Synchronizer = null;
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
