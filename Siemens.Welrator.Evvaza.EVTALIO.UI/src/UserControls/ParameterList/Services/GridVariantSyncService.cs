/*
 * Keeps grid rows in step with domain data through two bulk change notification services taken
 * from the notification provider factory in Initialize. A change to browsable containers makes
 * each changed container update itself. A change to any watched child of the structure-changing
 * parameter menu rebuilds the subscriptions from the menu's current children and publishes a
 * StructureParameterChanged message. Initialize must run before any other member is used,
 * including Dispose, which unsubscribes and disposes both services.
 */
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Services
{
    internal class GridVariantSyncService : IGridVariantSyncService
    {
        private readonly IGenericServiceProvider m_ServiceProvider;
        private IBulkChangeNotificationService<IDomainVariant> m_StructureParameterChanges;
        private INestedVariant m_StructureParameterMenu;
        private bool m_Disposed;

        public GridVariantSyncService(IGenericServiceProvider serviceProvider)
        {
            m_ServiceProvider = serviceProvider;
        }
        /// <summary>
        /// Set only by Initialize, so it is null before that and after Dispose.
        /// </summary>
        public IBulkChangeNotificationService<IDomainVariantContainer> BrowsableChanges { get; private set; }

        public void Initialize(object initData = null)
        {
            var notificationProviderFactory = m_ServiceProvider.GetService<INotificationProviderFactory>();
            BrowsableChanges = (IBulkChangeNotificationService<IDomainVariantContainer>)notificationProviderFactory.GetNotificationProvider<IDomainVariantContainer>();
            BrowsableChanges.OnAnythingChanged += OnBrowsablesChanged;

            m_StructureParameterChanges = (IBulkChangeNotificationService<IDomainVariant>)notificationProviderFactory.GetNotificationProvider<IBulkChangeNotificationService<IDomainVariant>>();
            m_StructureParameterChanges.OnAnythingChanged += OnAnyStructureParameterChanged;

            var domainVariantFactory = m_ServiceProvider.GetService<IDomainVariantFactory>();
            // The menu is looked up by its fixed key, and its children are the parameters that are
            // watched.
            m_StructureParameterMenu = (INestedVariant)domainVariantFactory.GetMenu("mnu_lst_StrukturVeraenderndeParameter");

            SubscribeForStructureParameterChanges();
        }

        private void SubscribeForStructureParameterChanges()
        {
            m_StructureParameterMenu.Clear();
            foreach (var structureParameter in m_StructureParameterMenu.Children)
            {
                // Each child present at this moment gets exactly one subscription.
                m_StructureParameterChanges.Subscribe(structureParameter);
            }
        }

        private void UnsubscribeForStructureParameterChanges()
        {
            foreach (var structureParameter in m_StructureParameterMenu.Children)
            {
                m_StructureParameterChanges.Unsubscribe(structureParameter);
            }
        }

        /// <summary>
        /// Unsubscribing and subscribing again rebinds the watch list to the menu's children as
        /// they are now. A single message with empty args then notifies listeners on any source.
        /// </summary>
        private void OnAnyStructureParameterChanged(object sender, ChangeInfoEventArgs<IList<IDomainVariant>> e)
        {
            UnsubscribeForStructureParameterChanges();
            SubscribeForStructureParameterChanges();

            var eventBroker = m_ServiceProvider.GetService<IEventBroker>();
            eventBroker.Publish(new EventMessage(EventTypeName.StructureParameterChanged, EventSourceId.Any, this, EventArgs.Empty));
        }

        private void OnBrowsablesChanged(object sender, ChangeInfoEventArgs<IList<IDomainVariantContainer>> e)
        {
            // e.Object holds the changed containers, and each one is updated in list order.
            foreach (var domainVariantContainer in e.Object)
            {
                domainVariantContainer.Update();
            }
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (m_Disposed)
            {
                return;
            }

            // The flag is set before cleanup, so a re-entrant call returns at once. Children are
            // unsubscribed before their service is disposed.
            m_Disposed = true;
            if (isDisposing)
            {
                UnsubscribeForStructureParameterChanges();
                BrowsableChanges.OnAnythingChanged -= OnBrowsablesChanged;
                BrowsableChanges.Dispose();
                m_StructureParameterChanges.OnAnythingChanged -= OnAnyStructureParameterChanged;
                m_StructureParameterChanges.Dispose();
            }

            BrowsableChanges = null;
            m_StructureParameterChanges = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
