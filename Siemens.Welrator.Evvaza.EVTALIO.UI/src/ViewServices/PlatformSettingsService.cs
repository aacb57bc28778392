/*
 * Turns changes of the current GUI language setting into event messages on the event broker.
 * Initialize must run first: it looks up the working context and the settings service, and
 * registers the handler only when both the service and the setting exist. Each change then becomes
 * a message with the settings-service source id and the language-changed event name, carrying the
 * original sender and arguments. The broker is fetched from the service provider on every change.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices
{
	/// <summary>
	/// Platform setting service to enable the tracking of platform changes
	/// </summary>
	internal class PlatformSettingsService : IPlatformSettingsService
	{
		private const string GuiLanguageSettingPath = "_PREDEFINED/LANGUAGE/CURRENT_GUI_LANGUAGE";

		private readonly EventSourceId m_EventSourceId;
		private readonly IGenericServiceProvider m_ServiceProvider;
		private Automation.CommonServices.SettingsService.ISettingsService m_SettingsService;
		private bool m_Disposed;

		public PlatformSettingsService(IGenericServiceProvider serviceProvider)
		{
			m_ServiceProvider = serviceProvider;
			m_EventSourceId = EventSourceId.SettingsService;
		}

		#region Implementation of IViewService

		public void Initialize(object initData)
		{
			var context = m_ServiceProvider.GetService<IWorkingContext>();
			// When this lookup returns null, Initialize ends without registering, and Dispose
			// skips the removal because the field stays null.
			m_SettingsService = context.DlcResolver.Get<Automation.CommonServices.SettingsService.ISettingsService>();

			if (m_SettingsService == null)
			{
				return;
			}

			if (m_SettingsService.SettingExists(GuiLanguageSettingPath))
			{
				m_SettingsService.AddSettingChangedEventHandler(GuiLanguageSettingPath, OnLanguageChanged);
			}
		}

		private void OnLanguageChanged(object sender, Automation.CommonServices.SettingsService.SettingChangedEventArgs e)
		{
			var message = new EventMessage(EventTypeName.SettingsGuiLanguageChanged, m_EventSourceId, sender, e);
			// If the broker is GenericEventBroker, only subscriptions made for IEventMessage with
			// this event name and the SettingsService source receive the message.
			m_ServiceProvider.GetService<IEventBroker>().Publish(message);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="isDisposing">Disposing</param>
		protected virtual void Dispose(bool isDisposing)
		{
			// A second Dispose call returns here, so the handler is removed only once.
			if (m_Disposed)
			{
				return;
			}

			if (isDisposing)
			{
				if (m_SettingsService != null)
				{
					m_SettingsService.RemoveSettingChangedEventHandler(GuiLanguageSettingPath, OnLanguageChanged);
				}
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
		#endregion
	}
}
