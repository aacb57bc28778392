using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf;
using AcfBase = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf.AcfBase;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.TraversingProfileLimit;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf
{
    /// <summary>
    /// ACF code.
    /// ACFサンプルコード。
    /// </summary>
    /// <seealso cref="AcfBase" />
    [ClassInterface(ClassInterfaceType.None)]
    [global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Acf("AcfCyvetraV90", 14, 0, 0, 0)]
    public sealed partial class AcfCyvetraV90 : AcfBase, ISymbols, ISymbolReader, ISymbolWriter, IDriveCommand, IOnlineNotification, ICommandTarget, IDlc, ISettingsProvider, IOnlineFunctionProvider, IDisposable
    {
        // Services for checking online state
        // オンライン状態確認サービス
        private IOnlineService m_onlineService = null;

        // the working context where the ACF is running in
        // ACF実行中のワークングコンテキスト
        private IWorkingContext m_WorkingContext;

        // the config object the ACF is opened for
        private IConfigBase m_ConfigObject;

        private Symbols m_Symbols;
        private OnlineAccess m_OnlineAccess;
        private SymbolReader m_SymbolReader;
        private SymbolWriter m_SymbolWriter;
        private StateObserver m_StateObserver;
        private Dictionary<string, object> m_Settings;
        private IList<TraceableSymbol> m_TraceableSymbols;
        private ActionInitEventHandler m_OnPaste;
        private ActionInitEventHandler m_OnCreate;
        private ActionInitEventHandler m_OnExchangeInit;

        // handler for the TO Mastercontrol
        private MastercontrolController m_MastercontrolController;

        // undo text
        private string m_CurrentUndoString;

        // IMData symbol for Version check
        // バージョンチェック用ＩＭデータシンボル
        private Symbol m_IMDataSymbol;

        // timer to check the connection state
        // 接続状態を確認するタイマー
        private System.Threading.Timer m_Timer;

        // keep the online state
        // オンライン状態を保持する
        bool m_bRegisteredForConnectionState = false;

        // ToDo Parameters synch service
        private IToDoParameterNotification m_ToDoDriveDataSetSynchronService;

        // telegram value last read from the drive
        private ushort OnlineTelegramValue;

        // separate property adapter for the ToDo parameters
        private IPropertyAdapter m_MToDoPropertyAdapter;

        #region handle Extended download cmp State

        /// <summary>
        /// Returns the Compare Status between between the config object and the online object
        /// すべてコンフィグオブジェクトやオンラインオブジェクトの間の比較ステータスを返す
        /// </summary>
        public void getDownloadCompareState(IMethodData data)
        {
            if (data == null)
            {
                return;
            }
            string[] states = null;

            IConfigBase config = data.ConfigObject;
            if (config != null)
            {
                GetCompareStatus(config, ref states);
                data.ReturnValue = states;
            }
        }


        /// <summary>
        /// Returns the Compare Status between two config object
        /// すべて２つのコンフィグオブジェクトの間の比較ステータスを返す
        /// </summary>
        public void getExtendedDownloadCompareState(IMethodData data)
        {
            if (data == null)
            {
                return;
            }
            string[] states = null;
            // Offline config object
            IConfigBase offlineConfig = data.ConfigObject;
            // Online config object
            IConfigBase onlineTarget = (IConfigBase)data.Arguments["OnlineTarget"];

            if (offlineConfig != null && onlineTarget != null)
            {
                GetCompareStatus(offlineConfig, onlineTarget, ref states);
                data.ReturnValue = states;
            }
        }

        /// <summary>
        /// The IM data symbol of the control unit.
        /// </summary>
        private Symbol IMDataSymbol
        {
            get{
                if(m_IMDataSymbol == null)
                {
                    // The symbol is resolved once and cached. Later reads refresh its
                    // CurrentValue, so callers always use the same instance.
                    m_IMDataSymbol = ((ISymbols)this).getSymbol((ushort)1, (ushort)8820);
                }
                return m_IMDataSymbol;
            }
        }

        /// <summary>
        /// Calculates the download compare status of the given object.
        /// </summary>
        /// <param name="state">state[0] = compare between order number, state[1] = compare between fw version.</param>
        private void GetCompareStatus(IConfigBase target, ref string[] state)
        {
            //read out the order number from the config object
            MultiLanguageString orderNumber = target.ConfigObjectType.GetMultiLanguageString("Text_order_number");
            MultiLanguageString firmwareVersion = target.ConfigObjectType.GetMultiLanguageString("Text_Firmware_version");
            var ac = new AttributeAccessCode();
            // get the current online values. If there is no device online, online values are null
            // オンラインデバイスはなければ、オンライン値はなしから、現在のオンライン値を取得します
            string[] onlineData = GetOnlineData(target);
            string status;

            string[] values = new string[] { null, null};

            // remove leading and trailing whitespace
            if(onlineData[0]!=null) onlineData[0] = onlineData[0].Trim(new char[]{' ', '\0'});

            // UserDecision remains the result when the order number cannot be read. The firmware
            // check below then runs normally, because only OnlineIsPlcsim skips it.
            var result = OnlineOfflineResult.UserDecision;

            // Compare ORDER NUMBER
            // オーダ・ナンバーを比較する
            string currentOrderNumber = target.AttributeAccess.GetAnyAttribute<string>("OrderNumber", ac,String.Empty);
            if (ac.Code == AttributeAccessCode.AccessCode.Okay)
            {
                MlfbPair mlfb = new MlfbPair(onlineData[0], currentOrderNumber);
                result = mlfb.Compare();
                status = ((int)result).ToString();
                // Each entry has the form "label,\tonline,\toffline,\tstatus", where status is the
                // integer value of OnlineOfflineResult. Consumers split on this layout.
                values[0] = orderNumber.ToString() + ",\t" + onlineData[0] + ",\t" + currentOrderNumber + ",\t" + status; ;
            }
            else
            {
                values[0] = null;
            }
            // The same access code is reused, so it must be reset. Otherwise a failure from the
            // order-number read would make the firmware branch look failed too.
            ac.Reset();
            // Compare Firmware Version
            // ファームウェアバージョンを比較する
            string currentFirmwareVersion = target.AttributeAccess.GetAnyAttribute<string>("FwVersion", ac, String.Empty);
            if (ac.Code == AttributeAccessCode.AccessCode.Okay)
            {
                // For a PLCSIM target the MLFB comparison result is reported as the firmware
                // status too, because no usable online firmware can be compared in that case.
                if (result != OnlineOfflineResult.OnlineIsPlcsim)
                {
                    OnlineOfflineResult fw = CheckFwVersion(onlineData[1], currentFirmwareVersion);
                    status = ((int)fw).ToString();
                }
                else
                {
                    // WORKAROUND: ONLINE IS TO DEVICE DOES NOT RETURN ANY MLFB BUT AN EXCPETION TO US BECAUSE IT IS PLCSIM
                    status = ((int)result).ToString();
                }
                values[1] = firmwareVersion.ToString() + ",\t" + onlineData[1] + ",\t" + currentFirmwareVersion + ",\t" + status;
            }
            else
            {
                values[1] = null;
            }
            state = values;
        }

        /// <summary>
        /// Calculates the download compare status between the online and the offline object. First, it tries to read from the online object, then from the PG to get the
        /// online drive data (online mlfb, fw version on the FD 08800). The problem is with PLCSIM.NET. For the target system he will not return a correct mlfb, but an exception.
        /// If we would had a real device connected to a simulated the target (PLCSIM online target) would be the same as from the real CPU. In any other case we will alse try
        /// to get the data from the PG, because the online target did not give us any data (e.g. once the communication had been aborted). For the last drive data, we could have connected
        /// but recognized during the read from device, that there are problems. Then we will take the last online data, too. We unify the returned data and try to calculate the
        /// download between them.
        /// </summary>
        /// <param name="offlineTarget">The dynamically into the hardware catalog loaded offline target device/drive.</param>
        /// <param name="onlineTarget">The dynamically into the hardware catalog loaded online target device/drive.</param>
        /// <param name="state">state[0] = compare between order number, state[1] = compare between fw version</param>
        private void GetCompareStatus(IConfigBase offlineTarget, IConfigBase onlineTarget, ref string[] state)
        {
            //read out the order number from the config object
            MultiLanguageString orderNumber = offlineTarget.ConfigObjectType.GetMultiLanguageString("Text_order_number");
            MultiLanguageString firmwareVersion = offlineTarget.ConfigObjectType.GetMultiLanguageString("Text_Firmware_version");
            var ac = new AttributeAccessCode();
            
            // get the current online values. If there is no device online, online values are null
            string[] onlineData = GetOnlineData(onlineTarget);
            string status;

            // Four slots are allocated, but only [0] and [1] are ever filled. The last two stay
            // null.
            string[] values = new string[] { null, null, null, null };

            // remove leading and trailing whitespace
            if(onlineData[0]!=null) onlineData[0] = onlineData[0].Trim(new char[]{' ', '\0'});

            var result = OnlineOfflineResult.UserDecision;

            // Compare ORDER NUMBER
            string currentOrderNumber = offlineTarget.AttributeAccess.GetAnyAttribute<string>("OrderNumber", ac, String.Empty);
            if (ac.Code == AttributeAccessCode.AccessCode.Okay)
            {
                MlfbPair mlfb = new MlfbPair(onlineData[0], currentOrderNumber);
                result = mlfb.Compare();
                status = ((int) result).ToString();
                values[0] = orderNumber.ToString() + ",\t" + onlineData[0] + ",\t" + currentOrderNumber +",\t" + status;
            }
            else
            {
                // When the offline attribute is unreadable, the entry keeps a shorter layout:
                // online value, "???" for offline, and status 1.
                values[0] = onlineData[0] + ",\t ???,\t 1" ;
            }

            ac.Reset();
            // Compare Firmware Version
            string currentFirmwareVersion = offlineTarget.AttributeAccess.GetAnyAttribute<string>("FwVersion", ac, String.Empty);
            if (ac.Code == AttributeAccessCode.AccessCode.Okay)
            {
                // Same PLCSIM rule as in the single-object overload: the order-number result
                // stands in for the firmware status.
                if (result != OnlineOfflineResult.OnlineIsPlcsim)
                {
                    OnlineOfflineResult fw = CheckFwVersion(onlineData[1], currentFirmwareVersion);
                    status = ((int)fw).ToString();
                }
                else
                {
                    // WORKAROUND: ONLINE IS TO DEVICE DOES NOT RETURN ANY MLFB BUT AN EXCPETION TO US BECAUSE IT IS PLCSIM
                    status = ((int) result).ToString();
                }                
                values[1] = firmwareVersion.ToString() + ",\t" + onlineData[1] + ",\t" + currentFirmwareVersion + ",\t" + status;
            }
            else
            {
                values[1] = onlineData[1] + ",\t ???,\t 1" ; ;
            }
            
            state = values;
        }

        /// <summary>
        /// Check the FWVersion from the online device an the FWVersion from the offline device if the version are valid.
        /// It is impossible to check the mlfb, because value of mlfb can not be read from XBOX online if it's simulated by PLCSim.net.
        /// </summary>
        /// <remarks>In case of equal versions <see cref="OnlineOfflineResult.OnlineEqualOffline"/> is returned. If the versions are invalid <see cref="OnlineOfflineResult.UserDecision"/> is returned.</remarks>
        /// <param name="onlineFwVersion">The FW version from the online device.</param>
        /// <param name="offlineFwVersion">The FW version from the offline device.</param>
        /// <returns>An <see cref="OnlineOfflineResult"/> result.</returns>
        internal static OnlineOfflineResult CheckFwVersion(string onlineFwVersion, string offlineFwVersion)
        {
            OnlineOfflineResult state = OnlineOfflineResult.OnlineNeOffline;
            // An empty version on either side counts as a mismatch. Callers pass onlineData[1],
            // which is string.Empty when nothing was read. A null argument would throw at this
            // point.
            if(onlineFwVersion.Length <= 0  || offlineFwVersion.Length <= 0)
            {
                return OnlineOfflineResult.OnlineNeOffline;
            }
            if (onlineFwVersion == offlineFwVersion)
            {
                return OnlineOfflineResult.OnlineEqualOffline;
            }
            // From here on the versions differ. An online value that does not start with 'V', or
            // either value shorter than 4 characters, is not a comparable version, so the user has
            // to decide. Otherwise the result is OnlineNeOffline.
            if (onlineFwVersion[0] != 'V')
            {
                return OnlineOfflineResult.UserDecision;
            }
            if (onlineFwVersion.Length < 4 || offlineFwVersion.Length < 4)
            {
                return OnlineOfflineResult.UserDecision;
            }
            return state;
        }

        /// <summary>
        /// Gets the online data fw version and order number.
        /// </summary>
        /// <param name="targetObject">The dynamically into the hardware catalog loaded online target device/drive.</param>
        /// <returns>An array with two entries. [0] = online mlfb, [1] = online fw version. Beware that in plcsim the value can be empty/null.</returns>
        private string[] GetOnlineData(IConfigBase targetObject)
        {
            string[] onlineData = new string[2];
            IConfigBase IODevice = null;
            // Both entries start as string.Empty. If the device cannot be reached or read, callers
            // still get non-null strings, and CheckFwVersion maps the empty version to
            // OnlineNeOffline.
            onlineData[0] = string.Empty;
            onlineData[1] = string.Empty;

            StringBuilder sb = new StringBuilder();
           
            // If it's a logical resource representing object we need to find it's child object
            if (targetObject.CoreObject.IsTypeOf("Siemens.Automation.DomainModel.LifelistNodeData"))
            {
                using (ICoreObjectCollection children = targetObject.CoreObject.GetLinkedObjects("Children"))
                {
                    if (children != null)
                    {
                        foreach (ICoreObject child in children)
                        {
                            using (ICoreObjectCollection grandChildren = child.GetLinkedObjects("Children"))
                            {
                                if (grandChildren != null)
                                {
                                    foreach (ICoreObject grandChild in grandChildren)
                                    {
                                        IODevice = targetObject.EvvazaBasicsFacade.GetConfigObject(grandChild);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (!OnlineService.IsOnlineObject(targetObject.CoreObject))
            {
                ICoreObject onlineObject = OnlineService.FindOnlineObject(targetObject.CoreObject);
                IODevice = targetObject.EvvazaBasicsFacade.GetConfigObject(onlineObject);
            }
            else
            {
                IODevice = targetObject;
            }
            // Only NullReferenceException is caught here. Any other failure during the read or the
            // conversion reaches the caller.
            try
            {
                if (IODevice != null)
                {
                    ((ISymbolReader)this).readSync(IMDataSymbol);
                    object[] obj = (object[])Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(IMDataSymbol.DataType, IMDataSymbol.CurrentValue);
                    // Each block below is filled only when the IM data is long enough. A shorter
                    // answer leaves that entry as string.Empty, never null.
                    if (obj.Length > 32)
                    {
                        char[] characters = new char[19];
                        //take the order number characters from the IMData
                        for (int index = 0; index < characters.Length; index++)
                        {
                            // Nineteen characters are taken from positions 12 to 30 of the IM
                            // data. The length check above (more than 32 entries) keeps these
                            // indexes in range.
                            characters[index] = (char)((byte)obj[12 + index] & 0xff);
                        }
                        string result = new string(characters);  //turned back to string
                        // The result always has 19 characters, so index 4 exists. If there is no
                        // blank there, one is inserted, which makes the string 20 characters long.
                        // This keeps the online order number in the same grouped form as the
                        // offline one before MlfbPair compares them.
                        if (result[4] != ' ')  //place space
                        {
                            result = result.Substring(0, 4) + " " + result.Substring(4);
                        }
                        onlineData[0] = result;
                    }
                    if (obj.Length > 53)
                    {
                        // The four bytes are packed big-endian into an int. The top byte is
                        // appended as a character, and the next two bytes as decimal numbers
                        // separated by a dot. For example, bytes 86, 1, 2, 0 give "V1.2". The
                        // fourth byte is not used in the text.
                        int value = (Convert.ToByte(obj[50]) << 24) + (Convert.ToByte(obj[51]) << 16) + (Convert.ToByte(obj[52]) << 8) + Convert.ToByte(obj[53]);
                        // If obj[50] is 128 or more, the shift makes the int negative. The cast to
                        // uint keeps the bit pattern, so dividing by 0x1000000 still yields that
                        // top byte.
                        uint convert = (uint)value / 0X1000000;
                        sb.Append((char)convert);
                        convert = (uint)(value & 0x00ff0000) / 0X10000;
                        sb.Append(convert.ToString("d"));
                        sb.Append(".");
                        convert = (uint)(value & 0x0000ff00) / 0X100;
                        sb.Append(convert.ToString("d"));
                        onlineData[1] = sb.ToString(0, sb.Length);

                    }
                }
            }
            catch (NullReferenceException)//Thrown if io device is null or the FD is not available.
            {
            }       
            return onlineData;
        }

        /// <summary>
        /// Checks the firmware version of the IM Data.
        /// </summary>
        /// <param name="configObject">The config object from which information about fw version is required.</param>
        /// <returns>Firmware version</returns>
        internal static double CheckFwVersion(IConfigObject configObject)
        {
            var ac = new AttributeAccessCode();
            // Only 'V' characters at either end are trimmed. "V1.2" becomes 1.2, parsed with the
            // invariant culture, so a comma as decimal separator is never accepted. A version like
            // "V1.2.3" or an empty attribute throws FormatException.
            string fwVersionString = configObject.AttributeAccess.GetAnyAttribute<string>("FwVersion",ac, string.Empty).Trim(new char[]{'V'});

            double fwVer = Convert.ToDouble(fwVersionString, CultureInfo.InvariantCulture);

            return fwVer;
        }

        #endregion

        #region oam Connections and auto online
        internal IToDoParameterNotification ToDoDriveDataSetSynchronService { get { return m_ToDoDriveDataSetSynchronService; } }

        internal IControlModeChangeNotification ControlModeChangeNotificationService { get; private set; }
        /// <summary>
        /// Services for checking online state
        /// オンライン状態確認サービス
        /// </summary>
        internal IOnlineService OnlineService
        {
            get
            {                
                if (m_onlineService == null)
                {
                    // The service is loaded lazily from the working context. Accessing it before
                    // InitAcf sets the context throws.
                    m_onlineService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineService") as IOnlineService;               
                }
                return m_onlineService;
            }
        }

        /// <summary>
        /// Gets the offline associated config object.
        /// オフライン関連のコンフィグオブジェクトを取得する
        /// </summary>
        /// <value>
        /// The offline core object.
        /// オフラインコアオブジェクト。
        /// </value>
        internal ICoreObject OfflineObject
        {
            get
            {
                try
                {
                    ICoreObject offline = null;

                    // Only an online target object is mapped back to its offline object. All other
                    // objects, including a failed lookup, are their own offline object.
                    if (m_ConfigObject.CoreObject.IsTypeOf(typeof (MainNonProgrammableOnlineTargetData)))
                    {
                        offline = OnlineService.FindOfflineObject(m_ConfigObject.CoreObject);
                    }

                    return offline ?? m_ConfigObject.CoreObject;
                }
                catch (ArgumentNullException)
                {
                    return m_ConfigObject.CoreObject;
                }
            }
        }

        /// <summary>
        /// Get the online access object, create it if necessary
        /// </summary>
        internal OnlineAccess OnlineAccess
        {
            get
            {
                if (m_OnlineAccess == null)
                {
                    ICoreObject onlineObject = null;

                    // For an offline config object, the online object is fetched without creating
                    // it. If none exists, m_OnlineAccess stays null and is looked up again on the
                    // next access.
                    if (!OnlineService.IsOnlineObject(m_ConfigObject.CoreObject))
                    {
                        // the config object is the offline one, getting the online one
                        onlineObject = OnlineService.GetOnlineObject(m_ConfigObject.CoreObject, false, OnlineCreateMode.InitialisationOnly);

                        if (onlineObject != null)
                        {
                            m_OnlineAccess = new OnlineAccess(m_WorkingContext, onlineObject);
                        }
                    }
                    else
                    {
                        m_OnlineAccess = new OnlineAccess(m_WorkingContext, m_ConfigObject.CoreObject);
                    }
                }

                return m_OnlineAccess;
            }
        }
        #endregion

        /// <summary>
        /// Get the drive parameter symbol reader, create it if necessary
        /// ドライブパラメータシンボルリーダーを取得します
        /// </summary>
        private SymbolReader SymbolReader
        {
            get
            {
                if (m_SymbolReader == null)
                {
                    m_SymbolReader = new SymbolReader(OnlineAccess, m_WorkingContext);
                }
                return m_SymbolReader;
            }
        }

        /// <summary>
        /// Get the drive parameter symbol writer, create it if necessary
        /// ドライブパラメータシンボルライターを取得し必要であればそれを生成
        /// </summary>
        private SymbolWriter SymbolWriter
        {
            get
            {
                if (m_SymbolWriter == null)
                {
                    m_SymbolWriter = new SymbolWriter(OnlineAccess, m_WorkingContext);
                }
                return m_SymbolWriter;
            }
        }

        void ISymbols.ReadParameters()
        {

            m_Symbols.ReadParameters();
        }

        /// <summary>
        /// idle state, refresh the observer state
        /// </summary>
        void ISymbols.resetObserver()
        {
            if(m_StateObserver!=null)
            {
              m_StateObserver.Refresh(m_OnlineAccess);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AcfCyvetraV90"/> class.
        ///  <see cref="AcfCyvetraV90" />クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="acfInfo">The acf information.
        /// ACF情報。</param>
        public AcfCyvetraV90(IAcfInfo acfInfo)
            : base(acfInfo)
        {
        }

        /// <summary>
        /// Initializes the acf. Called once when the acf is created for a certain config object.
        /// ACFを初期化します。 config オブジェクトのために ACF が作られるとき、一回だけ呼ばれます。
        /// </summary>
        /// <param name="mgr">The acf manager.
        /// ACFマネージャー。</param>
        /// <exception cref="System.ArgumentNullException">mgr</exception>
        public override void InitAcf(IAcfManager mgr)
        {
            if (mgr == null)
            {
                throw new ArgumentNullException("mgr");
            }

            m_CurrentUndoString = "";

            base.InitAcf(mgr);

            m_ConfigObject = mgr.ConfigObject;

            m_WorkingContext = m_ConfigObject.EvvazaBasicsFacade.WorkingContext;

            // Copy, exchange and create actions are subscribed only in non-operative mode.
            // PrepareRemove unsubscribes only the handlers that are not null.
            if (!m_ConfigObject.OperationalMode.HasFlag(OperationalModes.Operative))
            {
                // subscribe for the operations
                IBaseActions BaseAction = AcfManager.ConfigObject.BaseActions;
                m_OnPaste = new ActionInitEventHandler(OnPaste);
                m_OnExchangeInit = new ActionInitEventHandler(OnExchangeInit);
                m_OnCreate = new ActionInitEventHandler(OnCreate);
                BaseAction.CopyInit += m_OnPaste;
                BaseAction.ExchangeInit += m_OnExchangeInit;
                BaseAction.CreateInit += m_OnCreate;
            }

            // Creation of services that require the creation of control mode service and toDo so that the FWV can be eval for V1.0 .
            if (ToDoDriveDataSetSynchronService == null)
            {
                CreateToDoService(mgr.ConfigObject);
            }
            if (ControlModeChangeNotificationService == null)
            {
                ControlModeChangeEvent(mgr.ConfigObject);
            }

            //register for the online notifications
            OnlineService.RegisterForOnline(this);

        }

        private void ControlModeChangeEvent(IConfigBase configBase)
        {
            if (configBase.CoreObject == null || !OnlineService.IsOfflineTarget(configBase.CoreObject)) return;

            ((ISymbols)this).getSymbols();

            // Service to update the control mode on the symbol and vice versa.
            ControlModeChangeNotificationService = new ControlModeSelectionHandler(configBase);
            if (ControlModeChangeNotificationService != null)
            {
                m_Symbols.ControlModeNotification += ControlModeChangeNotificationService.OnSelectionChanged;
            }
        }

        private void CreateToDoService(IConfigBase configbase)
        {
            if (configbase.CoreObject != null && OnlineService.IsOfflineTarget(configbase.CoreObject))
            {
                // the symbols have to be initialized before the service is created
                ((ISymbols)this).getSymbols();

                m_ToDoDriveDataSetSynchronService = ToDoSyncServiceFactory.Factory?.GetDoDriveDataSetSynchronService(configbase.CoreObject);
                m_ToDoDriveDataSetSynchronService?.InitParameterService(); 
                if (m_ToDoDriveDataSetSynchronService != null)
                {
                    m_Symbols.ToDoNotification += m_ToDoDriveDataSetSynchronService.OnParametersChanged;
                    m_Symbols.ToDoNotification += m_ToDoDriveDataSetSynchronService.OnEPOSParametersChanged;
                }
            }
        }

        /// <summary>
        /// Method called by the framework when the ACF is no longer required. Perform all Cleanup operations here.
        /// ACFが必要なくなったとき、フレームワークによって呼ばれるメソッド。ここでクリーンアップ操作をすべて実行します。
        /// </summary>
        public override void PrepareRemove()
        {
            //Finishing the Online Registration
            OnlineService.UnregisterForOnline(this);

            // These names must match the ones registered in PostInitAcf.
            AcfManager.ConfigObject.BaseActions.UnregisterMethod("V90SetParameters");
            AcfManager.ConfigObject.BaseActions.UnregisterMethod("V90GetParameters");
            AcfManager.ConfigObject.BaseActions.UnregisterMethod("GetUndoDescription");
            AcfManager.ConfigObject.BaseActions.UnregisterMethod("OnPostEditorSupportEditorState");
            AcfManager.ConfigObject.BaseActions.UnregisterMethod("getDownloadCompareState");
            AcfManager.ConfigObject.BaseActions.UnregisterMethod("getExtendedDownloadCompareState");

            // unsubscribe from the operations
            IBaseActions BaseAction = AcfManager.ConfigObject.BaseActions;
            base.PrepareRemove();
            if (m_OnPaste != null)
            {
                BaseAction.CopyInit -= m_OnPaste;
                m_OnPaste = null;
            }
            if (m_OnExchangeInit != null)
            {
                BaseAction.ExchangeInit -= OnExchangeInit;
                m_OnExchangeInit = null;
            }
            if (m_OnCreate != null)
            {
                BaseAction.CreateInit -= m_OnCreate;
                m_OnCreate = null;
            }
        }

        /// <summary>
        /// Post init acf actions. Called once after the ACF is created. Registers the methods offered by this ACF.
        /// </summary>
        /// <param name="mgr">The config object manager.
        /// コンフィグオブジェクトマネージャー</param>
        /// <param name="operationalMode">The operational mode.
        /// 操作モード</param>
        public override void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode)
        {
            base.PostInitAcf(mgr, operationalMode);


            if (mgr != null)
            {
                IBaseActions BaseAction = mgr.ConfigObject.BaseActions;

                // The editor methods are registered only when both action sets exist. The two
                // compare methods are registered whenever mgr is given.
                if (BaseAction != null && AcfManager != null && AcfManager.ConfigObject.BaseActions != null)
                {
                    AcfManager.ConfigObject.BaseActions.RegisterMethod("V90SetParameters", new MethodCallback(GenericMethod_SetParameters));
                    AcfManager.ConfigObject.BaseActions.RegisterMethod("V90GetParameters", new MethodCallback(GenericMethod_GetParameters));
                    AcfManager.ConfigObject.BaseActions.RegisterMethod("GetUndoDescription", new MethodCallback(GenericMethod_GetUndoDescription));
                    AcfManager.ConfigObject.BaseActions.RegisterMulticastMethod("OnPostEditorSupportEditorState", 0, new MethodCallback(GenericMethod_OnPostEditorSupportEditorState));
                }
                BaseAction.RegisterMethod("getDownloadCompareState", new MethodCallback(getDownloadCompareState));
                BaseAction.RegisterMethod("getExtendedDownloadCompareState", new MethodCallback(getExtendedDownloadCompareState));
            }
        }

        #region IDlc Members

        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;

            return this;
        }

        /// <summary>
        /// Attaches the <seealso cref="Siemens.Automation.Basics.IDlc"/> to the working context.
        /// </summary>
        /// <param name="workingContext"></param>
        /// <returns></returns>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        /// <summary>
        /// Nothing to do on detaching the <seealso cref="Siemens.Automation.Basics.IDlc"/>.
        /// </summary>
        void IDlc.Detach()
        {
            // do nothing
        }

        /// <summary>
        /// Nothing to do before detaching the <seealso cref="Siemens.Automation.Basics.IDlc"/>.
        /// </summary>
        void IDlc.PreDetach()
        {

        }

        public PreDetachResults CanUnload
        {
            get
            {
                // Do not unload, if TO MC controller is running and synching.
                if ((null != m_MastercontrolController) && (m_MastercontrolController.IsRunning))
                    return (PreDetachResults.DenyUnload);
                else
                    // Go ahead and unload, if TO MC controller is not running.
                    return (PreDetachResults.AllowUnload);
            }
        }


        /// <summary>
        /// Nothing to do after attaching the <seealso cref="Siemens.Automation.Basics.IDlc"/>.
        /// </summary>
        void IDlc.PostAttach()
        {

        }

        /// <summary>
        /// The working context of the <seealso cref="Siemens.Automation.Basics.IDlc"/>.
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        public string ClassName
        {
            get { return GetType().FullName; }
        }
        #endregion

        #region ISymbols members

        IList<TraceableSymbol> ISymbols.TraceableSymbols
        {
            get
            {
                if (m_TraceableSymbols == null)
                {
                    DriveTypeDescription driveType = ((ISymbols)this).getSymbolDescriptions();
                    m_TraceableSymbols = new List<TraceableSymbol>();

                    foreach (SymbolDescriptionIdentification paramDefinition in driveType[DOType.DOSERVO].TraceableParameter)
                    {
                        // Servo parameters belong to drive object 2, and control-unit parameters
                        // belong to drive object 1. The list is built once and cached.
                        ushort doId = 2;
                        m_TraceableSymbols.Add(new TraceableSymbol(new TraceableSymbolIdentification(doId, paramDefinition.ParameterNumber, paramDefinition.ArrayIndex, paramDefinition.BitIndex), driveType[DOType.DOSERVO][paramDefinition.ParameterNumber]));
                    }
                    foreach (SymbolDescriptionIdentification paramDefinition in driveType[DOType.DOCONTROLUNIT].TraceableParameter)
                    {
                        ushort doId = 1;
                        m_TraceableSymbols.Add(new TraceableSymbol(new TraceableSymbolIdentification(doId, paramDefinition.ParameterNumber, paramDefinition.ArrayIndex, paramDefinition.BitIndex), driveType[DOType.DOCONTROLUNIT][paramDefinition.ParameterNumber]));
                    }
                }
                return m_TraceableSymbols;
            }
        }

        /// <summary>
        /// The symbols till now for the drive.(drive local buffer, actual values).
        /// ドライブの現時点までのシンボル。（ドライブ ローカル バッファー、既定値）。
        /// </summary>
        /// <returns>
        /// The parameter symbols of the drive.
        /// ドライブのパラメーターのシンボル。
        /// </returns>
        IDictionary<SymbolIdentification, Symbol> ISymbols.getSymbols()
        {
            if (m_Symbols == null)
            {
                ((ISymbols)this).getSymbolDescriptions();
            }
            return m_Symbols;
        }

        string ISymbols.UndoString
        {
            get
            {
                return m_CurrentUndoString;
            }
            set
            {
                m_CurrentUndoString = value;
            }
        }

        /// <summary>
        /// Gets the symbol with the required DO number and parameter number.
        /// 必要なＤＯ番号とパラメータ番号をシンボルを取得する
        /// </summary>
        /// <param name="DoId">The drive object id.
        /// ドライブオブジェクトＩＤ。</param>
        /// <param name="parameternumber">The parameter number.
        /// パラメータ番号。</param>
        /// <returns>
        /// The single symbol with the required DO number and parameter number.
        /// 必要なＤＯ番号とパラメータ番号をシングルシンボル。
        /// </returns>
        Symbol ISymbols.getSymbol(ushort DoId, ushort parameternumber)
        {
            if (m_Symbols == null)
            {
                ((ISymbols)this).getSymbolDescriptions();
            }
            return m_Symbols.getSymbol(DoId, parameternumber);
        }
        /// <summary>
        /// Gets the symbol with the required DO number and parameter number.
        /// 必要なＤＯ番号とパラメータ番号をシンボルを取得する
        /// </summary>
        /// <param name="DOId">The drive object id.
        /// ドライブオブジェクトＩＤ。</param>
        /// <param name="parameterNumber">The parameter number.
        /// パラメータ番号。</param>
        /// <param name="arrayIndex">The array index requested.
        /// リクエストされたアレイ索引。</param>
        /// <param name="ArrayLength">Length of the array. 0 if no array.
        /// アレイの長さ。アレイがなければ、０。</param>
        /// <returns>
        /// The single symbol with the required DO number and parameter number.
        /// 必要なＤＯ番号とパラメータ番号をシングルシンボル。
        /// </returns>
        Symbol ISymbols.getSymbol(ushort DOId, ushort parameterNumber, ushort arrayIndex, ushort ArrayLength)
        {
            if (m_Symbols == null)
            {
                ((ISymbols)this).getSymbolDescriptions();
            }
            return m_Symbols.getSymbol(DOId, parameterNumber, arrayIndex, ArrayLength);
        }

        /// <summary>
        /// Resets the default value of the parameter.
        /// </summary>
        /// <param name="doId">The drive object id.
        /// ドライブオブジェクトＩＤ。</param>
        /// <param name="paramNum">The parameter number.
        /// パラメータ番号。</param>
        /// <param name="newDefaultValue">The new default value.</param>
        void ISymbols.ResetParam(ushort doId, ushort paramNum, ushort newDefaultValue)
        {
            if (m_Symbols == null)
            {
                ((ISymbols)this).getSymbolDescriptions();
            }

            m_Symbols?.ResetParam(doId, paramNum, newDefaultValue);
        }

        bool ISymbols.UpdateDefaultValue(ushort newDefaultValue, string mddVariableName)
        {
            try
            {
                var linkedObjects = ((IConfigObject)m_ConfigObject).LinkAccess.GetLinkedObjects((int)DeviceItemData.LogicallyDependentItems);

                // The value is written to the first linked item that accepts the attribute. Any
                // exception counts as failure.
                foreach (IConfigObject obj in linkedObjects)
                {
                    if(obj.AttributeAccess.SetAnyAttribute<ulong>(mddVariableName, newDefaultValue).IsOkay)
                    {
                        return true;
                    };
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void ISymbols.SetCurrentValue(ushort doId, ushort paramNumber, object newValue)
        {

            Symbol symbol = ((ISymbols)this).getSymbol(doId, paramNumber);

            // This compares references on boxed values, so an equal value in a different box is
            // still assigned.
            if (symbol.CurrentValue != newValue)
            {
                symbol.CurrentValue = newValue;
            }
        }

        /// <summary>
        /// Creates a bulk operation on the symbols.
        /// </summary>
        Symbols.Bulkoperation ISymbols.GetBulkOperation()
        {
            if (m_Symbols == null)
            {
                ((ISymbols)this).getSymbolDescriptions();
            }
            
            return new Symbols.Bulkoperation(m_Symbols);

        }

        /// <summary>
        /// Gets the symbol descriptions of the drive, creates the symbols if necessary.
        /// </summary>
        /// <returns>
        /// The symbol descriptions of the drive.
        /// </returns>
        DriveTypeDescription ISymbols.getSymbolDescriptions()
        {
            if (m_Symbols == null)
            {
                // The symbols are created lazily from the attribute "CyvetraV90_P_Parameters".
                // Every member that needs m_Symbols goes through this method first.
                m_Symbols = new Symbols(this, m_ConfigObject, "CyvetraV90_P_Parameters", m_WorkingContext);
            }

            return m_Symbols.SymbolDescriptions;
        }

        /// <summary>
        /// Commit changes to drive parameters after the step EVT_PostEditorSupportEditorState. The drive symbols must be currently available till now
        /// ステップ EVT_PostEditorSupportEditorState 後のドライブ パラメーターに対して変化を加えます。ドライブ シンボルは現時点までの有効でなければならない
        /// </summary>
        void ISymbols.Commit()
        {
            if (m_Symbols != null)
            {
                m_Symbols.Commit();
            }
        }

        IPropertyAdapter ISymbols.PropertyAdapter
        {
            get
            {
                return (m_Symbols != null) ? m_Symbols.PropertyAdapter : null;
            }
            set
            {
                if (m_Symbols == null)
                {
                    ((ISymbols)this).getSymbolDescriptions();
                }
                m_Symbols.PropertyAdapter = value;
            }
        }

        IPropertyAdapter ISymbols.MToDoPropertyAdapter
        {
            get
            {
                return m_MToDoPropertyAdapter;
            }
            set
            {
                if (m_Symbols == null)
                {
                    ((ISymbols)this).getSymbolDescriptions();
                }
                m_MToDoPropertyAdapter = value;
            }
        }

        /// <summary>
        /// Gets the state observer, creates it if necessary.
        /// </summary>
        StateObserver ISymbols.StateObserver
        {
            get
            {
                if (m_StateObserver == null)
                {
                    // A new observer starts polling only in the lifelist scope. Elsewhere it is
                    // started in GoneOnline.
                    m_StateObserver = new StateObserver(this, this);

                    //when live list is selected do
                    if("LifeList" == m_WorkingContext.Scope)
                    {
                        //create cyclic observer to watch the state changes
                        m_StateObserver.Start(OnlineAccess);
                    }
                }

                return m_StateObserver;
            }
        }

        /// <summary>
        /// Update missing parameters.
        /// </summary>
        void ISymbols.UpdateDoMissingParameters()
        {
          UpdateDoMissingParameters();
        }

        /// <summary>
        /// Returns the traversing profile limitation handler. 
        /// </summary>
        ITraversingProfileLimitHandler ISymbols.TraversingProfileLimitationHandler
        {
            get
            {
                return new TraversingProfileLimitHandler(((ISymbols)this).SymbolValueHandler);
            }
        }

        /// <summary>
        /// Returns the symbol value handler.
        /// </summary>
        ISymbolValueHandler ISymbols.SymbolValueHandler
        {
            get
            {
                return new SymbolValueHandler(this, this);
            }
        }

        /// <summary>
        /// Returns the mastercontrol controller.
        /// </summary>
        MastercontrolController ISymbols.MastercontrolController
        {
            get
            {
                if (m_MastercontrolController == null)
                    m_MastercontrolController = new MastercontrolController(this);
                return m_MastercontrolController;
            }

        }
        #endregion


        #region reading symbols

        OnlineAccessResult ISymbolReader.readAsync(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                return SymbolReader.GetAttributesAsync(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolReader.readAsync(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.GetAttributesAsync(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolReader.readCyclic(Symbol symbol, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                return SymbolReader.GetAttributesCyclic(symbols, pollTime);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolReader.readCyclic(IList<Symbol> symbols, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.GetAttributesCyclic(symbols, pollTime);
            }
            return new OnlineAccessResult();
        }

        object ISymbolReader.readSync(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>(1) { symbol };
                SymbolReader.GetAttributes(symbols);
                return CheckDriveHealthStateMessage(symbols);

            }
            return null;
        }

        private object CheckDriveHealthStateMessage(List<Symbol> symbols)
        {
            foreach (var item in symbols)
            {
                // The result is not used, but if the symbols were never created, m_Symbols is null
                // and this throws.
                m_Symbols.getSymbol(item.DOId, item.ParameterNumber);

                // Only the first symbol is examined and returned. A null value means the drive
                // gave no answer, which is logged as a bail-out message.
                if (item.CurrentValue == null)
                {
                    var fc = new FeedbackAdapter(WorkingContext);
                    fc.FeedbackService.DefaultContext.Log("CyvetraV90.Messages","Text_DrivePresentState", DisplayStrategy.BailOut, new MessageCellParameters((ILocationNavigator)null, null));
                }
                
                return item.CurrentValue;
            }
            return null;
        }

        EventHandler ISymbolReader.ConnectionAbortedHander
        {
            get
            {
                return SymbolReader.ConnectionAbortedHander;
            }
            set
            {
                SymbolReader.ConnectionAbortedHander = value;
            }

        }

        OnlineAccessResult ISymbolReader.readSync(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.GetAttributes(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolReader.EndReadCyclic(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                return SymbolReader.EndGetAttributesCyclic(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolReader.EndReadCyclic(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.EndGetAttributesCyclic(symbols);
            }
            return new OnlineAccessResult();
        }
        #endregion

        #region writing symbols /ISymbolWriter Membres

        OnlineAccessResult ISymbolWriter.WriteSync(Symbol symbol)
        {
            if (this.OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                return SymbolWriter.SetAttributes(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolWriter.WriteSync(IList<Symbol> symbols)
        {
            if (this.OnlineAccess != null)
            {
                return SymbolWriter.SetAttributes(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolWriter.WriteAsync(IList<Symbol> symbols)
        {
            if (this.OnlineAccess != null)
            {
                return SymbolWriter.SetAttributesAsync(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolWriter.WriteAsync(Symbol symbol)
        {
            if (this.OnlineAccess != null)
            {
                IList<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                return SymbolWriter.SetAttributesAsync(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolWriter.WriteCyclic(IList<Symbol> symbols, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                return SymbolWriter.SetAttributesCyclic(symbols, pollTime);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolWriter.WriteCyclic(Symbol symbol, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                IList<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                return SymbolWriter.SetAttributesCyclic(symbols, pollTime);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolWriter.EndWriteCyclic(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                IList<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                return SymbolWriter.EndSetAttributesCyclic(symbols);
            }
            return new OnlineAccessResult();
        }

        OnlineAccessResult ISymbolWriter.EndWriteCyclic(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolWriter.EndSetAttributesCyclic(symbols);
            }
            return new OnlineAccessResult();
        }


        EventHandler ISymbolWriter.ConnectionAbortedHander
        {
            get
            {
                return SymbolWriter.ConnectionAbortedHandler;
            }
            set
            {
                SymbolWriter.ConnectionAbortedHandler = value;
            }

        }
        #endregion

        /// <summary>
        /// Creates the Command Object with the OnlineAccss and will do the comand.
        /// OnlineAccssを使ってCommand Objectをデータを作成して、実行する
        /// </summary>
        /// <param name="commands">the commands to be executed.
        /// 実行されるコマンド。</param>
        /// <param name="h">The report delegate.
        /// レポート代理人。</param>
        #region IDriveCommand Membres

        void IDriveCommand.executeSequence(IList<String> commands, EventHandler<CommandEventArg> h)
        {
            Commands cmd = new Commands(this.OnlineAccess, this,m_WorkingContext,this);
            cmd.executeSequence(commands, h);

        }

        #endregion

        #region IOnlineNotification Members
        bool IOnlineNotification.CanGoOffline(ICoreObject target)
        {
            if (m_ConfigObject.CoreObject.Equals(target) ||
                OfflineObject.Equals(target))
            {
                // refuse going offline if the TO mc mode is running
                if ((null != m_MastercontrolController) && (m_MastercontrolController.IsRunning))
                {
                    var attributeAccessCode = new AttributeAccessCode();
                    var AxisName = m_ConfigObject.AttributeAccess.GetAnyAttribute<string>("Name", attributeAccessCode, "");

                    var fc = new FeedbackAdapter(WorkingContext);
                    fc.ShowMessagebox("CyvetraV90.Messages", "Text_Commissioning", "Text_AxisControlGoOffline", new String[] { AxisName.ToString() }, DisplayStrategy.Immediate , false);
                    return false;
                }
                else
                {
                    resetOnline();
                }
            }
            return true;
        }

        OnlineUpdatePriority IOnlineNotification.GetUpdatePriority(ICoreObject target)
        {
            return OnlineUpdatePriority.ConfigObject;
        }

        void IOnlineNotification.GoingOffline(ICoreObjectCollection targetList)
        {
            if (targetList == null)
            {
                throw new ArgumentNullException("targetList");
            }

            foreach (ICoreObject coreObject in targetList)
            {
                if (m_ConfigObject.CoreObject.Equals(coreObject) || OfflineObject.Equals(coreObject))
                {
                    // The handler is unregistered before the connections are released, so no state
                    // callback fires on a connection that is being torn down.
                    if (OnlineAccess != null && m_bRegisteredForConnectionState)
                    {
                        OnlineAccess.UnRegisterForConnectionState(ConnectionStateChanged);
                    }
                    m_bRegisteredForConnectionState = false;
                    
                    // The observer and the master-control controller are stopped before both
                    // connections are released.
                    resetOnline();

                    // release both connections of the drive
                    OnlineAccess.releaseConnection(OnlineConnectionModes.NormalMode);
                    OnlineAccess.releaseConnection(OnlineConnectionModes.BackgroundMode);
                    
                    if (m_Timer != null){
                        m_Timer.Dispose();
                        m_Timer = null;
                    }
                }
            }
        }

        void IOnlineNotification.GoingOnline(ICoreObjectCollection targetList)
        {
            
        }
        
        void IOnlineNotification.GoneOnline(ICoreObject target)
        {
            // We are going goneonline for both- target and online target, hence making sure that its called only once.
            if (OnlineService.GetOnlineState(target) != TargetOnlineState.OnlineTarget)
            {
                return;
            }

            if (m_ConfigObject.CoreObject.Equals(target) || OfflineObject.Equals(target))
            {
                if(OnlineAccess != null)
                {
                    // Both connections are requested only when missing or not connected.
                    // Connection-state registration and observer start depend only on the
                    // background connection.
                    if (null == OnlineAccess.BackGroundConnection ||
                        (OnlineAccess.BackGroundConnection.State != OamConnectionState.DescriptorConnected))
                    {
                        OnlineAccess.getConnection(OnlineConnectionModes.BackgroundMode);
                    }
                    if (null == OnlineAccess.NormalConnection ||
                        OnlineAccess.NormalConnection.State != OamConnectionState.DescriptorConnected)
                    {
                        OnlineAccess.getConnection(OnlineConnectionModes.NormalMode);
                    }

                    if (OnlineAccess.BackGroundConnection != null && OnlineAccess.BackGroundConnection.State == OamConnectionState.DescriptorConnected)
                    {
                        // The flag prevents a second handler registration when going online again.
                        // GoingOffline clears it.
                        if (!m_bRegisteredForConnectionState)
                        {
                            OnlineAccess.RegisterForConnectionState(ConnectionStateChanged);
                            m_bRegisteredForConnectionState = true;
                        }

                        if (m_StateObserver == null)
                        {
                            m_StateObserver = new StateObserver(this, this);
                        }

                        m_StateObserver.Start(OnlineAccess);
                    }

                }
            }
           
        }
        // This method is called when the connection state between PC and online target changes
        private void ConnectionStateChanged(ICoreObject target, String ConnectionType, TargetConnectionState state)
        {
            if(m_ConfigObject.CoreObject.Equals(target) || OfflineObject.Equals(target))
            {
                switch(state)
                {
                    case TargetConnectionState.Online:
                        if (m_StateObserver != null)
                        {
                            m_StateObserver.Start(OnlineAccess);
                        }

                        break;
                    case TargetConnectionState.Connecting:
                        break;
                    case TargetConnectionState.Offline:
                        break;
                    case TargetConnectionState.Unknown:
                        break;
                }
     
            }
        }
        #endregion

        #region ICommandTarget Members
        string ICommandTarget.CreateMacro(ICommand command)
        {
            return null;
        }

        CommandResult ICommandTarget.Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.GALDAVIA.SaveParameter":
                    {
                        return OnSetAttribute();
                    }
                case "Siemens.Welrator.Evvaza.GALDAVIA.AcceptUploadData":
                    {
                        return OnAcceptUploadData(command);
                    }
                default:
                    {
                        return new CommandResult(CommandReturnCodes.NotExecuted);
                    }
            }
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            var commandId = command.CommandID;
            switch (commandId)
            {
                case "Siemens.Welrator.Evvaza.GALDAVIA.SaveParameter":
                    {
                        simpleDescription = detailedDescription = tooltipText = m_CurrentUndoString;
                        break;
                    }
                case "Siemens.Welrator.Evvaza.GALDAVIA.AcceptUploadData":
                    {
                        simpleDescription = detailedDescription = tooltipText = "AcceptUploadData";
                        break;
                    }
                default:
                    {
                        simpleDescription = detailedDescription = tooltipText = "";
                        break;
                    }
            }
        }

        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.GALDAVIA.SaveParameter":
                    {
                        return TargetUndoBehavior.UndoSupported;
                    }
                case "Siemens.Welrator.Evvaza.GALDAVIA.AcceptUploadData":
                    {
                        return TargetUndoBehavior.UndoSupported;
                    }
            }

            return TargetUndoBehavior.UndoSupported;
        }
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.GALDAVIA.SaveParameter":
                    {
                        return true;
                    }
                case "Siemens.Welrator.Evvaza.GALDAVIA.AcceptUploadData":
                    {
                        return true;
                    }
                case "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor":
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            return true;
        }

        /// <summary>
        /// reset the online connection
        /// オンラインコネクションをリセット
        /// </summary>
        private void resetOnline()
        {
            if(m_StateObserver != null)
            {
                m_StateObserver.Cancel();	
            }

            if((null != m_MastercontrolController))
            {          
                // stop the TO mastercontrol controller, this will be the case if the connection has been releaased or killed.
                m_MastercontrolController.Stop(false);
            }
        }

        private void OnConnectionAborted(object sender, EventArgs e)
        {
            if (m_Symbols != null)
            {
                foreach (Symbol symbol in m_Symbols.Values)
                {
                    // Setting a null value raises a change for every symbol, so the on-demand
                    // properties refresh after the abort.
                    symbol.CurrentValue = null;     //the OnDemandProperty in PropertyAdapter needs a PropertyValueChanged to work correctly
                }
            }
        }

        /// Let the structured symbols accept the upload data.
        /// 構造化されたシンボルはデータをアップロード受け入れます。
        private CommandResult OnAcceptUploadData(ICommand command)
        {
            if (m_Symbols == null)
            {
                ((ISymbols)this).getSymbolDescriptions();
            }

            // The hardware configuration is synchronized only after the symbols accept the upload.
            // A rejected upload changes nothing.
            if (m_Symbols.AcceptUploadData(command))
            {
                SynchronizeHardwareData();
                return new CommandResult(CommandReturnCodes.Executed);
            }

            return new CommandResult(CommandReturnCodes.ValidationFailed);
        }



        internal void SynchronizeHardwareData()
        {
            try
            {
                //This block of code is for synchronising the fwv 1.0 telegram hwconfig attributes with symbols,
                //from the fwv 1.1 onwards (these attributes are removed).
                var ac = new AttributeAccessCode();
                var linkedObjects = ((IConfigObject)m_ConfigObject).LinkAccess.GetLinkedObjects((int)DeviceItemData.LogicallyDependentItems);

                // read the control mode of the drive
                ((ISymbols) this).SymbolValueHandler.ReadSync(2, 29003);
                foreach (IConfigObject logicalItem in linkedObjects)
                {
                    var sName = logicalItem.AttributeAccess.GetAnyAttribute<string>("Name", ac, String.Empty);
                    var sSubType = logicalItem.AttributeAccess.GetAnyAttribute<string>("Subtype", ac, String.Empty);
                    // An item can match both conditions. The telegram step runs first, and the
                    // access code it returns is passed on.
                    if (sName.StartsWith("Telegram"))
                    {
                          ac = SynchronizeHardwareForTelegramConfig(ac, logicalItem);
                    }
                    if (sName.StartsWith("Supplementary") || sSubType == "CYVETRAV90.SM.DO")
                    {
                        ac = SynchronizeHardwareForSupplementaryTelegramConfig(ac, logicalItem);
                    }
                }
                // Brake and control mode are synchronized after the telegrams and use only the
                // last access code. Any exception type not listed below escapes to the caller.
                SynchronizeHardwareForBrakeSettings(ac);
                SynchronizeHardwareForControlMode(ac);
            }
            catch (ArgumentException argEx)
            {
                ExceptionHelper.handleException(argEx);
            }
            catch (ConfigException configEx)
            {
                ExceptionHelper.handleException(configEx);
            }
            catch (FormatException formatEx)
            {
                ExceptionHelper.handleException(formatEx);
            }
            catch (InvalidCastException casteEx)
            {
                ExceptionHelper.handleException(casteEx);
            }
            catch (OverflowException overflowEx)
            {
                ExceptionHelper.handleException(overflowEx);
            }        
        }

        /// <summary>
        /// modifies telegram config attribute based on the uploaded telegram id.
        /// </summary>
        /// <param name="ac">onlineValue</param>
        /// <param name="logicalItem">hwconfignObject</param>
        internal AttributeAccessCode SynchronizeHardwareForTelegramConfig(AttributeAccessCode ac, IConfigObject logicalItem)
        {
            // The order matters. This call stores the freshly read P922 value in
            // OnlineTelegramValue, and UpdateTelegramBasedOnConnectedMaster reads that field on
            // the next line.
            ac = UpdateMddVariablesBasedOnUploadedData<UInt64>(logicalItem, ac, "TelegrammType");
            ac = UpdateTelegramBasedOnConnectedMaster(logicalItem, ac);

            // rest of the two attributes are not present in FWV V1.0 and are hence not required to update
            if (m_ConfigObject.AttributeAccess.GetAnyAttribute<string>("FwVersion", ac.GetNew(), "V1.0") != "V1.0")
            {
                ac = UpdateMddVariablesBasedOnUploadedData<UInt64>(logicalItem, ac, "UserDefinedPZDReceiveType");
                ac = UpdateMddVariablesBasedOnUploadedData<UInt64>(logicalItem, ac, "UserDefinedPZDSendType");
            }
            return ac;
        }

        /// <summary>
        /// modifies supplementary telegram config attribute based on the uploaded telegram id.
        /// </summary>
        /// <param name="ac">onlineValue</param>
        /// <param name="logicalItem">hwconfignObject</param>
        internal AttributeAccessCode SynchronizeHardwareForSupplementaryTelegramConfig(AttributeAccessCode ac, IConfigObject logicalItem)
        {
            var fwVersion = m_ConfigObject.AttributeAccess.GetAnyAttribute<string>("FwVersion", ac.GetNew(), "V1.0");
            //  if problem in fetching the firm ware version then this issue is ignored
            if (ac.IsOkay && fwVersion != "V1.0"
                && fwVersion != "V1.1"
                && fwVersion != "V1.2")
            {
                ac = UpdateMddVariablesBasedOnUploadedData<UInt32>(logicalItem, ac, "SupplementaryTelegrammType");
            }
            return ac;
        }

        /// <summary>
        /// Overrides the telegram configuration P922 based on the connected master.
        /// </summary>
        /// <param name="TelegramConfigObject">The telegram config object.</param>
        /// <param name="attributeAccessCode">The current access code.</param>
        /// <returns>The access code.</returns>
        private AttributeAccessCode UpdateTelegramBasedOnConnectedMaster(IConfigObject TelegramConfigObject, AttributeAccessCode attributeAccessCode)
        {
            var is1200CpuType = TelegramConfigObject.AttributeAccess.GetAnyAttribute<bool>("IsCPUType1200", attributeAccessCode.GetNew(), false);
            if (is1200CpuType)
            {
                // The check relies on the last value UpdateMddVariablesBasedOnUploadedData read,
                // so it must run after that call. With a 1200 CPU as master, telegrams 5 and 105
                // are replaced by 3.
                if (OnlineTelegramValue == 5 || OnlineTelegramValue == 105)
                {
                    ChangeDefaultParamValue(3);
                }
            }
            return attributeAccessCode;
        }

        /// <summary>
        /// The order is: project default attribute, parameter default, current value, and then
        /// Commit, so that symbols and hardware configuration hold the same telegram.
        /// </summary>
        private void ChangeDefaultParamValue(ushort value)
        {           
            ((ISymbols)this).UpdateDefaultValue(value, "TelegrammType");
            ((ISymbols)this).ResetParam(2, 922, value);
            ((ISymbols)this).SetCurrentValue(2, 922, value);
            ((ISymbols)this).Commit();
        }

        /// <summary>
        /// we get the online value, compare it with the attribute value and set the attribute to the online state
        /// </summary>
        /// <typeparam name="T">base type of attribute</typeparam>
        /// <param name="logicalItem">configobject</param>
        /// <param name="ac">accesscode that has the current status of the get operation</param>
        /// <param name="attributeName">name of the mdd variable</param>
        /// <returns>updated accesscode</returns>
        private AttributeAccessCode UpdateMddVariablesBasedOnUploadedData<T>(IConfigObject logicalItem, AttributeAccessCode ac, string attributeName) where T : IComparable
        {
            // The fallback value is 0 converted to T. T must be a type that Convert.ChangeType can
            // produce from an int.
            var attributeValue = logicalItem.AttributeAccess.GetAnyAttribute<T>(attributeName, ac.GetNew(), (T)Convert.ChangeType(0, typeof(T)));
            if (ac.IsOkay)
            {
                var paraNum = GetParaNumBasedOnAttributeName(attributeName);
                var symbolHandler = ((ISymbols)this).SymbolValueHandler;
                // The value before the read is kept so the drive symbol is written back only if
                // the read actually changed it, and only when a master system exists.
                var oldValue = Convert.ToUInt16(symbolHandler.GetValue(2, paraNum));
                symbolHandler.ReadSync(2, paraNum);
                // Convert.ToUInt16 throws OverflowException for values above 65535.
                // SynchronizeHardwareData catches and reports that exception.
                OnlineTelegramValue = Convert.ToUInt16(symbolHandler.GetValue(2, paraNum));
                if (attributeValue.CompareTo(Convert.ChangeType(OnlineTelegramValue, typeof(T))) != 0)
                {
                    if (Utilities.HasMasterSystem(m_ConfigObject) && oldValue != OnlineTelegramValue)
                    {
                        symbolHandler.SetValue(2, paraNum, OnlineTelegramValue);
                    }
                    ac = logicalItem.AttributeAccess.SetAnyAttribute<T>(attributeName, (T)Convert.ChangeType(OnlineTelegramValue, typeof(T)));

                    // When the uploaded value cannot be written to the attribute, a drive default
                    // is stored instead, so the attribute never keeps a value that disagrees with
                    // the upload.
                    if (ac.Code == AttributeAccessCode.AccessCode.NotWritable)
                    {
                        ac = SetDefaultValueBasedOnAttrName<T>(logicalItem, ac, attributeName, symbolHandler);
                    }
                }
            }
            return ac;
        }

        /// <summary>
        /// sets the attribute with the initial value allowed for the drive
        /// </summary>
        /// <typeparam name="T">base type of attribute</typeparam>
        /// <param name="logicalItem">configobject</param>
        /// <param name="ac">accesscode that has the current status of the get operation</param>
        /// <param name="attributeName">name of the mdd variable</param>
        /// <param name="symbolValueHandler"> symbolValueHandler </param>
        /// <returns>updated accesscode</returns>
        private static AttributeAccessCode SetDefaultValueBasedOnAttrName<T>(IConfigObject logicalItem, AttributeAccessCode ac,
            string attributeName, ISymbolValueHandler symbolValueHandler) where T : IComparable
        {
            var controlMode = Convert.ToUInt16(symbolValueHandler.GetValue(2, 29003));

            UInt64 defaultValue = 0;
            if (attributeName == "TelegrammType")
            {                
                // The telegram fallback is 111 when the control mode read is 1. Otherwise it is 3
                // for a 1200 CPU and 105 for anything else. The supplementary fallback is 999, and
                // any other name falls back to 0.
                UInt64 defTelegValue = (UInt64) ((logicalItem.AttributeAccess.GetAnyAttribute<bool>("IsCPUType1200", ac.GetNew(), false)) ? 3L : 105L);
                defaultValue = (controlMode == 1) ? (UInt64)111 : defTelegValue;
            }
            if (attributeName == "SupplementaryTelegrammType")
            {
                defaultValue = (UInt64)999;
            }
            ac = logicalItem.AttributeAccess.SetAnyAttribute<T>(attributeName, (T)Convert.ChangeType(defaultValue, typeof(T)));
            return ac;
        }
        /// <summary>
        /// gets the paranum associated with the attribute name
        /// </summary>
        /// <param name="attributeName"></param>
        /// <returns>paranum</returns>
        private ushort GetParaNumBasedOnAttributeName(string attributeName)
        {
            ushort paraNum = 0;
            switch (attributeName)
            {
                case "TelegrammType":
                    paraNum = 922;
                    break;
                case "SupplementaryTelegrammType":
                    paraNum = 8864;
                    break;
                case "UserDefinedPZDReceiveType":
                    paraNum = 29150;
                    break;
                case "UserDefinedPZDSendType":
                    paraNum = 29151;
                    break;
                default:
                    // Only the four names listed here are accepted. Any other name throws instead
                    // of silently mapping to parameter 0.
                    throw new InvalidOperationException("Invalid attribute name: " + attributeName);
            }
            return paraNum;
        }
        /// <summary>
        /// Synchronize the hardware.
        /// This method refreshes the Hardware (configuration attributes).
        /// </summary>
        /// <param name="ac">Ac Variable of SetCurrentValue</param>
        private void SynchronizeHardwareForBrakeSettings(AttributeAccessCode ac)
        {            
            //Internally-Controlled-Brake
            Symbol EnableSequenceControl =  m_Symbols.getSymbol((ushort)2, (ushort)1215);
            bool CurrentBrakeValue = m_ConfigObject.AttributeAccess.GetAnyAttribute<bool>("CyvetraV90_BrakeSetting", ac.GetNew(), false);
            // A value of 1 enables the brake setting. Any other value, including null, which
            // converts to 0, disables it.
            if (System.Convert.ToInt32(EnableSequenceControl.CurrentValue) == 1)
            {
                if (!CurrentBrakeValue)
                {
                    m_ConfigObject.AttributeAccess.SetAnyAttribute<bool>("CyvetraV90_BrakeSetting", true);
                }
            }
            else
            {
                if (CurrentBrakeValue)
                {
                    m_ConfigObject.AttributeAccess.SetAnyAttribute<bool>("CyvetraV90_BrakeSetting", false);
                }
               
            }
        }     


        /// <summary>
        /// Synchronize the hardware.
        /// This method refreshes the Hardware (configuration attributes).
        /// Synchronize control mode between Hardware config and Commissioning editor.
        /// </summary>
        /// <param name="ac">Ac Variable of SetCurrentValue</param>
        private void SynchronizeHardwareForControlMode(AttributeAccessCode ac)
        {
            //Control model selection P29003 
            Symbol ControlModeSelection = m_Symbols.getSymbol((ushort)2, (ushort)29003);
            bool CurrentEposValue = m_ConfigObject.AttributeAccess.GetAnyAttribute<bool>("CyvetraV90_ControlModeSetting", ac.GetNew(), false);
            // Mode 2 clears the setting and mode 1 sets it. Any other mode leaves the attribute
            // unchanged.
            switch (System.Convert.ToInt32(ControlModeSelection.CurrentValue))
            {
                case 2:
                    {
                        if (CurrentEposValue)
                        {
                            m_ConfigObject.AttributeAccess.SetAnyAttribute<bool>("CyvetraV90_ControlModeSetting", false);
                        }
                        break;
                    }
                case 1:
                    {
                        if (!CurrentEposValue)
                        {
                            m_ConfigObject.AttributeAccess.SetAnyAttribute<bool>("CyvetraV90_ControlModeSetting", true);
                        }
                        break;
                    }
            }
        }

        CommandResult OnSetAttribute()
        {
            if (m_Symbols.CommitWithAttributeAccess())
            {
                return new CommandResult(CommandReturnCodes.Executed);
            }
            return new CommandResult(CommandReturnCodes.ValidationFailed);
        }

        #endregion

        #region ISettingsProvider Members
        object ISettingsProvider.getSetting(String setting)
        {
            if(m_Settings == null)
            {
                return null;
            }

            object settingValue;
            m_Settings.TryGetValue(setting, out settingValue);

            return settingValue;
        }

        void ISettingsProvider.setSetting(String setting, object value)
        {
            if(m_Settings == null)
            {
                m_Settings = new Dictionary<string, object>();
            }

            object settingValue;
            // remove setting if value is null
            if ((value == null) && (m_Settings.TryGetValue(setting, out settingValue)))
            {
                m_Settings.Remove(setting);
                return;
            }
            // override the setting with the new value
            if (value != null)
            {
                m_Settings[setting] = value;
            }
        }
        #endregion

        /// <summary>
        /// Handles the Create operation.
        /// </summary>
        /// <param name="sender"><see cref="IBaseActions"/>. Must not be null.</param>
        /// <param name="eventArgs">Additional information regarding action with subscriber specific data. Otherwise "null" will be delivered.</param>
        private void OnCreate(object sender, ActionInitEventArgs eventArgs)
        {
            // The clock-sync copy is registered for step 9001 of the create action, so it runs
            // once the telegram items exist.
            eventArgs.ActionManager.RegisterForStep(9001, UpdateClockSyncAttribute);
        }

        void UpdateClockSyncAttribute(int sequenceNumber, IActionData data)
        {
          UpdateClockSyncAttribute();
        }

        /// <summary>
        /// Handles the exchange of the device with another one.
        /// </summary>
        /// <param name="sender"><see cref="IBaseActions" />. Must not be null.</param>
        /// <param name="e">Additional information regarding action with subscriber specific data. Otherwise "null" will be delivered.</param>
        private void OnExchangeInit(object sender, ActionInitEventArgs e)
        {
            IExchangeActionData data = (IExchangeActionData)e.ActionData;
            bool bProceed = true;

            if (null != data)
            {
                AttributeAccessCode ac = new AttributeAccessCode();
                IConfigBase config = data.CurrentObject;
                ac.Reset();
                // Check if the new firmware is newer than the firmware of the drive
                String cfg_fwVersion = config.AttributeAccess.GetAnyAttribute<string>("FwVersion", ac, null);
                String old_fwVersion = ((IActionDataExchangeItem)data.FirstItem).ConfigObjectType.GetTypeAttribute("FwVersion").Value;
                String old_orderNumber = config.AttributeAccess.GetAnyAttribute<string>("OrderNumber", ac, null);
                String new_orderNumber = ((IActionDataExchangeItem)data.FirstItem).ConfigObjectType.GetTypeAttribute("OrderNumber").Value;
                // The firmware check compares strings ordinally with the invariant culture, so
                // "V1.10" sorts before "V1.9". The order-number hint is logged only when the
                // firmware check passed.
                if (e.ActionManager.IsCheckOnly && data.FeedbackContext != null
                    && (data.GetRoles(AcfManager.ConfigObject) & ActionRoles.Requestor) != 0)
                {
                    if (config != null
                        && String.Compare(cfg_fwVersion, old_fwVersion, StringComparison.InvariantCulture) > 0)
                    {
                        MessageCellParameters messageParameters = new MessageCellParameters((ILocationNavigator)null, null);
                        data.FeedbackContext.Log("CyvetraV90.Messages","Text_ExchangeNotPossible", DisplayStrategy.BailOut, messageParameters);
                        data.ReturnCode = ActionReturnCode.CheckFailed;
                        bProceed = false;
                    }
                    if (bProceed && String.Compare(old_orderNumber, new_orderNumber, StringComparison.InvariantCulture) != 0)
                    {
                        MessageCellParameters messageParameters = new MessageCellParameters((ILocationNavigator)null, null);
                        data.FeedbackContext.Log("CyvetraV90.Messages","Text_ResetToTactoryInformation", DisplayStrategy.BailOut, messageParameters);
                    }
                }

                // The post-exchange reset is registered only for a real run, by the requesting
                // object, when the firmware is not newer and the order number differs. These are
                // the same conditions the check run reported.
                if ( (!e.ActionManager.IsCheckOnly)
                    && (data.GetRoles(AcfManager.ConfigObject) & ActionRoles.Requestor) != 0
                    && String.Compare(cfg_fwVersion, old_fwVersion, StringComparison.InvariantCulture) <= 0
                    && String.Compare(old_orderNumber, new_orderNumber, StringComparison.InvariantCulture) != 0 )
                {
                    
                    e.ActionManager.RegisterForStep(6000, PostExchange);
                }
            }
        }

        private void CreateMain(int sequenceNumber, IActionData data)
        {
            InitData(105);
            UpdateClockSyncAttribute();
        }

        private void UpdateClockSyncAttribute()
        {
            var attributeAccessCode = new AttributeAccessCode();
            var linkedObjects = ((IConfigObject)m_ConfigObject).LinkAccess.GetLinkedObjects((int)DeviceItemData.LogicallyDependentItems);
            foreach(IConfigObject logicalItem in linkedObjects)
            {
                var logicalItemName = logicalItem.AttributeAccess.GetAnyAttribute<string>("Name", attributeAccessCode, String.Empty);
                if(logicalItemName.StartsWith("Telegram"))
                {
                    bool ClockSync = logicalItem.AttributeAccess.GetAnyAttribute<bool>("ClockSyncModeLocal", attributeAccessCode, false);
                    if (attributeAccessCode.IsOkay)
                    {
                        logicalItem.AttributeAccess.SetAnyAttribute<bool>("ClockSyncMode", ClockSync);
                    }
                    // Only the first telegram item is updated. ClockSyncMode is copied from
                    // ClockSyncModeLocal only when that read succeeded.
                    break;
                }
            }      
        }

        private void InitData(ushort TelegramID)
        {
            var accessCode = new AttributeAccessCode();
            // When the attribute is missing, the power module type falls back to 5872u, and that
            // key must exist in PowerModules.
            UInt32 idPowerModuleType = AcfManager.ConfigObject.AttributeAccess.GetAnyAttribute<UInt32>("CyvetraV90_P_PowerModuleType", accessCode, 5872u);

            // Adopt the data types from the symbols.
            ((ISymbols)this).getSymbolDescriptions();


            var powerModuleSelected = this.m_Symbols.SymbolDescriptions.PowerModules[idPowerModuleType];

            // set motor type
            var motorTypes = powerModuleSelected.MotorTypes;
            MotorType motorTypeSelected = null;
            // The first motor type with an Id other than 0 is used. If there is none,
            // motorTypeSelected stays null and the next line throws.
            foreach (MotorType motorType in motorTypes)
            {
                if (motorType.Id != 0)
                {
                   motorTypeSelected = motorType; // save  the motor type for the message
                   break;
                }
            }
            m_Symbols.getSymbol((ushort)2, (ushort)29000).CurrentValue = motorTypeSelected.Id;

            // set motor dependent data
            Symbol motorSelectedSymbol = m_Symbols.getSymbol((ushort)2, (ushort)29006);
            motorSelectedSymbol.CurrentValue = Symbol.ConvertTo(motorSelectedSymbol.DataType, powerModuleSelected.Voltage);
            Utilities.SetMotorDependentData(motorTypeSelected, this);

            // prepare the telegram configuration
            m_Symbols.getSymbol((ushort)2, (ushort)922).CurrentValue = TelegramID;
            
            m_Symbols.getSymbol((ushort)2, (ushort)29027).CurrentValue = 360;
            m_Symbols.getSymbol((ushort)2, (ushort)29027).CurrentValue = 360;
            // Missing parameters are filled in, then the change list is cleared and the symbols
            // are committed, so initialization does not show up as user changes.
            UpdateDoMissingParameters();
            ClearChangedDoParameters();
            m_Symbols.Commit();

        }

        /// <summary>
        /// Synchronize values with the MToDoSyncService which has been called for parameters with changed values
        /// </summary>
        public void UpdateDoMissingParameters()
        {
            ToDoMissingParametersHandler toDoMissingParametersHandler = new ToDoMissingParametersHandler(new SymbolValueHandler(this, this));
            toDoMissingParametersHandler.SetParameter();
        }


        public void ClearChangedDoParameters()
        {
            m_Symbols.ClearDoParameters();
        }

        private void PostExchange(int sequenceNumber, IActionData data)
        {
            // synchronized the symbols
            if (m_Symbols == null)
            {
                ((ISymbols)this).getSymbolDescriptions();
            }

            // A fresh empty blob replaces the stored parameters. The symbols are then rebuilt from
            // it and the brake setting is cleared, which resets the drive data after the exchange.
            CoreBlob blob = new CoreBlob();
            if(null != blob)
            {
                ((IConfigObject) data.CurrentObject).AttributeAccess.SetAnyAttribute<CoreBlob>("CyvetraV90_P_Parameters", blob);
            }
            

            m_Symbols.InitSymbols(blob, true);
            ((IConfigObject)m_ConfigObject).AttributeAccess.SetAnyAttribute<bool>("CyvetraV90_BrakeSetting", false);
        }


        /// <summary>
        /// Sets the numbered attribute value.
        /// </summary>
        /// <param name="methodData">The methodData that has the parameters.</param>
        private void GenericMethod_SetParameters(IMethodData methodData)
        {
            foreach (String name in methodData.Arguments.AllKeys)
            {
                Object value = methodData.Arguments[name];
                // Argument names are parameter numbers in text form, and all of them address drive
                // object 2. A name that is not a number throws FormatException.
                UInt16 paraNum = Convert.ToUInt16(name);
                ((ISymbols)this).getSymbol((ushort)2, paraNum).CurrentValue = value;

                var ioConnectors = ((IConfigObject)methodData.ConfigObject).LinkAccess.GetObjects("LinkNavigator", "GetIODeviceConnector");

                // A value of 111 or 1 sets the sync role of the first IO connector to 0. The check
                // applies to each argument, whatever parameter it names, and ioConnectors must
                // hold at least one entry.
                if(Convert.ToUInt16(value) == (UInt16)111 || Convert.ToUInt16(value) == (UInt16)1){

                    ((IConfigBase)ioConnectors[0]).AttributeAccess.SetAnyAttribute<Byte>("PnIrtSyncRole", (Byte)0);

                }
                ((ISymbols)this).Commit();

            }
            methodData.ReturnValue = true;
        }


        /// <summary>
        /// Manages editor states. 
        /// </summary>
        /// <param name="methodData">The methodData that has the parameters.</param>
        private void GenericMethod_OnPostEditorSupportEditorState(IMethodData methodData)
        {
            // The cast requires that EditorStateId exists and is boxed as uint. It is evaluated
            // before the editor check, so other editors must supply it too.
            var stateFlags = (uint)methodData.Arguments["EditorStateId"];

            if ((methodData.Arguments["EditorId"] == null) || ((string)methodData.Arguments["EditorId"] != "CommissioningEditor"))
            {
                return;
            }

            if ((string)methodData.Arguments["EditorId"] == "CommissioningEditor")
            {
                if ((stateFlags & 0x10000u) == 0x10000u)
                {
                    if(null != ((ISymbols)this).MastercontrolController)
                    {
                        bool enable = m_MastercontrolController.IsRunning;
                    }
                }
                // Bit 0x20000 in operative mode removes the GetPanelMode setting. A null value
                // removes the key, and a later getSetting then returns null.
                if ((stateFlags & 0x20000u) == 0x20000u && (m_ConfigObject.OperationalMode & OperationalModes.Operative) == OperationalModes.Operative)
                {
                    // trigger panel mode evaluation command
                    ((ISettingsProvider)this).setSetting("GetPanelMode", null);
                }
            }
        }
        private void GenericMethod_GetParameters(IMethodData methodData)
        {
            foreach (KeyValuePair<string, object> pair in methodData.Arguments)
            {
                UInt16 paraNum = Convert.ToUInt16(pair.Key);
                // Each argument overwrites ReturnValue, so only the last requested parameter is
                // returned.
                methodData.ReturnValue = m_Symbols.getSymbol((ushort)2, paraNum).CurrentValue;
            }
        }

        private void GenericMethod_GetUndoDescription(IMethodData methodData)
        {
            methodData.ReturnValue = m_CurrentUndoString;
        }

        #region IOnlineFunctionProvider members
        void IOnlineFunctionProvider.DoOperation(String operationName, object argument, ICoreObject onlineTarget)
        {
            if (operationName != "DiagFctResetToFactory") throw new NotSupportedException();

            try
            {
                // The IM identification entries are cleared on the drive only when RetainIMData is
                // explicitly false. A missing key keeps them.
                if (((NameObjectCollection)argument)["RetainIMData"] != null)
                    if ((bool)((NameObjectCollection)argument)["RetainIMData"] == false)
                    {
                        Symbol imDataIdentifier = (Symbol)m_Symbols.getSymbol(1, 8806);
                        Symbol imDataEqId = (Symbol)m_Symbols.getSymbol(1, 8807);
                        Symbol imDataRevision = (Symbol)m_Symbols.getSymbol(1, 8808);

                        imDataIdentifier.CurrentValue = null;
                        imDataEqId.CurrentValue = null;
                        imDataRevision.CurrentValue = null;


                        ((ISymbolWriter)this).WriteSync(imDataIdentifier);
                        ((ISymbolWriter)this).WriteSync(imDataEqId);
                        ((ISymbolWriter)this).WriteSync(imDataRevision);
                    }

                // Resetting to factory setting using DCP protocol!
                IEthernetDiscoverNode discovery = null;
                // The factory reset runs over a separate DCP connection. Nothing happens when the
                // node is not an Ethernet discover node.
                var connection = this.OnlineAccess.ConnectionService.ConnectToOnline(m_ConfigObject.CoreObject, "DCP", OnlineConnectionModes.NormalMode, null);
                if (connection != null)
                {
                    discovery = connection.Node as IEthernetDiscoverNode;
                }
                if (discovery != null)
                {
                    discovery.ResetToFactory(ResetToFactorySuboptions.DevFuncReset, ResetToFactoryBlockQualifier.Data);
                }
                connection.Disconnect();
            }
            catch (Exception)
            {
                throw new NotSupportedException();
            }
        }

        System.IAsyncResult IOnlineFunctionProvider.BeginOperation(String operationName, object argument, ICoreObject onlineTarget, AsyncCallback callback, object state)
        {
            throw new NotSupportedException();
        }

        void IOnlineFunctionProvider.EndOperation(System.IAsyncResult asyncResult)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region IDisposable Memebers

        [SuppressMessage("IDisposablePattern", "DisposeDeclarationRecognizer:Dispose Declaration", Justification = "Base class does not implement IDisposable, therefore can not call base implementation of Dispose. Since class contains resources to be disposed, use IDisposable and Dispose() to free up managed resources.")]
        public void Dispose ()
        {
            // Only the reader and writer are released. Callers must still unregister through
            // PrepareRemove.
            m_SymbolReader?.Dispose();
            m_SymbolWriter?.Dispose();
        }
        #endregion
    }
}
