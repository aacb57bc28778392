/*
 * Runs the checks and actions for downloading to and uploading from a drive around its online and
 * offline symbol sets. Each transfer id gets an UpDownLoadData entry, built by whichever Init runs
 * first and stored in a shared dictionary; later calls for that id read the entry back, so an Init
 * must precede them. Pre-download and pre-upload checks read drive parameters online, compare them
 * with offline values, and add load messages to the headline. One check sets a flag on the object
 * returned by CustomDownloadEnabler.GetObject(), and the post-download step reads it. Upload
 * copies online values onto the online symbols and then hands them to a command that accepts the
 * upload data.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Goto;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA
{
    internal class LoadService : IDlc, IDownload, IUpload, ICheckBeforeDownload, ICheckBeforeUpload, IMainUpload, IPostDownload
    {
        /// <summary>
        /// Service id passed with every load message and log entry so that message text keys such
        /// as "Text_StopDrive" are looked up under this service.
        /// </summary>
        private const string ServiceID = "CyvetraV90.Messages";
        /// <summary>
        /// Set only by Attach, and by Clone through Attach; the facade, the drive command and the
        /// command processor are all loaded through its DlcManager.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        private IEvvazaBasicsFacade m_EvvazaBasicsFacade;
        /// <summary>
        /// Assigned only in ICheckBeforeDownload.Init and read only in IDownload.Download, so the
        /// motor-not-supported log there needs that Init to have run on this instance first.
        /// </summary>
        private IMessagePathFactory m_MessagePathFactory;
        /// <summary>
        /// Backing field for LoadDataDict. Most check and upload methods index this field directly,
        /// so it is non-null only after some Init has gone through the LoadDataDict property.
        /// </summary>
        private IDictionary<int, UpDownLoadData> m_LoadDataDict;
        /// <summary>
        /// Loads the facade through the DlcManager by class name on first use and caches it; the as
        /// cast leaves it null if the loaded object lacks the interface, and then the next access
        /// tries the load again.
        /// </summary>
        public IEvvazaBasicsFacade EvvazaBasicsFacade
        {
            get
            {
                if (m_EvvazaBasicsFacade == null)
                {
                    m_EvvazaBasicsFacade = m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade") as IEvvazaBasicsFacade;
                }

                return m_EvvazaBasicsFacade;
            }
        }

        /// <summary>
        /// Creates the dictionary lazily, so the Init methods can store the first entry without any
        /// setup in the constructor or Attach.
        /// </summary>
        private IDictionary<int, UpDownLoadData> LoadDataDict
        {
            get
            {
                if (m_LoadDataDict == null)
                {
                    m_LoadDataDict = new Dictionary<int, UpDownLoadData>();
                }

                return m_LoadDataDict;
            }
        }
        /// <summary>
        /// Filled by checkMlfbAndFW only when the drive reports a firmware string, and read by the
        /// telegram checks that run after it in CheckBeforeUpload; before that first read it is
        /// null, which matches none of the compared version strings.
        /// </summary>
        private string OnlineFwVersion { get; set; }

        /// <summary>
        /// Returns a new, separate instance attached to the given context; no dictionary entries or
        /// cached facade carry over from this one.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            var dlc = new LoadService();
            ((IDlc)dlc).Attach(workingContext);
            return dlc;
        }

        /// <summary>
        /// Only stores the context and always reports success; nothing else is initialised until an
        /// Init call arrives for a transfer id.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        void IDlc.Detach()
        {
        }

        void IDlc.PreDetach()
        {
        }

        /// <summary>
        /// Always allows unloading; no transfer state is checked.
        /// </summary>
        PreDetachResults IDlc.CanUnload => PreDetachResults.CanUnload;

        void IDlc.PostAttach()
        {
        }

        IWorkingContext IDlc.WorkingContext => m_WorkingContext;

        string IDlc.ClassName => GetType().FullName;

        #region IPostDownload
        void IPostDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData)
        {
        }

        /// <summary>
        /// Runs the optional control-mode action first and then always returns true, so a declined
        /// prompt never stops the post-download step.
        /// </summary>
        bool IPostDownload.Check(int id)
        {
            PostDwlOpBasedOnControlModeChange(id);
            return true;
        }

        /// <summary>
        /// When the offline symbol set's state observer has the Offline flag set, all four
        /// connection modes are released on the online drive object. If the online symbols are not
        /// an AcfCyvetraV90, nothing is released. Either way the method reports success.
        /// </summary>
        bool IPostDownload.DoAction(int id)
        {
            if ((LoadDataDict[id].OfflineSymbols.StateObserver.DriveState & DriveState.Offline)
                   == DriveState.Offline)
            {
                if (LoadDataDict[id].OnlineSymbols is AcfCyvetraV90 acfOnlineCyvetra)
                {
                    acfOnlineCyvetra.OnlineAccess.releaseConnection(OnlineConnectionModes.DE);
                    acfOnlineCyvetra.OnlineAccess.releaseConnection(OnlineConnectionModes.DEViaEVVAZA);
                    acfOnlineCyvetra.OnlineAccess.releaseConnection(OnlineConnectionModes.PG);
                    acfOnlineCyvetra.OnlineAccess.releaseConnection(OnlineConnectionModes.PGViaEVVAZA);
                }
            }
            return true;
        }

        void IPostDownload.Dispose()
        {
        }

        /// <summary>
        /// Acts only when CheckBeforeDownload found a difference for parameter 29003 and set
        /// ControlModeChanged. The user is asked with a Yes/No box, Yes being the default button.
        /// On Yes, the drive command of this id is handed to the enabler and executed, and the flag
        /// is cleared so a later post-download does not prompt again; any other answer returns and
        /// leaves the flag set.
        /// </summary>
        private void PostDwlOpBasedOnControlModeChange(int id)
        {
            var dinEnabler = CustomDownloadEnabler.GetObject();
            if (!dinEnabler.ControlModeChanged)
                return;

            string captionId = new MultiLanguageString("Text_CoreText_PostDownload", typeof(V90Resources)).ToString();
            string messageText = new MultiLanguageString("Text_MessageText_PostDownload", typeof(V90Resources)).ToString();
            string messageCaption = new MultiLanguageString("Text_CaptionId_PostDownload", typeof(V90Resources)).ToString();

            if (MessageBox.Show(
                captionId, messageText, messageCaption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information,
                System.Windows.Forms.MessageBoxDefaultButton.Button1).MessageBoxDialogResult
                != MessageBoxDialogResult.Yes)
            {
                return;
            }
            var driveCommand = GetDriveCommand(id);
            dinEnabler.CommandProcessor(m_WorkingContext, driveCommand);
            dinEnabler.Execute();
            dinEnabler.ControlModeChanged = false;
        }

        /// <summary>
        /// Loads the facade again instead of using the cached property. The single AcfCyvetraV90
        /// of the offline object serves as the drive command.
        /// </summary>
        private IDriveCommand GetDriveCommand(int id)
        {
            var configObj =
            m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade") as IEvvazaBasicsFacade;
            return
               ((configObj.GetConfigObject(LoadDataDict[id].OfflineConfigBase.CoreObject) as IConfigObject)
                       .AcfManager.GetSingleAcfByInterface(typeof(AcfCyvetraV90)) as ISymbols)
                       as IDriveCommand;

        }
        #endregion IPostDownload

        #region IDownload
        /// <summary>
        /// Returns the progress size stored when the entry was built, which ConstructUpDownLoadData
        /// always sets to 100.
        /// </summary>
        long IDownload.CalculateTotalDownloadSize(int id)
        {
            return LoadDataDict[id].CurrentUpDownloadProgress;
        }

        bool IDownload.CanCalculateTotalDownloadSize(int id)
        {
            return true;
        }

        void IDownload.Dispose()
        {
        }

        /// <summary>
        /// The Download object receives the online symbols as reader, as writer and as symbol set,
        /// together with the offline symbols and this service. The transfer runs inside that object
        /// and its outcome is read back from Success and onlineAccessResult.
        /// </summary>
        bool IDownload.Download(int id)
        {
            string currentServiceId = LoadService.ServiceID;
            var download = new Download(
                id,
                LoadDataDict[id].OnlineSymbols as ISymbolReader,
                LoadDataDict[id].OnlineSymbols as ISymbolWriter,
                m_WorkingContext, LoadDataDict[id].OnlineSymbols,
                LoadDataDict[id].OfflineSymbols, this);

            //Show motor not supported message
            if (download.onlineAccessResult.ResultCode == OnlineErrorState.AxisModuleWrong)
            {
                // The log entry is given a navigator that opens the parameterization editor on the
                // offline core object, so the message links back to the offline drive. The message
                // is logged, and the method still returns download.Success.
                var objectCollection = new NameObjectCollection();

                var locNav = StandardLocationNavigator.Create(new StandardLocationNavigatorData
                {
                    CommandId = "BasicsBrowsing.PnvStarterObjectParameterizationEditor",
                    CommandObjects = new ArrayList { LoadDataDict[id].OfflineConfigBase.CoreObject },
                    CommandArguments = objectCollection,
                });

                var msgCellPara = new MessageCellParameters(locNav, null);
                m_MessagePathFactory.FeedbackContext.Log(
                    currentServiceId,
                    "Text_MotorNotSupported",
                    m_MessagePathFactory.DisplayStrategy,
                    msgCellPara,
                    null,
                    null);
            }
            //End of show motor not supported message

            return download.Success;
        }

        /// <summary>
        /// A missing connection is rejected before any entry is built. This Init passes the process
        /// state on, so the entry gets progress tracking, and any earlier entry for the same id is
        /// replaced.
        /// </summary>
        void IDownload.Init(
            int id, ICommand command,
            IMessagePathFactory messagePathFactory,
            ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection,
            IDomainServiceProcessState domainServiceProcessState,
            ILoadData loadData,
            ILoadCommonData loadCommonData)
        {
            if (loadConnection == null)
            {
                throw new ArgumentNullException(nameof(loadConnection));
            }
            var constructDownLoadDataResult = ConstructUpDownLoadData(
                id, loadMessageHeadline,
                loadConnection, loadData.LoadType, domainServiceProcessState);

            LoadDataDict[id] = constructDownLoadDataResult;
        }

        bool IDownload.PostDeviceDownload(int id)
        {
            return true;
        }

        bool IDownload.PostTargetDownload(int id)
        {
            return true;
        }

        bool IDownload.PreDeviceDownload(int id)
        {
            return true;
        }

        bool IDownload.PreTargetDownload(int id)
        {
            return true;
        }
        #endregion IDownload

        #region ICheckBeforeDownload
        /// <summary>
        /// Checks the operating mode first, because checkOperatingMode tolerates missing online
        /// symbols. The motor, parameter and control-mode checks need online symbols, so the method
        /// returns early when they are absent.
        /// </summary>
        void ICheckBeforeDownload.CheckBeforeDownload(int id)
        {
            var OnlineSymbolReader = m_LoadDataDict[id].OnlineSymbols as ISymbolReader;

            checkOperatingMode(id, OnlineSymbolReader, false);

            if (m_LoadDataDict[id].OnlineSymbols == null)
                return;

            CheckMotorId(id, OnlineSymbolReader);
            checkBuggyParameters(id, OnlineSymbolReader);

            // A difference in parameter 29003 between online and offline sets ControlModeChanged,
            // which IPostDownload.Check later reads. When the online read fails the comparison
            // reports equal, so the flag is cleared.
            System.ValueTuple<ushort, ushort, bool> booleanResult =
                     CompareOnlineOfflineSymbolValue((ushort)29003U, id, OnlineSymbolReader);
            CustomDownloadEnabler dinEnabler = CustomDownloadEnabler.GetObject();
            dinEnabler.ControlModeChanged = !booleanResult.Item3;
        }

        bool ICheckBeforeDownload.CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList)
        {
            return false;
        }

        void ICheckBeforeDownload.Dispose()
        {
        }

        bool ICheckBeforeDownload.ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList)
        {
            return false;
        }

        /// <summary>
        /// This Init passes no process state, so an entry built here has no progress tracking and
        /// Step cannot be used for it. It is also the only place that stores the message path
        /// factory.
        /// </summary>
        void ICheckBeforeDownload.Init(
            int id, ICommand command,
            IMessagePathFactory messagePathFactory,
            ILoadMessageHeadline downloadMessageHeadline,
            ILoadConnection downloadConnection,
            ILoadData loadData, ILoadCommonData loadCommonData)
        {
            if (downloadConnection == null)
            {
                throw new ArgumentNullException(nameof(downloadConnection));
            }
            var constructUpDownLoadDataResult =
                ConstructUpDownLoadData(id, downloadMessageHeadline,
                                        downloadConnection, loadData.LoadType);

            LoadDataDict[id] = constructUpDownLoadDataResult;

            m_MessagePathFactory = messagePathFactory;
        }

        /// <summary>
        /// Reads the main switch parameter (899) once. If nothing can be read, no message is added.
        /// When bit 9 of the read value is clear, a stop-axis-control message is added under its
        /// own category, which is created on first use. For downloads only, bit 2 of the symbol's
        /// CurrentValue adds a run-state message under a stop-drive category.
        /// </summary>
        private void checkOperatingMode(int id, ISymbolReader OnlineSymbolReader, Boolean upload)
        {
            if (m_LoadDataDict[id].OnlineSymbols != null)
            {
                var mainSwitch = m_LoadDataDict[id].OnlineSymbols.getSymbol(2, 899 /* main switch */);

                object result = OnlineSymbolReader.readSync(mainSwitch);

                if (result == null)
                    return;

                if (!SymbolDescription.getBit(result, 9))
                {
                    var loadMessageCategory =
                        m_LoadDataDict[id].LoadMessageHeadline["Text_AxisControlActive"];
                    if (loadMessageCategory == null)
                    {
                        loadMessageCategory = m_LoadDataDict[id].LoadMessageHeadline.AddCategoryLine(
                                "Text_AxisControlActive", ServiceID, "Text_AxisControlActive");
                    }

                    loadMessageCategory.AddMessage(
                        m_LoadDataDict[id].LoadConnection.OfflineTarget,
                        ServiceID,
                        "Text_StopAxisControl", null);
                }

                if (!upload)
                {
                    if (SymbolDescription.getBit(mainSwitch.CurrentValue, 2))
                    {
                        var loadMessageCategory =
                            m_LoadDataDict[id].LoadMessageHeadline["Text_StopDrive"];
                        if (loadMessageCategory == null)
                        {
                            loadMessageCategory = m_LoadDataDict[id].LoadMessageHeadline.AddCategoryLine(
                                    "Text_StopDrive", ServiceID, "Text_StopDrive");
                        }

                        loadMessageCategory.AddMessage(m_LoadDataDict[id].LoadConnection.OfflineTarget,
                            ServiceID,
                            "Text_BZInRunError", null);
                    }
                }
            }
        }

        /// <summary>
        /// Reads parameter 29000 online and returns silently when the read gives nothing. The
        /// offline value always comes from the offline symbol's CurrentValue. The online value
        /// stays 0 unless the online symbol has a CurrentValue, and a 0 counts as no motor online.
        /// </summary>
        private void CheckMotorId(int id, ISymbolReader OnlineSymbolReader)
        {
            Symbol onlMotorIdSymbol = m_LoadDataDict[id].OnlineSymbols.getSymbol(2, 29000);
            Symbol ofrMotorIdSymbol = m_LoadDataDict[id].OfflineSymbols.getSymbol(2, 29000);
            object obj = OnlineSymbolReader.readSync(onlMotorIdSymbol);

            if (obj == null)
            {
                return;
            }
            var offlineMotorIDValue = (ushort)Symbol.ConvertTo(DriveSpecificType.WORD, ofrMotorIdSymbol.CurrentValue);
            ushort onlineMotorIDValue = 0;

            if (onlMotorIdSymbol.CurrentValue != null)
            {
                onlineMotorIDValue = (ushort)Symbol.ConvertTo(DriveSpecificType.WORD, obj);
            }

            var accessCode = new AttributeAccessCode();

            //get the powerModuleType and pass it as index.
            uint powerModuleType =
                ((IConfigObject)m_LoadDataDict[id].OfflineConfigBase).AttributeAccess.GetAnyAttribute(
                    "CyvetraV90_P_PowerModuleType", accessCode, 5872u);
            var offlineMotor =
                m_LoadDataDict[id].OfflineSymbols.getSymbolDescriptions().PowerModules[powerModuleType][offlineMotorIDValue];

            var onlineMotor =
                m_LoadDataDict[id].OnlineSymbols.getSymbolDescriptions().PowerModules[powerModuleType][onlineMotorIDValue];

            // The no-online-motor case is checked before the no-offline-motor case, so when both
            // values are 0 only the online message is added. Its parameter is the offline MLFB, or
            // an empty string when the offline id has no table entry.
            if (onlineMotor == null || onlineMotorIDValue == 0)
            {
                string offlineMotorStr = offlineMotor != null ? offlineMotor.MLFB.TrimEnd('\0') : "";
                DownloadMotorIDMessage(id, "Text_MotorId_NoMotorOnline", new string[] { offlineMotorStr });
                return;
            }

            if (offlineMotorIDValue == 0)
            {
                DownloadMotorIDMessage(id, "Text_MotorId_NoMotorOffline", new string[] { onlineMotor.MLFB.TrimEnd('\0') });
                return;
            }

            LoadMotorIDMessage(id, offlineMotorIDValue, onlineMotorIDValue, onlineMotor, offlineMotor);
        }

        /// <summary>
        /// Indexes the "OfflineOnlineDifferents" category without creating it, unlike the other
        /// message helpers, which add the category when the lookup gives null.
        /// </summary>
        private void DownloadMotorIDMessage(int id, string messageID, string[] parameters)
        {
            var loadMessageCategory =
                m_LoadDataDict[id].LoadMessageHeadline["OfflineOnlineDifferents"];
            loadMessageCategory.AddMessage(
                m_LoadDataDict[id].LoadConnection.OfflineTarget,
                ServiceID,
                messageID,
                parameters);
        }

        /// <summary>
        /// Equal ids return here, so only differing ids are classified, split at 10000. For
        /// example, offline 12345 and online 500 match the second rule and give
        /// Text_MotorId_OnIncOffAbs. The two parameters are each motor's MLFB, trailing NUL
        /// characters trimmed, followed by its brake value, online first.
        /// </summary>
        private void LoadMotorIDMessage(int id, ushort offlineMotorIDValue, ushort onlineMotorIDValue, MotorType onlineMotor, MotorType offlineMotor)
        {
            if (offlineMotorIDValue == onlineMotorIDValue)
                return;

            string[] parameters = new string[]
            {
            onlineMotor.MLFB.TrimEnd('\0') + " " + onlineMotor.Brake,
            offlineMotor.MLFB.TrimEnd('\0') + " " + offlineMotor.Brake
            };

            if (offlineMotorIDValue < 10000
                && onlineMotorIDValue < 10000)
            {
                DownloadMotorIDMessage(id, "Text_MotorId_DifferentWarning", parameters);
                return;
            }

            if (offlineMotorIDValue > 10000
                && onlineMotorIDValue < 10000)
            {
                DownloadMotorIDMessage(id, "Text_MotorId_OnIncOffAbs", parameters);
                return;
            }

            if (offlineMotorIDValue < 10000
                && onlineMotorIDValue > 10000)
            {
                DownloadMotorIDMessage(id, "Text_MotorId_OffIncOnAbs", parameters);
                return;
            }

            if (offlineMotorIDValue > 10000
                && onlineMotorIDValue > 10000
                && onlineMotorIDValue != offlineMotorIDValue)
            {
                DownloadMotorIDMessage(id, "Text_MotorId_OffAbsOnAbsDiff", parameters);
                return;
            }

            if (onlineMotorIDValue == offlineMotorIDValue)
            {
                parameters = new string[] { offlineMotor.MLFB.TrimEnd() };
                DownloadMotorIDMessage(id, "Text_MotorId_EqualInfo", parameters);
            }
        }

        /// <summary>
        /// Reads parameter 8820 of DO 1 online and leaves both strings empty if the read fails or
        /// the conversion throws a NullReferenceException. Both strings are then compared with the
        /// offline OrderNumber and FwVersion attributes, and each comparison adds a message only
        /// when its attribute could be read.
        /// </summary>
        private void checkMlfbAndFW(int id, ISymbolReader OnlineSymbolReader)
        {
            Symbol CyvetraDVSymbol = m_LoadDataDict[id].OnlineSymbols.getSymbol(1, 8820);

            object result = OnlineSymbolReader.readSync(CyvetraDVSymbol);

            if (result == null)
                return;
            string onlineOrderNumber = "";
            string onlineFirmWareVersion = "";
            try
            {
                /* online */
                var arrDriveId = (object[])Symbol.ConvertTo(CyvetraDVSymbol.DataType,
                                                            result);
                if (arrDriveId.Length > 32)
                {
                    // Takes the 19 bytes at indices 12 to 30 as characters. A space is inserted
                    // after the fourth character when there is none, so "ABCDEFG" becomes "ABCD
                    // EFG" and the result is one character longer.
                    var strArray = new char[19];
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        strArray[i] = (char)((byte)arrDriveId[12 + i] & 255);
                    }
                    string s00 = new string(strArray);
                    if (s00[4] != ' ')
                    {
                        s00 = s00.Substring(0, 4) + ' ' + s00.Substring(4);
                    }
                    onlineOrderNumber = s00;
                }
                if (arrDriveId.Length > 53)
                {
                    // Bytes 50 to 53 are packed big-endian into one int. The top byte becomes a
                    // character and the next two become decimal numbers joined by a dot; byte 53
                    // is not used. For example, bytes 0x56, 1, 2 give "V1.2".
                    int firmwareValues =
                             (System.Convert.ToByte(arrDriveId[50]) << 24) +
                             (System.Convert.ToByte(arrDriveId[51]) << 16) +
                             (System.Convert.ToByte(arrDriveId[52]) << 8) +
                             System.Convert.ToByte(arrDriveId[53]);

                    uint hE;
                    StringBuilder sb = new StringBuilder();

                    hE = ((uint)firmwareValues / 0x01000000);
                    sb.Append((char)hE);
                    hE = ((uint)(firmwareValues & 0x00FF0000) / 0x00010000);
                    sb.Append(hE.ToString("d"));
                    sb.Append('.');
                    hE = ((uint)(firmwareValues & 0x0000FF00) / 0x00000100);
                    sb.Append(hE.ToString("d"));
                    onlineFirmWareVersion = sb.ToString(0, sb.Length);
                }
            }
            catch (NullReferenceException)
            {
            }

            var accessCode = new AttributeAccessCode();
            var offlineOrderNumber =
                ((IConfigObject)m_LoadDataDict[id].OfflineConfigBase).AttributeAccess.GetAnyAttribute(
                    "OrderNumber", accessCode, string.Empty);

            if (accessCode.Code == AttributeAccessCode.AccessCode.PropertyGetOk)
            {
                MlfbPair pair = new MlfbPair(
                    onlineOrderNumber,
                    offlineOrderNumber);

                var cmpMlfb = pair.Compare();

                if (cmpMlfb != MlfbPair.CompareResult.Compatible)
                {
                    var loadMessageCategory =
                        m_LoadDataDict[id].LoadMessageHeadline["OfflineOnlineDifferents"];
                    string[] parameters = new string[] { onlineOrderNumber, offlineOrderNumber };
                    loadMessageCategory.AddMessage(
                        m_LoadDataDict[id].LoadConnection.OfflineTarget,
                        ServiceID,
                        "Text_OnlineOfflineIncompatible",
                        parameters);
                }
            }

            // The same access code object is reused for the firmware attribute, so it is reset
            // first; otherwise the order-number result would decide the check below.
            accessCode.Reset();
            var offlineFwVersion =
                ((IConfigObject)m_LoadDataDict[id].OfflineConfigBase).AttributeAccess.GetAnyAttribute(
                    "FwVersion", accessCode, string.Empty);

            if (accessCode.Code == AttributeAccessCode.AccessCode.PropertyGetOk)
            {
                // An empty online version is not stored, so OnlineFwVersion keeps its earlier
                // value, yet the empty string is still compared with the offline version.
                if (!onlineFirmWareVersion.IsNullOrEmpty())
                {
                    OnlineFwVersion = onlineFirmWareVersion;
                }
                var fwCompare =
                    AcfCyvetraV90.CheckFwVersion(onlineFirmWareVersion, offlineFwVersion);

                if (fwCompare != AcfCyvetraV90.FwCompare.Equal)
                {
                    var loadMessageCategory = m_LoadDataDict[id].LoadMessageHeadline["OfflineOnlineDifferents"];
                    string[] parameters = new string[] { onlineFirmWareVersion, offlineFwVersion };
                    loadMessageCategory.AddMessage(
                        m_LoadDataDict[id].LoadConnection.OfflineTarget,
                        ServiceID,
                        "Text_OnlineOfflineIncompatible",
                        parameters);
                }
            }
        }
        #endregion ICheckBeforeDownload

        #region ICheckBeforeUpload

        /// <summary>
        /// Builds the entry with progress tracking, as the download Init does, but leaves the
        /// message path factory untouched.
        /// </summary>
        void ICheckBeforeUpload.Init(
            int id, ICommand command,
            IMessagePathFactory messagePathFactory,
            ILoadMessageHeadline uploadMessageHeadline,
            ILoadConnection uploadConnection,
            IDomainServiceProcessState domainServiceProcessState,
            ILoadData loadData)
        {
            if (uploadConnection == null)
            {
                throw new ArgumentNullException(nameof(uploadConnection));
            }
            var constructUpDownLoadDataResult =
                ConstructUpDownLoadData(
                    id,
                    uploadMessageHeadline,
                    uploadConnection,
                    loadData.LoadType,
                    domainServiceProcessState);

            LoadDataDict[id] = constructUpDownLoadDataResult;
        }

        /// <summary>
        /// Call order matters here: checkMlfbAndFW stores OnlineFwVersion before checkTelegrammId
        /// reads it.
        /// </summary>
        void ICheckBeforeUpload.CheckBeforeUpload(int id)
        {
            var OnlineSymbolReader = m_LoadDataDict[id].OnlineSymbols as ISymbolReader;
            checkOperatingMode(id, OnlineSymbolReader, true);

            if (m_LoadDataDict[id].OnlineSymbols == null)
                return;

            checkMlfbAndFW(id, OnlineSymbolReader);
            checkBuggyParameters(id, OnlineSymbolReader);
            checkTelegrammId(id, OnlineSymbolReader);
        }

        /// <summary>
        /// Reads the online values of 922 and 29003. When 29003 is 1 online, a V1.0 firmware or an
        /// online 922 value of 7, 9 or 110 adds its own message and stops the check. For example,
        /// 29003 = 1, 922 = 9 and firmware "V1.3" add the EPOS telegram message with parameter "9".
        /// Otherwise a mismatch in either parameter, or in 8864 for firmware other than V1.0 to
        /// V1.2, adds the telegram mismatch message once.
        /// </summary>
        private void checkTelegrammId(int id, ISymbolReader onlineSymbolReader)
        {
            System.ValueTuple<ushort, ushort, bool> BooleanResult =
                CompareOnlineOfflineSymbolValue((ushort)922, id, onlineSymbolReader);
            System.ValueTuple<ushort, ushort, bool> ControlModeBooleanResult =
                CompareOnlineOfflineSymbolValue((ushort)29003U, id, onlineSymbolReader);

            if (ControlModeBooleanResult.Item1 == 1)
            {
                if (UnSupportedControlModeForSelectedFw(id))
                    return;

                if (CheckIfSupportedEposTelegram(id, BooleanResult.Item1))
                    return;
            }

            if (!BooleanResult.Item3 || !ControlModeBooleanResult.Item3)
            {
                OnlineOfflineTelegramMismatch(id);
                return;
            }

            if (OnlineFwVersion != "V1.0"
                && OnlineFwVersion != "V1.1"
                && OnlineFwVersion != "V1.2")
            {
                System.ValueTuple<ushort, ushort, bool> booleanOffsetResult =
                    CompareOnlineOfflineSymbolValue((ushort)8864, id, onlineSymbolReader);

                if (!booleanOffsetResult.Item3)
                {
                    OnlineOfflineTelegramMismatch(id);
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// Finds the category by id, creating it on first use, so repeated checks on one headline
        /// share a single category line. With a callback, the message starts as a Warning that
        /// CheckAgainCallback can promote; without one, it is marked Confirm.
        /// </summary>
        private void UpdateLoadMessageForTelegramCheck(
            int id, string categoryId,
            string messageId,
            string[] parameters, Boolean isCallBackNeeded)
        {
            var loadMessageCategory =
                m_LoadDataDict[id].LoadMessageHeadline.LookForCategoryLine(categoryId);

            if (loadMessageCategory == null)
            {
                loadMessageCategory = m_LoadDataDict[id].LoadMessageHeadline.AddCategoryLine(categoryId, ServiceID, categoryId);
            }

            if (isCallBackNeeded)
            {
                loadMessageCategory.AddMessage(
                    m_LoadDataDict[id].LoadConnection.OfflineTarget,
                    ServiceID,
                    messageId,
                    parameters,
                    CheckAgainCallback).ReadyForLoad = LoadMessageStatus.Warning;
            }
            else
            {
                loadMessageCategory.AddMessage(
                    m_LoadDataDict[id].LoadConnection.OfflineTarget,
                    ServiceID,
                    messageId,
                    parameters).ReadyForLoad = LoadMessageStatus.Confirm;
            }
        }

        /// <summary>
        /// Only the exact string "V1.0" counts; the message goes under the control-mode category,
        /// and true stops the telegram check.
        /// </summary>
        private Boolean UnSupportedControlModeForSelectedFw(int id)
        {
            if (OnlineFwVersion != "V1.0")
                return false;

            UpdateLoadMessageForTelegramCheck(
                id, "Text_ControlMode_NotSupported_CategoryId",
                "Text_UnsupportedFwVersionForEposConfig", null, false);

            return true;
        }

        /// <summary>
        /// Adds nothing when the offline config object has no master system, so a mismatch then
        /// passes silently.
        /// </summary>
        private void OnlineOfflineTelegramMismatch(int id)
        {
            if (!Utilities.HasMasterSystem(m_LoadDataDict[id].OfflineConfigBase))
                return;

            UpdateLoadMessageForTelegramCheck(
                id, "Text_TelegramConfiguration_Mismatch_CategoryId",
                "Text_TelegramConfiguration_Mismatch_MessageId", null, true);
        }

        /// <summary>
        /// True means a message was added for one of the listed values and the caller must stop
        /// checking; any other telegram value returns false and the mismatch checks go on.
        /// </summary>
        private Boolean CheckIfSupportedEposTelegram(int id, ushort onlineTelegramValue)
        {
            switch (onlineTelegramValue)
            {
                case 7:
                case 9:
                case 110:
                    {
                        UpdateLoadMessageForTelegramCheck(
                            id, "Text_TelegramConfiguration_Mismatch_CategoryId",
                            "Text_UnsupportedEposTelegramConfig",
                            new[] { onlineTelegramValue.ToString() }, false);
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Builds a temporary online symbol for the parameter from the DOSERVO descriptions and
        /// reads it, while the offline value comes from the offline symbol at DO 2. Both are
        /// converted to WORD and returned as (online, offline, equal). A failed online read returns
        /// (0, 0, true), so unreadable parameters never count as a mismatch.
        /// </summary>
        private System.ValueTuple<ushort, ushort, bool>
            CompareOnlineOfflineSymbolValue(ushort paramNumber, int id, ISymbolReader onlineSymbolReader)
        {
            Symbol symbol = new Symbol(
            null, true,
            m_LoadDataDict[id].OnlineSymbols.getSymbolDescriptions()[DOType.DOSERVO][paramNumber], 2, 0, 1);

            object result = onlineSymbolReader.readSync(symbol);

            if (result == null)
                return new((ushort)0, (ushort)0, true);

            ushort onlineParameterValue = (ushort)Symbol.ConvertTo(DriveSpecificType.WORD, result);

            Symbol offlineSymbol = m_LoadDataDict[id].OfflineSymbols.getSymbol(2, paramNumber);

            ushort offlineParameterValue = (ushort)Symbol.ConvertTo(DriveSpecificType.WORD, offlineSymbol.CurrentValue);

            return new(onlineParameterValue, offlineParameterValue, onlineParameterValue == offlineParameterValue);
        }

        /// <summary>
        /// Resets the message to Warning on each re-check and raises it to LoadIfOK only when the
        /// user's input equals Boolean.TrueString ("True"). Returning true asks for the check to
        /// run again.
        /// </summary>
        private bool CheckAgainCallback(ILoadMessage loadMessage)
        {
            loadMessage.ReadyForLoad = LoadMessageStatus.Warning;
            if (loadMessage.InputValue == Boolean.TrueString)
                loadMessage.ReadyForLoad = LoadMessageStatus.LoadIfOK;

            return true; //Check again to update loadMessage. 
        }

        /// <summary>
        /// Reads parameter 29108 of the control unit DO online; a failed read adds nothing. Any
        /// non-zero WORD value adds one invalid-configuration message, created under its own
        /// category on first use, with a single empty parameter.
        /// </summary>
        private void checkBuggyParameters(int id, ISymbolReader symbolReader)
        {
            Symbol driveCompatibilitySymbol = new Symbol(null, true,
                m_LoadDataDict[id].OnlineSymbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][29108u],
                /*DOId*/ 1, 0, 1);

            object result = symbolReader.readSync(driveCompatibilitySymbol);

            if (result == null)
                return;

            var compatiblityValueArr = (ushort)Symbol.ConvertTo(DriveSpecificType.WORD, result);
            if (compatiblityValueArr != 0)
            {
                var loadMessageCategory =
                    m_LoadDataDict[id].LoadMessageHeadline["Text_InvalidConfiguration"];
                if (loadMessageCategory == null)
                {
                    loadMessageCategory = m_LoadDataDict[id].LoadMessageHeadline.AddCategoryLine(
                            "Text_InvalidConfiguration", ServiceID, "Text_InvalidConfiguration");
                }

                string[] parameters = null;

                parameters = new string[] { "" };
                loadMessageCategory.AddMessage(m_LoadDataDict[id].LoadConnection.OfflineTarget, ServiceID,
                    "Text_InvalidConfigurationDetails", parameters);
            }
        }

        void ICheckBeforeUpload.Dispose()
        {
        }
        #endregion ICheckBeforeUpload

        #region IUpload
        /// <summary>
        /// The upload size is a fixed 100, the same as the progress maximum each entry registers.
        /// </summary>
        long IUpload.CalculateTotalUploadSize(int id)
        {
            return 100;
        }

        bool IUpload.CanCalculateTotalUploadSize(int id)
        {
            return true;
        }

        void IUpload.Dispose()
        {
        }

        /// <summary>
        /// Same construction as ICheckBeforeUpload.Init; whichever runs later replaces the entry
        /// for the id, including any uploaded symbols already stored there.
        /// </summary>
        void IUpload.Init(int id, ICommand command,
                        IMessagePathFactory messagePathFactory,
                        ILoadMessageHeadline loadMessageHeadline,
                        ILoadConnection loadConnection,
                        IDomainServiceProcessState domainServiceProcessState,
                        ILoadData loadData)
        {
            if (loadConnection == null)
            {
                throw new ArgumentNullException(nameof(loadConnection));
            }
            var constructUpDownLoadDataResult =
                ConstructUpDownLoadData(
                    id,
                    loadMessageHeadline,
                    loadConnection,
                    loadData.LoadType,
                    domainServiceProcessState);

            LoadDataDict[id] = constructUpDownLoadDataResult;
        }

        /// <summary>
        /// Every entry starts with progress size 100. Config objects and symbols are filled only
        /// for the "CyvetraV90.IM.CU" subtype, and both symbol sets only when an offline target
        /// exists. Otherwise those fields stay null.
        /// </summary>
        private UpDownLoadData ConstructUpDownLoadData(
            int id, ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection, string loadType,
            IDomainServiceProcessState domainServiceProcessState = null)
        {
            // The progress value of 100 matches the maximum registered with the process state
            // below, so progress for one id can run to 100.
            var upDownLoadData = new UpDownLoadData
            {
                CurrentUpDownloadProgress = 100L,
                DownUploadId = id,
                LoadMessageHeadline = loadMessageHeadline,
                LoadConnection = loadConnection
            };

            if (domainServiceProcessState != null)
            {
                // The as cast leaves DomainServiceProcessState null when the given state lacks the
                // control interface, and the AddMaxProgressSize call on the next line needs it to
                // succeed.
                upDownLoadData.DomainServiceProcessState =
                  domainServiceProcessState as IDomainServiceProcessStateControl;
                upDownLoadData.DomainServiceProcessState.AddMaxProgressSize(this, 100L);
            }
            // The subtype is read from the offline target if there is one, otherwise from the
            // online target, so an upload into an empty project still gets a subtype.
            var coreObjectService =
                TiaServiceFactory.Instance.GetService<ICoreObjectService>(loadConnection.OfflineTarget ?? loadConnection.OnlineTarget);

            var attributeSet = coreObjectService!.GetAttributeSet<ICoreAttributesService>();
            var subtype = attributeSet.Subtype;
            if (subtype == "CyvetraV90.IM.CU")
            {
                upDownLoadData.OnlineConfigBase = EvvazaBasicsFacade.GetConfigObject(loadConnection.OnlineTarget);
                if (loadConnection.OfflineTarget != null)
                {
                    upDownLoadData.OfflineConfigBase = EvvazaBasicsFacade.GetConfigObject(loadConnection.OfflineTarget);

                    upDownLoadData.OnlineSymbols =
                        ((IConfigObject)upDownLoadData.OnlineConfigBase).AcfManager.GetAcfByName(typeof(AcfCyvetraV90).Name) as ISymbols;
                    upDownLoadData.OfflineSymbols =
                        ((IConfigObject)upDownLoadData.OfflineConfigBase).AcfManager.GetAcfByName(typeof(AcfCyvetraV90).Name) as ISymbols;

                    upDownLoadData.CommandTarget = upDownLoadData.OfflineSymbols as ICommandTarget;
                }
            }
            return upDownLoadData;
        }

        /// <summary>
        /// Forwards progress reported by the Download and Upload objects for this id; it needs an
        /// entry built with a process state.
        /// </summary>
        internal void Step(int id, int value)
        {
            m_LoadDataDict[id].DomainServiceProcessState.IncreaseProgressValue(this, value);
        }

        /// <summary>
        /// Runs the accept-upload command on the offline command target, with two command objects:
        /// the uploaded symbols and the defaulted symbols from Upload. Input validation is switched
        /// off. The offline Ethernet node attributes are then refreshed. Only when the online
        /// service exists and is not online, an update-control command runs on the offline config
        /// object with false. The method always returns true.
        /// </summary>
        bool IUpload.PostUploadAction(int id)
        {
            ICommandProcessor commandProcessor =
                 m_LoadDataDict[id].OnlineConfigBase.EvvazaBasicsFacade.WorkingContext.DlcManager.Load(
                 "Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            ICommand command = commandProcessor.CreateCommand("Siemens.Welrator.Evvaza.GALDAVIA.AcceptUploadData");
            // CommandTarget is the offline symbol set, so the accepted values land in the offline
            // drive object.
            command.CommandTarget = m_LoadDataDict[id].CommandTarget;
            {
                var o = new List<object> { m_LoadDataDict[id].UploadedSymbols, m_LoadDataDict[id].OnlineSymbolsWithDefault };
                command.CommandObjects = o;
            }
            command.WorkingContext = m_LoadDataDict[id].OfflineConfigBase.EvvazaBasicsFacade.WorkingContext;
            command.Arguments.Add("RequiresInputValidation", false);
            _ = commandProcessor.Execute(command);
            UpdateInterfaceEthernetData(m_LoadDataDict[id]);

            IOnlineService onlineService =
                 m_LoadDataDict[id].OnlineConfigBase.EvvazaBasicsFacade.WorkingContext.DlcManager.Load(
                 "Siemens.Automation.DomainServices.OnlineService") as IOnlineService;
            if (onlineService != null && !onlineService.IsOnline)
            {
                ICommand clearAlarmCmd = commandProcessor.CreateCommand("Siemens.Welrator.Evvaza.GALDAVIA.UpdateControl");
                clearAlarmCmd.CommandObjects = new List<object>() { m_LoadDataDict[id].OfflineConfigBase, false };
                _ = commandProcessor.Execute(clearAlarmCmd);
            }
            return true;
        }

        /// <summary>
        /// Walks the offline device items and takes a device item that has exactly one linked node
        /// as the Ethernet interface; if several qualify, the last one wins. With no such item, no
        /// attribute is written.
        /// </summary>
        void UpdateInterfaceEthernetData(UpDownLoadData upDownloadData)
        {
            IConfigBase ethernetInterface = null;
            IConfigObjectCollection collection =
                ((IConfigObject)upDownloadData.OfflineConfigBase).LinkAccess.GetLinkedObjects(
                DeviceItemData.DeviceItems.Id, null);

            foreach (IConfigBase config in collection)
            {
                var nodes = ((IConfigObject)config).LinkAccess.GetLinkedObjects(
                    DeviceItemData.DeviceItemNodes.Id, null);
                if (nodes != null && nodes.Count == 1)
                    ethernetInterface = (IConfigBase)nodes[0];
            }

            if (ethernetInterface != null)
            {
                object iPAddress = LoadEthernetSymbolValue(upDownloadData, 8931);
                ((IConfigObject)ethernetInterface).AttributeAccess.SetGenericAttribute("NodeIPAddress", iPAddress);

                object subMask = LoadEthernetSymbolValue(upDownloadData, 8933);
                ((IConfigObject)ethernetInterface).AttributeAccess.SetGenericAttribute("NodeIPSubnetMask", subMask);

                object routerAddress = LoadEthernetSymbolValue(upDownloadData, 8932);
                ((IConfigObject)ethernetInterface).AttributeAccess.SetGenericAttribute("NodeIPDefaultRouterAddress", routerAddress);

            }
        }

        /// <summary>
        /// Reads the online symbol when the set can be read, then packs the first four bytes
        /// big-endian into a long. For example, bytes 1, 2, 3, 4 give 16909060. The symbol needs at
        /// least four current values.
        /// </summary>
        private object LoadEthernetSymbolValue(UpDownLoadData upDownloadData, ushort param)
        {
            Symbol symbol = upDownloadData.OnlineSymbols.getSymbol(1, param);
            var msOnlineSymbols = upDownloadData.OnlineSymbols as ISymbolReader;
            if (msOnlineSymbols != null)
                msOnlineSymbols.readSync(symbol);

            byte[] arr = symbol.CurrentValues.Cast<byte>().ToArray();
            return ((long)arr[0] << 24) + ((long)arr[1] << 16) + ((long)arr[2] << 8) + arr[3];
        }

        /// <summary>
        /// The Upload object transfers values on construction. UpDownLoadData is a struct, so the
        /// indexer returns a copy, and the copy must be written back before the new fields are
        /// visible through the dictionary.
        /// </summary>
        bool IUpload.Upload(int id)
        {
            Upload upload = new Upload(id, m_LoadDataDict[id].OnlineSymbols as ISymbolReader, m_LoadDataDict[id].OnlineSymbols, this);
            var upDownLoadData = m_LoadDataDict[id];
            upDownLoadData.UploadedSymbols = upload.UploadedSymbols;
            upDownLoadData.OnlineSymbolsWithDefault = new List<Symbol>();
            m_LoadDataDict[id] = upDownLoadData;
            IDictionary<SymbolIdentification, Symbol> completeSymbols = m_LoadDataDict[id].OnlineSymbols.getSymbols();
            foreach (KeyValuePair<SymbolIdentification, Symbol> entry in completeSymbols)
            {
                // Read-only symbols are skipped; every writable symbol that the upload did not
                // return is collected for the default read below.
                if (!entry.Value.SymbolDescription.ReadOnly)
                {
                    if (!m_LoadDataDict[id].UploadedSymbols.ContainsKey(entry.Key)) //Write default value for Cyvetra attribute which does not exists in online project
                    {
                        m_LoadDataDict[id].OnlineSymbolsWithDefault.Add(completeSymbols[entry.Key]);
                    }
                }
            }
            ((m_LoadDataDict[id].OnlineSymbols as ISymbolReader))?.readSync(m_LoadDataDict[id].OnlineSymbolsWithDefault); //Read default value
            // Copies each uploaded value onto the matching online symbol, found by DO id and
            // parameter number, after the default read so the uploaded values are applied last.
            foreach (KeyValuePair<SymbolIdentification, Symbol> entry in m_LoadDataDict[id].UploadedSymbols)
            {
                m_LoadDataDict[id].OnlineSymbols.getSymbol(entry.Key.DOId, entry.Key.ParameterNumber).CurrentValue = entry.Value.CurrentValue;
            }
            return upload.Success;
        }
        #endregion IUpload

        #region IMainUpload
        /// <summary>
        /// Needs both the connection and the command, since the first command object is the drive
        /// unit the new drive goes under. When there is no offline target, an offline config object
        /// of the online object's type is created under that unit, named from the online target,
        /// given its symbol set and command target, and moved to a folder named
        /// "AdditionalDevicesFolder" when the unit has one.
        /// </summary>
        void IMainUpload.Init(
            int id, string loadType, ICommand command,
            IFeedbackContext feedbackContext,
            DisplayStrategy displayStrategy,
            IMessageCell parentMessageCell,
            ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection,
            ICoreObject destination4Upload,
            IDomainServiceProcessState domainServiceProcessState)
        {
            if (loadConnection == null)
            {
                throw new ArgumentNullException(nameof(loadConnection));
            }

            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            var constructUpDownLoadDataResult = ConstructUpDownLoadData(id,
                                                                         loadMessageHeadline,
                                                                         loadConnection,
                                                                         loadType,
                                                                         domainServiceProcessState);
            var attributeSet = TiaServiceFactory.Instance.GetService<ICoreObjectService>(loadConnection.OnlineTarget).GetAttributeSet<ICoreAttributesService>();

            var coreObject = (ICoreObject)command.CommandObjects[0];
            var coreService = TiaServiceFactory.Instance.GetService<ICoreObjectService>(command.CommandObjects[0]);

            if (loadConnection.OfflineTarget == null)
            {
                // The new offline object is created with the name "Default", which
                // ConstructDriveName then replaces.
                constructUpDownLoadDataResult.OfflineConfigBase = EvvazaBasicsFacade.CreateObject(constructUpDownLoadDataResult.OnlineConfigBase.ConfigObjectType,
                    (IConfigObject)EvvazaBasicsFacade.GetConfigObject(coreObject), "Default",
                    new NameObjectCollection(), feedbackContext).ConfigObject;
                LoadDataDict[id] = constructUpDownLoadDataResult;

                ConstructDriveName(constructUpDownLoadDataResult, attributeSet);
                constructUpDownLoadDataResult.OfflineSymbols =
                 ((IConfigObject)constructUpDownLoadDataResult.OfflineConfigBase).AcfManager.GetAcfByName(typeof(AcfCyvetraV90).Name) as ISymbols;
                constructUpDownLoadDataResult.CommandTarget = constructUpDownLoadDataResult.OfflineSymbols as ICommandTarget;

                //Re-parent drive to new drive unit folder
                ICoreObjectService cosPotentialNewParent =
                    TiaServiceFactory.Instance.GetService<ICoreObjectService>(constructUpDownLoadDataResult.OfflineConfigBase.CoreObject.GetParent());

                ICoreObjectService cosThisDriveUnit = coreService;

                using ICoreObjectCollection listRootFolders = cosThisDriveUnit.GetLinkedObjects(ProjectData.Folders.Id, GetLinkedObjectsFlags.Structural);
                {
                    // Every root folder of the drive unit is checked; when more than one matches
                    // by name, the last match becomes the parent.
                    foreach (ICoreObject coreObj in listRootFolders)
                    {
                        var coreObjSvc = TiaServiceFactory.Instance.GetService<ICoreObjectService>(coreObj);
                        var attrSet = coreObjSvc.GetAttributeSet<ICoreAttributesService>();
                        if (string.Equals(attrSet.Name, "AdditionalDevicesFolder"))
                        {
                            cosPotentialNewParent.GetAttributeSet<ICoreAttributesService>().Parent = coreObj;
                        }
                    }
                }
            }

            // Stores the entry again after the offline symbols and command target were set; the
            // copy stored before those changes lacks them, because the struct is copied by value.
            LoadDataDict[id] = constructUpDownLoadDataResult;
        }

        /// <summary>
        /// Cuts the online name at the first " [" so that "Drive_1 [X]" becomes "Drive_1"; a name
        /// without it is used whole.
        /// </summary>
        private void ConstructDriveName(UpDownLoadData upDownloadData, ICoreAttributesService coreAttributesService)
        {
            int index = coreAttributesService.Name.IndexOf(" [", StringComparison.InvariantCulture);
            index = (index == -1) ? coreAttributesService.Name.Length : index;
            ((IConfigObject)upDownloadData.OfflineConfigBase).AttributeAccess.SetAnyAttribute("Name",
                coreAttributesService.Name.Substring(0, index));
        }

        void IMainUpload.CheckBeforeUpload(int id)
        {
        }

        long IMainUpload.CalculateUploadSize(int id)
        {
            return 100;
        }

        /// <summary>
        /// No transfer happens here; it returns the offline core object, which is the one created
        /// in Init when there was no offline target.
        /// </summary>
        ICoreObject IMainUpload.Upload(int id)
        {
            return m_LoadDataDict[id].OfflineConfigBase.CoreObject;
        }

        void IMainUpload.CheckBeforePostUpload(int id, ILoadMessageHeadline loadMessageHeadline)
        {
        }

        bool IMainUpload.PostUploadAction(int id)
        {
            return true;
        }

        void IMainUpload.Finalize(int id)
        {
        }

        void IMainUpload.Dispose()
        {
        }
        #endregion IMainUpload

        /// <summary>
        /// Per-id state shared by the Init, check, load and post-load steps. As a struct it is
        /// copied on every dictionary read, so changes must be stored back with the indexer.
        /// </summary>
        internal struct UpDownLoadData
        {
            internal long CurrentUpDownloadProgress;
            internal int DownUploadId;
            internal ILoadMessageHeadline LoadMessageHeadline;
            internal ILoadConnection LoadConnection;
            internal IDomainServiceProcessStateControl DomainServiceProcessState;
            internal IConfigBase OnlineConfigBase;
            internal IConfigBase OfflineConfigBase;
            internal ISymbols OnlineSymbols;
            internal ISymbols OfflineSymbols;
            internal ICommandTarget CommandTarget;
            /// <summary>
            /// Filled by IUpload.Upload and read by the post-upload command and the value copy;
            /// both this and the next list stay null until Upload runs.
            /// </summary>
            internal IDictionary<SymbolIdentification, Symbol> UploadedSymbols;
            /// <summary>
            /// Writable online symbols that the upload did not return; they are read from the drive
            /// and passed to the accept command together with the uploaded symbols.
            /// </summary>
            internal IList<Symbol> OnlineSymbolsWithDefault;
        }
    }
}
