/*
 * Serves as the shared base for the upload and download services. It takes part in the DLC
 * lifecycle by storing the working context it is attached to, and loads the basics facade through
 * that context's DlcManager. It resolves the FC2 service provider registered as "AcfFC2" on a
 * target's configuration object, and from it builds the online facade and the online and offline
 * drive data. The precondition checks query the online facade and, when a check fails, log a
 * preview message through the LoadDataProperties passed in. The derived class sets OnlineTarget,
 * OfflineTarget, LoadProperties and OnlineFacade for the current load id before these helpers run.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager
{
    internal class LoadServiceBase : IDlc
    {
        /// <summary>
        /// Variable to hold HwConfiguration Basics Facade
        /// </summary>
        private IEvvazaBasicsFacade m_EvvazaBasicsFacade;

        /// <summary>
        /// Gets the EvvazaBasicsFacade
        /// </summary>
        /// <value>The m_ EvvazaBasics facade.</value>
        public IEvvazaBasicsFacade EvvazaBasicsFacade
        {
            get
            {
                // The facade is loaded once on first access and cached. If the load does not
                // return an IEvvazaBasicsFacade, the field stays null and the next access tries
                // again.
                if (m_EvvazaBasicsFacade == null)
                {
                    m_EvvazaBasicsFacade = WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade") as
                                                 IEvvazaBasicsFacade;
                }
                return m_EvvazaBasicsFacade;
            }
        }

        /// <summary>
        /// Defines the OnlineTarget
        /// </summary>
        internal ICoreObject OnlineTarget { get; set; }

        /// <summary>
        /// Defines the OfflineTarget
        /// </summary>
        internal ICoreObject OfflineTarget { get; set; }

        /// <summary>
        /// Gets or sets the LoadProperties
        /// </summary>
        internal LoadDataProperties LoadProperties { get; set; }

        /// <summary>
        /// Gets or sets the WorkingContext
        /// </summary>
        public IWorkingContext WorkingContext { get; set; }

        /// <summary>
        /// Gets the DriveData
        /// </summary>
        public IFC2DriveData DriveData { get; protected set; }

        /// <summary>
        /// Gets the OnlineFacade
        /// </summary>
        public IFC2OnlineFacade OnlineFacade { get; protected set; }

        PreDetachResults IDlc.CanUnload
        {
            get
            {
                // Always answers Detach, so unloading is never refused.
                return PreDetachResults.Detach;
            }
        }

        string IDlc.ClassName
        {
            get
            {
                // Returns the runtime type's full name, so a DownloadService instance reports the
                // DownloadService name rather than LoadServiceBase.
                return GetType().FullName;
            }
        }

        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                return WorkingContext;
            }
        }

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // Attaching only stores the context, which EvvazaBasicsFacade needs to load the
            // facade; Attach always reports success.
            WorkingContext = workingContext;

            return true;
        }

        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // No new object is created: the same instance is re-attached to the given context and
            // returned. The original and the clone therefore share all state, including the per-id
            // dictionaries of derived classes.
            LoadServiceBase clone = this;
            ((IDlc)clone).Attach(workingContext);

            return clone;
        }

        /// <summary>
        /// Detaching does not reset WorkingContext or the cached facade.
        /// </summary>
        void IDlc.Detach()
        {

        }

        void IDlc.PostAttach()
        {

        }
        void IDlc.PreDetach()
        {

        }

        /// <summary>
        /// The GetFC2OnlineFacade
        /// </summary>
        /// <returns>The <see cref="IFC2OnlineFacade"/></returns>
        internal IFC2OnlineFacade GetFC2OnlineFacade()
        {
            // Needs WorkingContext attached and OnlineTarget, OfflineTarget and LoadProperties
            // set, since the provider and both drive data objects are resolved from those values.
            IFC2ServiceProvider fC2ServiceProvider = GetFC2ServiceProviderForOnlineTarget();

            IFC2DriveData fC2Online = GetFC2OnlineDriveData();
            IFC2DriveData fC2Offline = GetFC2OfflineDriveData();

            // The transfer object carries the context, the online target, both drive data models
            // and the current LoadProperties. The facade is therefore bound to the id whose
            // properties were current when it was created.
            OnlineFacadeDataTransferObject dataObject = new OnlineFacadeDataTransferObject(
                                                            WorkingContext,
                                                            OnlineTarget,
                                                            fC2Online,
                                                            fC2Offline,
                                                            LoadProperties);

            return fC2ServiceProvider.GetOnlineFacade(dataObject);
        }

        /// <summary>
        /// The GetFC2OnlineDriveData
        /// Gets the FC2 online drive data model.
        /// </summary>
        /// <returns>The <see cref="IFC2DriveData"/></returns>
        internal IFC2DriveData GetFC2OnlineDriveData()
        {
            IFC2ServiceProvider fC2ServiceProviderOnline =
                    ((IConfigObject)EvvazaBasicsFacade.GetConfigObject(OnlineTarget)).AcfManager.GetAcfByName("AcfFC2")
                                            as IFC2ServiceProvider;

            // Returns null instead of throwing when the looked-up ACF is null or is not an
            // IFC2ServiceProvider.
            return fC2ServiceProviderOnline?.DriveData;
        }

        /// <summary>
        /// The GetFC2OfflineDriveData
        /// </summary>
        /// <returns>The <see cref="IFC2DriveData"/></returns>
        internal IFC2DriveData GetFC2OfflineDriveData()
        {
            // Same lookup as the online variant, made on the offline target's configuration
            // object.
            IFC2ServiceProvider fC2ServiceProviderOffline =
                    ((IConfigObject)EvvazaBasicsFacade.GetConfigObject(OfflineTarget)).AcfManager.GetAcfByName("AcfFC2")
                                            as IFC2ServiceProvider;

            return fC2ServiceProviderOffline?.DriveData;
        }

        /// <summary>
        /// The CheckPhysicalDeviceAvilableInSameSlot
        /// </summary>
        /// <param name="loadDataProperties">The <see cref="LoadDataProperties"/></param>
        /// <returns>The <see cref="bool"/></returns>
        internal bool CheckPhysicalDeviceAvilableInSameSlot(LoadDataProperties loadDataProperties)
        {
            // Only InvalidSlot and Reserved fail the check; every other response code passes.
            ResponseCode responseCode = OnlineFacade.CheckPhysicalDeviceAvilableInSameSlot();

            if (responseCode == ResponseCode.InvalidSlot)
            {
                // Both failures set Error and log an application error against the offline target,
                // each with its own category and message key.
                loadDataProperties.Error = true;
                loadDataProperties.LogLoadPreviewMessages(
                    loadDataProperties.OfflineTarget,
                    "CATEGORY_MESSAGE_DESC_CHECK_PHYSICALDEVICESLOTNUMBER_PRECONDITION",
                    "MESSAGE_DESC_CHECK_PHYSICALDEVICESLOTNUMBER_PRECONDITION",
                    LoadMessageStatus.APPLICATION_ERROR);
                return false;
            }
            else if (responseCode == ResponseCode.Reserved)
            {
                loadDataProperties.Error = true;
                loadDataProperties.LogLoadPreviewMessages(
                    loadDataProperties.OfflineTarget,
                    "CATEGORY_TARGET_DESC_TEXT_DRIVE_IN_RESERVED_STATE",
                    "MESSAGE_DESC_DRIVE_IN_RESERVED_STATE",
                    LoadMessageStatus.APPLICATION_ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The CheckDeviceCompatabality
        /// </summary>
        /// <param name="loadDataProperties">The <see cref="LoadDataProperties"/></param>
        /// <returns>The <see cref="bool"/></returns>
        internal bool CheckDeviceCompatabality(LoadDataProperties loadDataProperties)
        {
            // The facade is given the offline target's configuration object. A false result sets
            // Error and logs the compatibility message.
            if (!OnlineFacade.CheckDeviceCompatabality(EvvazaBasicsFacade.GetConfigObject(OfflineTarget)))
            {
                loadDataProperties.Error = true;
                loadDataProperties.LogLoadPreviewMessages(
                    loadDataProperties.OfflineTarget,
                    "CATEGORY_MESSAGE_DESC_CHECK_COMPATIBILITY_DOWNLOAD_PRECONDITIION",
                    "MESSAGE_DESC_CHECK_COMPATIBILITY_PRECONDITION",
                    LoadMessageStatus.APPLICATION_ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The CheckOperatingMode
        /// </summary>
        /// <param name="loadDataProperties">The <see cref="LoadDataProperties"/></param>
        /// <returns>The <see cref="bool"/></returns>
        internal bool CheckOperatingMode(LoadDataProperties loadDataProperties)
        {
            SequenceControlStatus controlStatus = OnlineFacade.CheckDriveStatus();

            // The flags are tested bit by bit. With OperationEnabled set the check fails first;
            // otherwise ControlRequestEnabled must be set. Example: only ControlRequestEnabled set
            // passes, neither bit set fails in the second branch, and both bits set fail in the
            // first.
            if ((controlStatus & SequenceControlStatus.OperationEnabled) == SequenceControlStatus.OperationEnabled)
            {
                // Neither branch sets loadDataProperties.Error, and both log against the online
                // target rather than the offline one.
                loadDataProperties.LogLoadPreviewMessages(
                    loadDataProperties.OnlineTarget,
                    "CATEGORY_MESSAGE_DESC_STOPDRIVE",
                    "MESSAGE_DESC_OPERATION_ENABLED",
                    LoadMessageStatus.APPLICATION_ERROR);
                return false;
            }
            else if ((controlStatus & SequenceControlStatus.ControlRequestEnabled)
                    != SequenceControlStatus.ControlRequestEnabled)
            {
                loadDataProperties.LogLoadPreviewMessages(
                    loadDataProperties.OnlineTarget,
                    "CATEGORY_MESSAGE_DESC_AXISCONTROLACTIVE",
                    "MESSAGE_DESC_AXIS_CONTROL_ACTIVE",
                    LoadMessageStatus.APPLICATION_ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the FC2 Service Provider
        /// </summary>
        /// <returns>The <see cref="IFC2ServiceProvider"/></returns>
        private IFC2ServiceProvider GetFC2ServiceProviderForOnlineTarget()
        {
            // Same "AcfFC2" lookup as GetFC2OnlineDriveData, but returns the provider itself; the
            // result is null if the ACF is not an IFC2ServiceProvider.
            return ((IConfigObject)EvvazaBasicsFacade.GetConfigObject(OnlineTarget)).AcfManager
                                .GetAcfByName("AcfFC2") as IFC2ServiceProvider;
        }
    }
}
