/*
 * Builds a new change-notification provider for a requested type, wiring it to the synchronizer
 * and notification service passed to the constructor. The providers stack: the variant service
 * registers attribute changes by name with the notification service, the bulk service wraps a
 * fresh variant service and batches its changes on a timer, and the container service wraps a
 * fresh bulk service and maps changed variants back to their containers. Each call creates a new
 * chain, so providers from separate calls share no subscriptions.
 */
using System.ComponentModel;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices.Notification
{
	/// <summary>
	/// Factory class to create notification services.
	/// </summary>
	internal class NotificationProviderFactory : INotificationProviderFactory
	{
		private readonly INotificationService m_NotificationService;
		private readonly ISynchronizeInvoke m_Synchronizer;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="synchronizer"></param>
		/// <param name="notificationService"></param>
		public NotificationProviderFactory(ISynchronizeInvoke synchronizer, INotificationService notificationService)
		{
			m_NotificationService = notificationService;
			m_Synchronizer = synchronizer;
		}

		/// <summary>
		/// Get notification service according to type.
		/// </summary>
		public IChangeNotificationProvider GetNotificationProvider<T>()
		{
			IChangeNotificationProvider service = null;
			var optionType = typeof(T);
			// The type argument is compared for exact equality, so a derived or implementing type
			// matches none of the branches and the method returns null.
			if (optionType == typeof(IDomainVariantContainer))
			{
				service = GetContainerNotificationService();
			}
			else if (optionType == typeof(IDomainVariant))
			{
				service = GetVariantNotificationService();
			}
			else if (optionType == typeof(IBulkChangeNotificationService<IDomainVariant>))
			{
				service = GetVariantBulkNotificationService();
			}

			return service;
		}

		private IChangeNotificationProvider GetVariantNotificationService()
		{
			return new VariantChangeNotificationService<IDomainVariant>(m_Synchronizer, m_NotificationService);
		}

		private IChangeNotificationProvider GetVariantBulkNotificationService()
		{
			// The cast holds because GetVariantNotificationService always builds a
			// VariantChangeNotificationService, which implements IChangeNotificationService.
			var changeNotificationService = (IChangeNotificationService<IDomainVariant>)GetVariantNotificationService();
			return new BulkChangeNotificationService<IDomainVariant>(m_Synchronizer, changeNotificationService);
		}

		private IChangeNotificationProvider GetContainerNotificationService()
		{
			// Disposing the container provider also disposes the bulk provider it wraps, which in
			// turn disposes its variant service.
			return new ContainerBulkChangeNotificationService<IDomainVariantContainer>((IBulkChangeNotificationService<IDomainVariant>)GetVariantBulkNotificationService());
		}
	}
}
