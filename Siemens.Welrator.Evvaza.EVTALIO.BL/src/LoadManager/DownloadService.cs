/*
 * Runs the pre-download checks and the download for load ids, keeping one LoadDataProperties per
 * id in a dictionary. The inherited LoadProperties, OnlineTarget, OfflineTarget and OnlineFacade
 * hold the state of the current id. Each entry point therefore first copies that state from the
 * dictionary before calling base-class helpers that read it. ICheckBeforeDownload.Init must run
 * first for an id, because it creates the entry and the online facade that every other method
 * looks up. CheckBeforeDownload logs the RAM-to-ROM line, and IDownload.Init later reads the
 * user's answer to it back.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager
{
    internal class DownloadService : LoadServiceBase, ICheckBeforeDownload, IDownload
    {
        /// <summary>
        /// Defines the m_DownloadProperties
        /// </summary>
        private readonly Dictionary<int, LoadDataProperties> m_DownloadProperties = new Dictionary<int, LoadDataProperties>();

        void ICheckBeforeDownload.CheckBeforeDownload(int id)
        {
            // Switches the shared base-class state to this id, because the checks below call
            // OnlineFacade and read the targets through the base class.
            LoadProperties = m_DownloadProperties[id];
            OnlineTarget = LoadProperties.OnlineTarget;
            OfflineTarget = LoadProperties.OfflineTarget;
            OnlineFacade = LoadProperties.OnlineFacade;
            m_DownloadProperties[id].ClearChildrenMessageList();

            // The checks run in a fixed order and stop at the first failure, which has already
            // logged its message. The RAM-to-ROM option line is added only when the slot,
            // operating-mode and compatibility checks all pass.
            if (!CheckPhysicalDeviceAvilableInSameSlot(m_DownloadProperties[id]))
            {
                return;
            }

            if (!CheckOperatingMode(m_DownloadProperties[id]))
            {
                return;
            }
            if (!CheckDeviceCompatabality(m_DownloadProperties[id]))
            {
                return;
            }
            AddRamToRomCatagoryline(id);
        }

        bool ICheckBeforeDownload.CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList)
        {
            return false;
        }

        void ICheckBeforeDownload.Dispose()
        {
            // Clears every id at once, not only the current one, then releases the connection of
            // whichever facade was set last.
            m_DownloadProperties.Clear();
            OnlineFacade.ReleaseOnlineConnection();
        }

        bool ICheckBeforeDownload.ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList)
        {
            return false;
        }

        void ICheckBeforeDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline,
                                ILoadConnection loadConnection, ILoadData loadData, ILoadCommonData loadCommonData)
        {
            // Add throws ArgumentException for an id that is already registered. It runs before
            // the null checks, so an id whose arguments fail a check stays registered.
            m_DownloadProperties.Add(id, new LoadDataProperties());
            m_DownloadProperties[id].MessagePathFactory = messagePathFactory ?? throw new ArgumentNullException(nameof(messagePathFactory));
            m_DownloadProperties[id].LoadMessageHeadline = loadMessageHeadline ?? throw new ArgumentNullException(nameof(loadMessageHeadline));
            m_DownloadProperties[id].LoadData = loadData ?? throw new ArgumentNullException(nameof(loadData));
            m_DownloadProperties[id].LoadConnection = loadConnection ?? throw new ArgumentNullException(nameof(loadConnection));
            m_DownloadProperties[id].Bussinesslogic = this;

            LoadProperties = m_DownloadProperties[id];
            OnlineTarget = LoadProperties.OnlineTarget;
            OfflineTarget = LoadProperties.OfflineTarget;
            // GetFC2OnlineFacade reads OnlineTarget, OfflineTarget and LoadProperties, so the
            // assignments above must come first. The facade is stored both on the entry and in the
            // shared property.
            OnlineFacade = LoadProperties.OnlineFacade = GetFC2OnlineFacade();
        }

        long IDownload.CalculateTotalDownloadSize(int id)
        {
            // Matches the maximum progress size of 100 registered in IDownload.Init.
            return 100;
        }

        bool IDownload.CanCalculateTotalDownloadSize(int id)
        {
            return true;
        }

        void IDownload.Dispose()
        {
            OnlineFacade.ReleaseOnlineConnection();
        }

        bool IDownload.Download(int id)
        {
            LoadProperties = m_DownloadProperties[id];
            OnlineTarget = LoadProperties.OnlineTarget;
            OfflineTarget = LoadProperties.OfflineTarget;
            OnlineFacade = LoadProperties.OnlineFacade;
            // Counts all registered ids, not only the ones already downloaded.
            LoadProperties.NoOfDevices = m_DownloadProperties.Count;

            // Refreshes DriveData from the offline target's AcfFC2 provider before the facade
            // transfers data.
            DriveData = GetFC2OfflineDriveData();

            bool downloadSuccesfull = OnlineFacade.Download();

            // On failure the error flag and a feedback message are set and false is returned,
            // which skips the progress update and RAM-to-ROM.
            if (!downloadSuccesfull)
            {
                LoadProperties.Error = true;
                LoadProperties.LogFeedbackContext("FEEDBACK_MESSAGE_DOWNLOAD_NOT_SUCCESSFUL", null);
                return downloadSuccesfull;
            }

            LoadProperties.UpdateProgressText(LoadProperties.CurrentProgressValue, 5L);

            // RAM-to-ROM is forced only when the process is continuing and RamToRom was set from
            // the user's input in UpdateDownloadOptions.
            if (LoadProperties.IsProcessStateContinued && LoadProperties.RamToRom)
            {
                OnlineFacade.ForceRamToRom();
            }
            return true;
        }

        void IDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory,
                            ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection,
                            IDomainServiceProcessState domainServiceProcessState, ILoadData loadData,
                            ILoadCommonData loadCommonData)
        {
            LoadProperties = m_DownloadProperties[id];
            LoadProperties.DomainServiceProcessState = domainServiceProcessState;
            // The cast throws InvalidCastException if the process state object does not also
            // implement IDomainServiceProcessStateControl.
            IDomainServiceProcessStateControl processStateControl = (IDomainServiceProcessStateControl)domainServiceProcessState;
            processStateControl.AddMaxProgressSize(this, 100L);
            processStateControl.AnimationType = ProgressAnimationType.NoProgress;

            LoadProperties.MessagePathFactory = messagePathFactory;
            UpdateDownloadOptions(id, loadMessageHeadline);
        }

        bool IDownload.PostDeviceDownload(int id)
        {
            // Nothing to do hence returns true
            return true;
        }

        bool IDownload.PostTargetDownload(int id)
        {
            // Uses the facade stored on this id's entry rather than the shared property, so it
            // releases this id's connection even when another id was handled last.
            return m_DownloadProperties[id].OnlineFacade.ReleaseOnlineConnection();
        }

        bool IDownload.PreDeviceDownload(int id)
        {
            // Nothing to do hence returns true
            return true;
        }

        bool IDownload.PreTargetDownload(int id)
        {
            return true;
        }

        /// <summary>
        /// The AddRamToRomCatagoryline
        /// </summary>
        /// <param name="id">The <see cref="int"/></param>
        private void AddRamToRomCatagoryline(int id)
        {
            // Logged as CONFIRMED against the online target. UpdateDownloadOptions later looks
            // this message up by the same category and message keys.
            m_DownloadProperties[id].LogLoadPreviewMessages(
                    m_DownloadProperties[id].OnlineTarget,
                    "CATEGORY_MESSAGE_DESC_RAM_TO_ROM",
                    "MESSAGE_DESC_RAM_TO_ROM",
                    LoadMessageStatus.CONFIRMED);
        }

        /// <summary>
        /// The UpdateDownloadOptions
        /// </summary>
        /// <param name="id">The <see cref="int"/></param>
        /// <param name="loadMessageHeadline">The <see cref="ILoadMessageHeadline"/></param>
        private void UpdateDownloadOptions(int id, ILoadMessageHeadline loadMessageHeadline)
        {
            if (loadMessageHeadline == null)
            {
                throw new ArgumentNullException(nameof(loadMessageHeadline));
            }
            var categoryLine = loadMessageHeadline
                .LookForCategoryLine("CATEGORY_MESSAGE_DESC_RAM_TO_ROM");
            var loadMessage = categoryLine
                .LookForMessage(m_DownloadProperties[id].OnlineTarget,
                                    ServiceId.MESSAGE_CONFIG, "MESSAGE_DESC_RAM_TO_ROM");
            if (loadMessage != null)
            {
                // Only the exact text "True" enables RAM-to-ROM; "true", "False" or any other
                // input sets it to false. If the message is not found, RamToRom keeps its previous
                // value.
                m_DownloadProperties[id].RamToRom = loadMessage.InputValue == "True";
            }
        }
    }
}
