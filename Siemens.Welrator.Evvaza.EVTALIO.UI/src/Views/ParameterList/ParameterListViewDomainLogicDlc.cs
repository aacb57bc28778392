/*
 * Domain logic and service locator for the parameter list view. SetPayload resolves the
 * configuration object, and DriveData reaches the drive through it, so SetPayload must come before
 * any request for a drive-backed service. Each service is created on first request and cached. The
 * data-set, grid sync and access-level services are also initialized at creation, which can in
 * turn request further services from this object. GetService<T> matches exact types only. The
 * non-generic GetService answers just the find/replace container, and Detach disposes only
 * platform settings.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.FrameApplication.FindReplace;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BrowsableProvider;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.FindReplaceTaskCard;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.GoToFunction;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices;
using Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices.Notification;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using IAccessLevelSyncService = Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.IAccessLevelSyncService;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Views.ParameterList
{
    /// <summary>
    /// Two GetService methods serve different callers. The generic one feeds the view's wrappers
    /// and services, and the IServiceProvider one is reached through the hosted view's GetService.
    /// </summary>
    internal class ParameterListViewDomainLogicDlc : DlcBase, IViewDomainLogic, IGenericServiceProvider, IServiceProvider
    {
        #region private members

        private IView m_View;
        private IConfigBase m_ConfigBase;
        private IEventBroker m_EventBroker;
        private IToolTipService m_ToolTipService;
        private IPlatformSettingsService m_PlatformSettingsService;
        private IFC2DriveData m_Fc2DriveData;
        private IDomainVariantBrowsableProvider m_DomainVariantBrowsableProvider;
        private IDomainVariantFactory m_DomainVariantFactory;
        private IDataSetInfoProvider m_DataSetInfoProvider;
        private IGridViewStateService m_GridViewStateService;
        private ISynchronizeInvoke m_Synchronizer;
        private IGridVariantSyncService m_GridVariantSyncService;
        private INotificationProviderFactory m_NotificationProviderFactory;
        private IAccessLevelSyncService m_AccessLevelSyncService;
        private ISetParameterValue m_SetParameterValue;
        private IGoToService m_GoToParameterService;
        private IFindReplaceTaskCardService m_FindTaskCardService;

        #endregion

        #region Private Properties

        #region IGenericServiceProvider Members

        /// <summary>
        /// Each lazy property uses field ?? (field = new ...), so the first read creates and caches
        /// the instance and later reads return it. Services receive this so they can fetch their
        /// own dependencies.
        /// </summary>
        protected IEventBroker EventBroker => m_EventBroker ??
                                              (m_EventBroker = new GenericEventBroker());

        protected IToolTipService ToolTipService => m_ToolTipService ??
                                                    (m_ToolTipService = new GridToolTipProvider(this));

        protected IPlatformSettingsService PlatformSettingsService => m_PlatformSettingsService ??
                                                                      (m_PlatformSettingsService =
                                                                          new PlatformSettingsService(this));

        /// <summary>
        /// Found once through the AcfManager of the configuration object set in SetPayload, then
        /// cached.
        /// </summary>
        protected IFC2DriveData DriveData
        {
            get
            {
                if (m_Fc2DriveData == null)
                {
                    IFC2ServiceProvider fc2ServiceProvider =
                        (IFC2ServiceProvider) m_ConfigBase.AcfManager.
                            GetSingleAcfByInterface(typeof(IFC2ServiceProvider));
                    m_Fc2DriveData = fc2ServiceProvider.DriveData;
                }

                return m_Fc2DriveData;
            }
        }

        protected IDomainVariantBrowsableProvider DomainVariantBrowsableProvider => m_DomainVariantBrowsableProvider ??
                                                                                    (m_DomainVariantBrowsableProvider =
                                                                                        new DomainVariantBrowsableProvider(
                                                                                            new GridBrowsableProvider(
                                                                                                this), this));

        /// <summary>
        /// Built from the drive's MDD access factory on first use. It is shared by the data-set
        /// provider and the sync services.
        /// </summary>
        protected IDomainVariantFactory DomainVariantFactory => m_DomainVariantFactory ??
                                                                (m_DomainVariantFactory =
                                                                    new DomainVariantFactory(
                                                                        DriveData.GetMddAccessFactory()));

        /// <summary>
        /// Created and initialized together, so callers always get a filled map and Initialize runs
        /// only once.
        /// </summary>
        protected IDataSetInfoProvider DataSetInfoProvider
        {
            get
            {
                if (m_DataSetInfoProvider == null)
                {
                    m_DataSetInfoProvider = new DomainVariantDataSetInfoProvider(DomainVariantFactory);
                    m_DataSetInfoProvider.Initialize(null);
                }

                return m_DataSetInfoProvider;
            }
        }

        protected IGridViewStateService GridViewStateService => m_GridViewStateService ??
                                                                (m_GridViewStateService =
                                                                    new GridViewStateManager(this));

        /// <summary>
        /// Loaded by type name from the DLC manager. If the loaded object is not
        /// ISynchronizeInvoke, the as cast yields null, which is not cached, so the next read loads
        /// again.
        /// </summary>
        protected ISynchronizeInvoke Synchronizer => m_Synchronizer ?? (m_Synchronizer =
                                                         WorkingContext.DlcManager.Load(
                                                             "Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer",
                                                             true) as ISynchronizeInvoke);

        protected IGridVariantSyncService GridVariantSyncService
        {
            get
            {
                if (m_GridVariantSyncService == null)
                {
                    m_GridVariantSyncService = new GridVariantSyncService(this);
                    m_GridVariantSyncService.Initialize(null);
                }

                return m_GridVariantSyncService;
            }
        }

        /// <summary>
        /// Its Initialize requests IDomainVariantFactory and INotificationProviderFactory from this
        /// object, so the first read also creates those services and reaches DriveData.
        /// </summary>
        protected IAccessLevelSyncService AccessLevelSyncService
        {
            get
            {
                if (m_AccessLevelSyncService == null)
                {
                    m_AccessLevelSyncService = new AccessLevelSyncService(this);
                    m_AccessLevelSyncService.Initialize(null);
                }

                return m_AccessLevelSyncService;
            }
        }

        /// <summary>
        /// Combines the synchronizer with the drive's notification service.
        /// </summary>
        protected INotificationProviderFactory NotificationProviderFactory => m_NotificationProviderFactory ??
                                                                              (m_NotificationProviderFactory =
                                                                                  new NotificationProviderFactory(
                                                                                      Synchronizer,
                                                                                      DriveData
                                                                                          .GetNotificationService()));

        /// <summary>
        /// Taken from the drive data once and reused.
        /// </summary>
        protected ISetParameterValue SetParameterValue =>
            m_SetParameterValue ?? (m_SetParameterValue = DriveData.GetSetParameterValue());

        protected IGoToService GoToParameterService => m_GoToParameterService ??
                                                       (m_GoToParameterService = new GoToParameterService(this));

        protected IFindReplaceTaskCardService FindTaskCardService
        {
            get
            {
                return m_FindTaskCardService ??
                       (m_FindTaskCardService = new FindReplaceTaskCardService(FindReplaceMessageBoxHelper, this));
            }
        }

        /// <summary>
        /// Not cached: each read loads it again, but it is read only when FindTaskCardService is
        /// first built.
        /// </summary>
        protected IFindReplaceMessageBoxHelper FindReplaceMessageBoxHelper
            => (IFindReplaceMessageBoxHelper) WorkingContext.DlcManager.Load(
                "Siemens.Automation.FrameApplication.FindReplace.FindReplaceService", true);

        #endregion

        #endregion

        void IViewDomainLogic.SetView(IView view)
        {
            m_View = view;
        }

        /// <summary>
        /// The payload must be an ICoreObject. The resolved configuration object is what DriveData
        /// later uses.
        /// </summary>
        void IViewDomainLogic.SetPayload(object payload) // Setting the payload
        {
            ICoreObject payloadCoreObject = (ICoreObject) payload;
            IEvvazaBasicsFacade evvazaBasicsFacade =
                (IEvvazaBasicsFacade) WorkingContext.DlcManager.Load(
                    "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade");
            m_ConfigBase = evvazaBasicsFacade.GetConfigObject(payloadCoreObject);
        }

        /// <summary>
        /// Compares typeof(T) for exact equality, so base or derived interfaces are not matched.
        /// Any type not listed returns default, which is null for reference types. For example, the
        /// first GetService&lt;IAccessLevelSyncService&gt;() builds and initializes that service,
        /// which in turn requests the variant factory and notification factory here.
        /// </summary>
        public T GetService<T>()
        {
            var type = typeof(T);

            if (type == typeof(IGridVariantSyncService))
            {
                return (T) GridVariantSyncService;
            }

            if (type == typeof(IWorkingContext))
            {
                return (T) WorkingContext;
            }

            if (type == typeof(IEventBroker))
            {
                return (T) EventBroker;
            }

            if (type == typeof(IDomainVariantBrowsableProvider))
            {
                return (T) DomainVariantBrowsableProvider;
            }

            if (type == typeof(IPlatformSettingsService))
            {
                return (T) PlatformSettingsService;
            }

            if (type == typeof(IToolTipService))
            {
                return (T) ToolTipService;
            }

            if (type == typeof(IDomainVariantFactory))
            {
                return (T) DomainVariantFactory;
            }

            if (type == typeof(IDataSetInfoProvider))
            {
                return (T) DataSetInfoProvider;
            }

            if (type == typeof(IGridViewStateService))
            {
                return (T) GridViewStateService;
            }

            // Not cached. The drive data is asked each time.
            if (type == typeof(INotificationService))
            {
                return (T) DriveData.GetNotificationService();
            }

            if (type == typeof(INotificationProviderFactory))
            {
                return (T) NotificationProviderFactory;
            }

            if (type == typeof(IAccessLevelSyncService))
            {
                return (T) AccessLevelSyncService;
            }

            if (type == typeof(ISetParameterValue))
            {
                return (T) SetParameterValue;
            }

            if (type == typeof(ISynchronizeInvoke))
            {
                return (T) Synchronizer;
            }

            if (type == typeof(IGoToService))
            {
                return (T) GoToParameterService;
            }

            if (type == typeof(IFindReplaceTaskCardService))
            {
                return (T) FindTaskCardService;
            }

            return default;
        }

        /// <summary>
        /// Only FindReplaceDataContainerBase is answered, with the task card of the find service,
        /// which is created if needed. Every other type gives null, even those the generic method
        /// serves.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(FindReplaceDataContainerBase))
            {
                return FindTaskCardService.FindReplaceTaskCard;
            }

            return null;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes only platform settings and clears the field, so a later request creates a fresh
        /// instance. The other cached services keep their instances.
        /// </summary>
        public override void Detach()
        {
            m_PlatformSettingsService?.Dispose();
            m_PlatformSettingsService = null;
        }

        #endregion
    }
}
