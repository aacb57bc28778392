/*
 * Runs the pre-upload checks and the upload for load ids, keeping a LoadDataProperties for each id
 * and copying it into the inherited current-target state at every entry point.
 * ICheckBeforeUpload.Init must run first for an id, because it creates the entry and the online
 * facade that all later steps look up. The checks reuse the base-class slot and compatibility
 * checks, then test telegram consistency. An inconsistency is logged as a warning the user can
 * confirm, plus an error when the connected master is reported online. Upload marks the offline
 * configuration object as uploading while the transfer runs.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.LoadManager;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager
{
    internal class UploadService : LoadServiceBase, ICheckBeforeUpload, IUpload
    {
        /// <summary>
        /// DLC type name loaded through the working context's DlcManager to ask whether the
        /// master's session is read-only.
        /// </summary>
        internal const string EvvazaAccessRestrictionsByOnline = "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaAccessRestrictionsByOnline";

        /// <summary>
        /// Defines the m_UpLoadProperties
        /// </summary>
        private readonly Dictionary<int, LoadDataProperties> m_UpLoadProperties = new Dictionary<int, LoadDataProperties>();

        void ICheckBeforeUpload.CheckBeforeUpload(int id)
        {
            // Switches the shared base-class state to this id before the base-class checks read
            // it.
            LoadProperties = m_UpLoadProperties[id];
            OnlineTarget = LoadProperties.OnlineTarget;
            OfflineTarget = LoadProperties.OfflineTarget;
            OnlineFacade = LoadProperties.OnlineFacade;
            m_UpLoadProperties[id].ClearChildrenMessageList();

            // No operating-mode check runs here, unlike the download check. The first failing
            // check stops the method.
            if (!CheckPhysicalDeviceAvilableInSameSlot(m_UpLoadProperties[id]))
            {
                return;
            }

            if (!CheckDeviceCompatabality(m_UpLoadProperties[id]))
            {
                return;
            }
            // Logged as a warning rather than an error; CheckAgainCallback lets the user confirm
            // it with the input "True".
            if (!OnlineFacade.CheckTelegramConsistency())
            {
                m_UpLoadProperties[id].LogLoadPreviewMessages(
                        m_UpLoadProperties[id].OfflineTarget,
                        "CATEGORY_MESSAGE_DESC_TELEGRAM_CONFIGURATION",
                        "MESSAGE_DESC_TELEGRAM_CONFIGURATION",
                        LoadMessageStatus.APPLICATION_WARNING,
                        null,
                        CheckAgainCallback);

                // Logged only for an inconsistent telegram, and in addition to the warning.
                if (CheckConnectedPLCIsOnline())
                {
                    m_UpLoadProperties[id].LogLoadPreviewMessages(
                            m_UpLoadProperties[id].OfflineTarget,
                            "CATEGORY_MESSAGE_UPLOAD_CHECK_CONNECTED_MASTER_IS_ONLINE",
                            "MESSAGE_DESC_CONNECTED_MASTER_ONLINE",
                            LoadMessageStatus.APPLICATION_ERROR);
                }
            }
        }

        private bool CheckConnectedPLCIsOnline()
        {
            bool connectedPLCOnline = false;

            // Navigates from the head module found for the offline target's parent to its master
            // objects.
            IEvvazaCoreObjectCollection masterIO = EvvazaBasicsFacade.LinkNavigator.GetObjects(
                    EvvazaNavigationUtility.GetHeadModule(OfflineTarget.GetParent()), "LinkNavigator",
                    "GetMasterOfHeadModule");

            // Without any master the PLC counts as offline, and false is returned.
            bool masterIsValid = masterIO != null && masterIO.Count > 0;

            if (masterIsValid)
            {
                var evvazaAccessRestrictionsByOnline = WorkingContext.DlcManager.Load(EvvazaAccessRestrictionsByOnline) as IEvvazaAccessRestrictionsByOnline;

                // Only the first master is asked. If the access-restriction DLC cannot be loaded
                // as that interface, the result defaults to true and the PLC is treated as online.
                connectedPLCOnline = evvazaAccessRestrictionsByOnline?.IsSessionReadOnly(masterIO[0]) ?? true;
            }

            return connectedPLCOnline;
        }

        private bool CheckAgainCallback(ILoadMessage loadMessage)
        {
            // Reset to warning on every call, so changing the input back from "True" removes the
            // confirmation. Only the exact text "True" confirms, and the callback always returns
            // true.
            loadMessage.ReadyForLoad = LoadMessageStatus.APPLICATION_WARNING;
            if (loadMessage.InputValue == "True")
            {
                loadMessage.ReadyForLoad = LoadMessageStatus.CONFIRMED;
            }
            return true;
        }

        void ICheckBeforeUpload.Dispose()
        {
            // Clears every id, then releases the connection of the facade set last;
            // IUpload.Dispose does the same.
            m_UpLoadProperties.Clear();
            OnlineFacade.ReleaseOnlineConnection();
        }

        void ICheckBeforeUpload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory,
                            ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection,
                            IDomainServiceProcessState domainServiceProcessState, ILoadData loadData)
        {
            // Add throws ArgumentException for an id that is already registered; it runs before
            // the null checks.
            m_UpLoadProperties.Add(id, new LoadDataProperties());
            m_UpLoadProperties[id].MessagePathFactory = messagePathFactory ?? throw new ArgumentNullException(nameof(messagePathFactory));
            m_UpLoadProperties[id].LoadMessageHeadline = loadMessageHeadline ?? throw new ArgumentNullException(nameof(loadMessageHeadline));
            m_UpLoadProperties[id].LoadData = loadData ?? throw new ArgumentNullException(nameof(loadData));
            m_UpLoadProperties[id].LoadConnection = loadConnection ?? throw new ArgumentNullException(nameof(loadConnection));
            m_UpLoadProperties[id].Bussinesslogic = this;

            LoadProperties = m_UpLoadProperties[id];
            OnlineTarget = LoadProperties.OnlineTarget;
            OfflineTarget = LoadProperties.OfflineTarget;
            // GetFC2OnlineFacade reads the targets and LoadProperties set just above, so this
            // assignment must come last.
            LoadProperties.OnlineFacade = OnlineFacade = GetFC2OnlineFacade();
        }

        long IUpload.CalculateTotalUploadSize(int id)
        {
            // Matches the maximum progress size of 100 registered in IUpload.Init.
            return 100;
        }

        bool IUpload.CanCalculateTotalUploadSize(int id)
        {
            return true;
        }

        void IUpload.Dispose()
        {
            m_UpLoadProperties.Clear();
            OnlineFacade.ReleaseOnlineConnection();
        }

        void IUpload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline,
                        ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData)
        {
            LoadProperties = m_UpLoadProperties[id];

            LoadProperties.DomainServiceProcessState = domainServiceProcessState;
            // Throws InvalidCastException if the process state does not implement
            // IDomainServiceProcessStateControl.
            IDomainServiceProcessStateControl processStateControl = (IDomainServiceProcessStateControl)domainServiceProcessState;
            processStateControl.AddMaxProgressSize(this, 100L);
            processStateControl.AnimationType = ProgressAnimationType.NoProgress;

            LoadProperties.MessagePathFactory = messagePathFactory;
        }

        bool IUpload.PostUploadAction(int id)
        {
            // Uses this id's own facade, so this id's connection is released whatever id was
            // handled last.
            return m_UpLoadProperties[id].OnlineFacade.ReleaseOnlineConnection();
        }

        bool IUpload.Upload(int id)
        {
            LoadProperties = m_UpLoadProperties[id];
            OnlineTarget = LoadProperties.OnlineTarget;
            OfflineTarget = LoadProperties.OfflineTarget;
            OnlineFacade = LoadProperties.OnlineFacade;
            LoadProperties.NoOfDevices = m_UpLoadProperties.Count;
            // The flag is set before the transfer and cleared right after it, whether or not the
            // upload succeeded.
            UpdateUploadStatus(true);

            bool uploadSuccesfull = OnlineFacade.Upload();
            UpdateUploadStatus(false);

            // On failure Error is set and a feedback message is logged; both paths return the
            // upload result.
            if (!uploadSuccesfull)
            {
                LoadProperties.Error = true;
                LoadProperties.LogFeedbackContext("FEEDBACK_MESSAGE_UPLOAD_NOT_SUCCESSFUL", null);
                return uploadSuccesfull;
            }
            return uploadSuccesfull;
        }

        /// <summary>
        /// Sets the "v_UploadingStarted" attribute on the offline target's configuration object;
        /// nothing happens if no configuration object is returned.
        /// </summary>
        private void UpdateUploadStatus(bool status)
        {
            ((IConfigObject)EvvazaBasicsFacade.GetConfigObject(OfflineTarget))?.AttributeAccess
                        .SetAnyAttribute("v_UploadingStarted", status);
        }

    }
}
