using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.FrameApplication.WindowManager;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Application.Services.Printing.PropertyPrinting;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using IServiceProvider = System.IServiceProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.Acf
{
    /// <summary>
    /// Main class for the drive
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Acf("AcfGaNDrive", 14, 0, 0, 0)]
    public sealed partial class AcfGaNDrive : Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf.AcfBase, Interfaces.ISymbols, ISymbolWriter, ISymbolReader, IDriveCommand, IOnlineNotification, ICommandTarget, IDlc, ISettingsProvider, IOnlineFunctionProvider
    {
        private const string OnlineServiceId = "Siemens.Automation.DomainServices.OnlineService";
        private const string CommandProcessorId = "Siemens.Automation.CommonServices.CommandProcessor";

        /// <summary>
        /// With D-Contoller the drive logic is part of the firmware and can't be executed locally.
        /// </summary>
        private MCP m_DrvMCP = null;

        /// <summary>
        /// Current DriveObject instance
        /// </summary>
        private Acx.Drives m_Drives = null;

        /// <summary>The state observer.</summary>
        private StateObserver m_StateObserver;

        /// <summary> The drive logic</summary>
        private DriveLogic m_DriveLogic;

        /// <summary>The online service: object for the intermediate communication between the project and the online objects and online notification. (CPU, PC, Plcsim, CompactCPU)</summary>
        private IOnlineService m_onlineService = null;

        /// <summary>The working context.</summary>
        private IWorkingContext m_WorkingContext = null;

        /// <summary>if Option package Safety is installed this is true</summary>
        private bool m_IsOptionPackageSafetyInstalled = false;

        /// <summary>The configuration object.</summary>
        private IConfigBase m_ConfigObject;

        /// <summary> The symbols </summary>
        private SymbolProvider.Symbols m_Symbols = null;

        /// <summary>
        /// Handles all online transactions
        /// </summary>
        private OnlineAccess m_OnlineAccess = null;

        /// <summary>
        /// reading procedures
        /// </summary>
        private SymbolReader m_SymbolReader = null;

        /// <summary>
        /// Writing procedures
        /// </summary>
        private SymbolWriter m_SymbolWriter = null;

        /// <summary>
        /// storage for the parameter provider of an object
        /// </summary>
        private Dictionary<string, object> m_Settings;

        private ActionInitEventHandler m_OnPaste = null;
        private ActionInitEventHandler m_OnCreate = null;
        private ActionInitEventHandler m_OnExchangeInit = null;

        /// <summary>
        /// Class for executing PCD commands
        /// </summary>
        private ICommandProcessor m_CommandProcessor;

        // Variable to store the current undo capable command name
        private String m_CurrentUndoString;

        /// <summary>
        /// Current online notification state of the device
        /// </summary>
        private bool m_onlineNotificationState;

        /// <summary>
        /// Method for getting the current download compare status of a drive
        /// </summary>
        /// <param name="data">Reference object of the Siemens PCD (Project Comparison and Download).
        /// None online information like Firmware and MLFB is available.</param>
        public void getDownloadCompareState(IMethodData data)
        {
            if (data == null)
                return;

            string[] tDataArray = null;
            IConfigBase tOffline = data.ConfigObject;
            if (tOffline != null)
            {
                // In the plain compare, the offline object is passed as both reference and target.
                // The online values come from the device reads inside GetCompareStatus in both
                // variants.
                GetCompareStatus(tOffline, tOffline, ref tDataArray);
                data.ReturnValue = tDataArray;
            }
        }

        /// <summary>
        /// Method for getting the current download compare status of a drive
        /// </summary>
        /// <param name="data">Reference and target object of the Siemens PCD (Project Comparison and Download).
        /// Online information like Firmware and MLFB is available.</param>
        public void getExtendedDownloadCompareState(IMethodData data)
        {
            if (data == null)
                return;

            string[] tDataArray = null;
            IConfigBase tOffline = data.ConfigObject as IConfigBase;
            // The "OnlineTarget" argument must be present and be an IConfigBase, otherwise the
            // cast throws. A null target leaves ReturnValue unset.
            IConfigBase tOnline = (IConfigBase)data.Arguments["OnlineTarget"];

            if (tOffline != null && tOnline != null)
            {
                GetCompareStatus(tOffline, tOnline, ref tDataArray);
                data.ReturnValue = tDataArray;
            }
        }

        private Symbol m_IMDataSymbol = null;
        private Symbol IMDataSymbol
        {
            get
            {
                if (null == m_IMDataSymbol)
                    m_IMDataSymbol = ((Interfaces.ISymbols)this).GetSymbol(8820, (ushort)2);
                return m_IMDataSymbol;
            }
        }

        /// <summary>
        /// Create PCD status field string infos
        /// </summary>
        /// <param name="offlineTarget">Target or reference object</param>
        /// <param name="onlineTarget">Reference or Target object</param>
        /// <param name="state">result status strings</param>
        private void GetCompareStatus(IConfigBase offlineTarget, IConfigBase onlineTarget, ref string[] state)
        {
            MultiLanguageString onlineMLFB = offlineTarget.ConfigObjectType.GetMultiLanguageString("Text_order_number");
            MultiLanguageString onlineFirmware = offlineTarget.ConfigObjectType.GetMultiLanguageString("Text_Firmware_version");
            AttributeAccessCode accessCode = new AttributeAccessCode();
            OnlineOfflineResult mlfbResult = OnlineOfflineResult.UserDecision;
            // Both online reads go through this drive's own symbols and online access, not through
            // the target objects passed in. An empty result feeds into the comparisons as "not
            // available".
            string onlineMlfb = ((Interfaces.ISymbols)this).ReadOnlineMlfbData();
            string onlineVersion = ((Interfaces.ISymbols)this).ReadOnlineVersionData();

            // Only entries 0 (order number) and 1 (firmware) are filled. Entries 2 and 3 stay null
            // in the returned array.
            string[] tDataArray = new string[4];

            /* Compare on MLFB  */
            string offlineMlfb = offlineTarget.AttributeAccess.GetAnyAttribute<string>("OrderNumber", accessCode.GetNew(), string.Empty);
            // GetNew starts a fresh access code for each attribute read, so the firmware check
            // below does not see the result of the order number read.
            if (accessCode.Code == AttributeAccessCode.AccessCode.AccessSucceeded)
            {
                mlfbResult = CheckMlfb(onlineMlfb, offlineMlfb);
                // Each row has the form "label,\tonline,\toffline,\tresult", where result is the
                // integer value of OnlineOfflineResult, for example 0 for equal and -4 for not
                // equal.
                tDataArray[0] = onlineMLFB.ToString() + ",\t" + onlineMlfb + ",\t" + offlineMlfb + ",\t" + ((int)mlfbResult).ToString(); 
            }
            else
            {
                // If the project attribute cannot be read, the row holds only the online value, a
                // "???" placeholder and 1, the value of UserDecision, and has no label column.
                tDataArray[0] = onlineMlfb + ",\t ???,\t 1";
            }

            /* compare on firmware */
            string offlineFirmware = offlineTarget.AttributeAccess.GetAnyAttribute<string>("FwVersion", accessCode.GetNew(), string.Empty);
            if (accessCode.Code == AttributeAccessCode.AccessCode.AccessSucceeded)
            {
                // The firmware result reuses the same local variable. Rows 0 and 1 are formatted
                // before it is overwritten, so they do not interfere.
                mlfbResult = CheckFwVersion(onlineVersion, offlineFirmware);
                tDataArray[1] = onlineFirmware.ToString() + ",\t" + onlineVersion + ",\t" + offlineFirmware + ",\t" + ((int)mlfbResult).ToString(); 
            }
            else
            {
                tDataArray[1] = onlineVersion + ",\t ???,\t 1";
            }
            state = tDataArray;
        }

        /// <summary>
        /// Compare if MLFBs are equal. Only tolerated bit are with wildcards in the offline datafile
        /// </summary>
        /// <param name="onlineMlfb">current read online Mlfb string</param>
        /// <param name="offlineMlfb">current read offline Mlfb string</param>
        /// <returns>Enum result</returns>
        internal static OnlineOfflineResult CheckMlfb(string onlineMlfb, string offlineMlfb)
        {
            OnlineOfflineResult mlfbResult = OnlineOfflineResult.MlfbNotAvailable;

            try
            {
                // If either order number is empty, the result stays MlfbNotAvailable and no
                // comparison is made.
                if ((onlineMlfb.Length > 0) && (offlineMlfb.Length > 0))
                {
                    // The online order number is first checked against the fixed type pattern. A
                    // device that does not match that pattern gives OnlineNeOffline, whatever the
                    // offline value is.
                    if (MatchWildcardMlfbString("6BK1 136-6AB00-0BU0", onlineMlfb) == true)		// compare with STO
                    {
                        // Here the offline order number acts as the pattern, so wildcards are
                        // allowed only on the offline side and the online value must fill every
                        // position.
                        if (MatchWildcardMlfbString(offlineMlfb, onlineMlfb) == true)
                        {
                            mlfbResult = OnlineOfflineResult.OnlineEqualOffline;		// all fields of the online data are in the possible offline mlfbs
                        }
                        else
                        {
                            // The device matches the type but differs from the project entry, so
                            // the result is left to the user.
                            mlfbResult = OnlineOfflineResult.UserDecision;
                        }
                    }
                    else
                    {
                        mlfbResult = OnlineOfflineResult.OnlineNeOffline;
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }

            return mlfbResult;
        }

        /// <summary>
        /// Compare MLBFs with wildcards
        /// </summary>
        /// <param name="pattern">Mlfb with optional Wildcards. Only allowed * and x in this string</param>
        /// <param name="input">Mlfb</param>
        /// <returns>true = match.</returns>
        private static bool MatchWildcardMlfbString(string pattern, string input)
        {
            // Each pattern character becomes either "." (for '*' or lowercase 'x') or a
            // one-character class holding the literal character. The result is anchored at both
            // ends, so input and pattern must have the same length.
            string newPattern = @"^";

            // The pattern "6BK1*" becomes "^[6][B][K][1].$". It matches "6BK1A" but neither "6BK1"
            // nor "6BK1AB". Only lowercase 'x' is a wildcard; uppercase 'X' must match literally.
            foreach (char c in pattern)
            {
                if (c == '*' || c == 'x')
                    newPattern += ".";
                else
                    newPattern += "[" + c + "]";
            }
            newPattern += "$";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(newPattern);
            return reg.IsMatch(input);
        }

        /// <summary>
        /// Compare all fields the firmware 
        /// </summary>
        /// <param name="onlineFwVersion">USW version of the drive</param>
        /// <param name="offlineFwVersion">USW version in the offline project</param>
        /// <returns>Compare result</returns>
        internal static OnlineOfflineResult CheckFwVersion(string onlineFwVersion, string offlineFwVersion)
        {
            OnlineOfflineResult firmwareResult = OnlineOfflineResult.OnlineNeOffline;		// exchange
            if (onlineFwVersion.Length > 0 && offlineFwVersion.Length > 0)
            {
                // Slot 0 holds the single leading prefix character, and slots 1 to 3 hold the
                // numeric fields. "V4.1.14" becomes ["V","4","1","14"].
                string[] versionOnlineDigit = new string[4];	// "USW" + version split in 4 digits eg V06.01.01.01
                string[] versionOfflineDigit = new string[4];	// "USW" + version split in 4 digits eg. V07.02.01.01
                versionOnlineDigit[0] = onlineFwVersion[0].ToString();
                versionOfflineDigit[0] = offlineFwVersion[0].ToString();
                char[] splitter = { ' ', '.', ',', ';', ':', '-' };
                // The text after the prefix must split into at most three fields. CopyTo into a
                // four-slot array starting at index 1 throws if there are more. Empty fields from
                // doubled separators are removed, so "V4..1" gives ["V","4","1",null].
                onlineFwVersion.Substring(1).Split(splitter, StringSplitOptions.RemoveEmptyEntries).CopyTo(versionOnlineDigit, 1);
                offlineFwVersion.Substring(1).Split(splitter, StringSplitOptions.RemoveEmptyEntries).CopyTo(versionOfflineDigit, 1);

                // A different prefix character is left to the user, not reported as a mismatch.
                if (versionOnlineDigit[0] == versionOfflineDigit[0])		// USW versions are equal
                {
                    // A different first numeric field means the versions are not equal.
                    if (versionOnlineDigit[1] == versionOfflineDigit[1])      // Main version are equal
                    {
                        // Only the first two numeric fields are compared strictly. A difference in
                        // the second field asks the user, and the third field is never looked at.
                        // So "V4.1.14" and "V4.1.20" count as equal, while "V4.2.14" against
                        // "V4.1.14" gives UserDecision.
                        if (versionOnlineDigit[2] == versionOfflineDigit[2])     // bugfix version are equal//hotfix version are equal
                        {
                            firmwareResult = OnlineOfflineResult.OnlineEqualOffline;	// version equal
                        }
                        else
                            firmwareResult = OnlineOfflineResult.UserDecision;		// only bugfix are not equal
                    }
                    else
                        firmwareResult = OnlineOfflineResult.OnlineNeOffline;        // main versions are different
                }
                else
                    firmwareResult = OnlineOfflineResult.UserDecision;
            }
            else
                firmwareResult = OnlineOfflineResult.OnlineNeOffline;            // no version available

            return firmwareResult;
        }

        /// <summary>
        /// Is only <c>true</c> if engineering supports safety functions.
        /// </summary>
        public bool IsOptionPackageSafetyInstalled
        {
            get { return m_IsOptionPackageSafetyInstalled; }
        }

        /// <summary>
        /// Gets the OnlineService instance
        /// </summary>
        internal IOnlineService OnlineService
        {
            get
            {
                if (m_onlineService == null)
                {
                    m_onlineService = m_WorkingContext.DlcManager.Load(OnlineServiceId) as IOnlineService;
                }

                return m_onlineService;
            }
        }

        /// <summary>
        /// Gets the target offline object.
        /// </summary>
        internal ICoreObject TargetOfflineObject
        {
            get
            {
                try
                {
                    ICoreObject target = null;
                    // Maps the target to its offline object. If the lookup fails or throws, the
                    // target itself is returned, which can also be null.
                    if (OnlineService != null)
                        target = OnlineService.FindOfflineObject(GetTarget);
                    return target != null ? target : GetTarget;
                }
                catch (Exception)
                {
                    return GetTarget;
                }
            }
        }

        /// <summary>
        /// Gets the target object of ACF.
        /// </summary>
        internal ICoreObject GetTarget
        {
            get
            {
                // More exactly: attach to CPU if at Drive module
                IConfigBase cpu = Siemens.Welrator.HwConfiguration.Basics.Utilities.NavigationUtilities.GetCpuOfModule(m_ConfigObject);
                if (cpu != null)
                    return cpu.CoreObject;

                IConfigObject target = null;

                IConfigObjectCollection LinkCol = m_ConfigObject.LinkAccess.GetObjects("LinkNavigator", "GetTarget");
                if (LinkCol.Count == 1)
                {
                    target = LinkCol[0];
                    if (target != null)
                    {
                        //more exactly: attach to CPU if at Drive module
                        return target.ConfigObject.CoreObject;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Method for getting the online access if connection is established
        /// </summary>
        internal OnlineAccess OnlineAccess
        {
            get
            {
                // Created lazily and kept once created. If no online counterpart exists yet, the
                // property returns null and tries again on the next access.
                if (m_OnlineAccess == null)
                {
                    ICoreObject onlineObject = null;

                    // For an offline project object, the connected online counterpart is looked
                    // up. When there is no online service, or the config object is already an
                    // online object, that object itself is used.
                    if (OnlineService != null && !OnlineService.IsOnlineObject(m_ConfigObject.CoreObject))  // If we have a offline object setup the online access object
                    {
                        // Get online access object using selected object.
                        onlineObject = OnlineService.GetOnlineObject(m_ConfigObject.CoreObject, 
                                                                        false, OnlineCreateMode.Connected);
                        if (onlineObject != null)
                        {
                            m_OnlineAccess = new OnlineAccess(m_WorkingContext, onlineObject);
                        }
                    }
                    else // if we have a online object not necessary setup online access
                    {
                        m_OnlineAccess = new OnlineAccess(m_WorkingContext, m_ConfigObject.CoreObject);  // Current config object is the Online object
                    }
                }

                return m_OnlineAccess;
            }
        }

        /// <summary>
        /// Gets the PCD command processor. 
        /// </summary>
        private Siemens.Automation.CommonServices.ICommandProcessor CommandProcessor
        {
            get
            {
                if (m_CommandProcessor == null)
                {
                    m_CommandProcessor = m_WorkingContext.DlcManager.Load(CommandProcessorId) as Siemens.Automation.CommonServices.ICommandProcessor;
                }
                return m_CommandProcessor;
            }
        }

        #region ISymbolReader,ISymbolWriter

        /// <summary>
        /// Gets the symbol reader of the drive.
        /// </summary>
        private SymbolReader SymbolReader
        {
            get
            {
                if (m_SymbolReader == null)
                {
                    // The reader keeps the online access object that exists when it is first
                    // created. A later OnlineAccess instance does not reach an already created
                    // reader. The same holds for the writer below.
                    m_SymbolReader = new SymbolReader(OnlineAccess, m_WorkingContext, m_ConfigObject);
                }
                return m_SymbolReader;
            }
        }

        /// <summary>
        /// Gets the symbol writer of the drive.
        /// </summary>
        private SymbolWriter SymbolWriter
        {
            get
            {
                if (m_SymbolWriter == null)
                {
                    m_SymbolWriter = new SymbolWriter(OnlineAccess, m_WorkingContext, m_ConfigObject);
                }
                return m_SymbolWriter;
            }
        }
        #endregion // ISymbolReader,ISymbolWriter

        /// <summary>
        /// Initializes a new instance of the AcfGaNDrive class.
        /// </summary>
        /// <param name="acfInfo">The acf info.</param>
        public AcfGaNDrive(IAcfInfo acfInfo) : base(acfInfo)
        {
        }

        /// <summary>
        /// Initialization of the AcfGaNDrive class.
        /// </summary>
        /// <param name="mgr">The manager.</param>
        public override void InitAcf(IAcfManager mgr)
        {
            this.m_CurrentUndoString = "";

            //instantiate the parent class
            base.InitAcf(mgr);

            m_ConfigObject = mgr.ConfigObject;

            // Attach ACF to working context
            m_WorkingContext = m_ConfigObject.EvvazaBasicsFacade.WorkingContext;

            // Action events are not registered in simulation mode. PrepareRemove checks each
            // handler for null before unregistering because of this.
            if (!m_ConfigObject.OperationalMode.HasFlag(OperationalModes.Simulation))
            {
                // Register for action events here
                IBaseActions actions = AcfManager.ConfigObject.BaseActions;

                this.m_OnPaste = new ActionInitEventHandler(this.OnPaste);
                this.m_OnExchangeInit = new ActionInitEventHandler(this.OnExchangeInit);
                this.m_OnCreate  = new ActionInitEventHandler(this.OnCreate);

                actions.CopyInit += m_OnPaste;
                actions.ExchangeInit += m_OnExchangeInit;
                actions.CreateInit += m_OnCreate;
            }

            m_IsOptionPackageSafetyInstalled = false;

            IProductVersionService srv = (IProductVersionService)m_WorkingContext.DlcManager.Load(@"Siemens.Automation.CommonServices.ReleaseManagement.ProductVersionService");
            if (srv != null)
            {
                // The safety option counts as installed if any option package id contains this
                // prefix, whatever its version.
                foreach (IProductVersion version in srv.GetProductVersions(ProductType.OptionPackage))
                {
                    // OP Safety IDs: "Siemens.Welrator.STEP7.Safety:V10.0.0.0"
                    if (version.Id.Contains("Siemens.Welrator.STEP7.Safety:"))
                    {
                        m_IsOptionPackageSafetyInstalled = true;
                        break;
                    }
                }
            }

            // Register for online status change
            if (OnlineService != null)
            {
                OnlineService.RegisterForOnline(this);
            }

            // Multicast method for printing
            AcfManager.ConfigObject.BaseActions.RegisterMulticastMethod("ProcessPrintAnchor", 5000, this.ProcessPrintAnchor);
        }

        /// <summary>
        /// Free resources.
        /// </summary>
        public override void PrepareRemove()
        {
            // Unregisters from online notifications before the base class releases its members.
            // The event handlers are detached after base.PrepareRemove, using the actions object
            // fetched before that call.
            if (OnlineService != null)
                OnlineService.UnregisterForOnline(this);

            AcfManager.BaseActions.UnregisterMethod("DCSetParameters");
            AcfManager.BaseActions.UnregisterMethod("DCGetParameters");
            AcfManager.BaseActions.UnregisterMethod("GetUndoDescription");
            AcfManager.BaseActions.UnregisterMethod("OnPostEditorSupportEditorState");
            AcfManager.BaseActions.UnregisterMethod("getDownloadCompareState");
            AcfManager.BaseActions.UnregisterMethod("getExtendedDownloadCompareState");
            AcfManager.BaseActions.UnregisterMethod("ProcessPrintAnchor");
            AcfManager.BaseActions.UnregisterMethod("ConfigBaseTest");

            IBaseActions actions = AcfManager.ConfigObject.BaseActions;

            // free members of base class
            base.PrepareRemove();

            // unregister here
            if (m_OnPaste != null)
            {
                actions.CopyInit -= this.m_OnPaste;
                this.m_OnPaste = null;
            }
            if (m_OnExchangeInit != null)
            {
                actions.ExchangeInit -= this.m_OnExchangeInit;
                this.m_OnExchangeInit = null;
            }
            if (m_OnCreate != null)
            {
                actions.CreateInit -= this.m_OnCreate;
                this.m_OnCreate = null;
            }

        }

        /// <summary>
        /// Final part of acf initialization, e.q. register ACF to methods/interfaces
        /// </summary>
        public override void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode)
        {
            base.PostInitAcf(mgr, operationalMode);

            if (mgr != null)
            {
                IBaseActions actions = mgr.ConfigObject.BaseActions;
                // The parameter and undo methods are registered only when both action objects
                // exist. The compare methods are registered on the config object's actions in any
                // case.
                if ((actions != null) && (AcfManager != null) &&
                    (AcfManager.BaseActions != null))
                {
                    AcfManager.BaseActions.RegisterMethod("DCSetParameters", this.GenericMethod_SetParameters);

                    AcfManager.BaseActions.RegisterMethod("DCGetParameters", this.GenericMethod_GetParameters);

                    AcfManager.BaseActions.RegisterMethod("GetUndoDescription", this.GenericMethod_GetUndoDescription);

                    AcfManager.BaseActions.RegisterMulticastMethod("OnPostEditorSupportEditorState", 0, this.GenericMethod_OnPostEditorSupportEditorState);
                }

                actions.RegisterMethod("getDownloadCompareState", this.getDownloadCompareState);
                actions.RegisterMethod("getExtendedDownloadCompareState", this.getExtendedDownloadCompareState);
            }
        }

        /// <summary>
        /// Add a printsection and fill it with a list of properties
        /// </summary>
        /// <param name="printSectionAct">Parent printsection</param>
        /// <param name="printItemAct">Printitem that is associated with part of the data</param>
        /// <param name="sectionIndex">Index to control the order of printsection in the report</param>
        /// <param name="sectionNane">Name of the new printsection in the report</param>
        /// <param name="propertyList">List of drive properties</param>
        private void PrintAnchor_AddSectionWithFProperties(Siemens.Welrator.HwConfiguration.Application.Services.Printing.PropertyPrinting.IPrintingSection printSectionAct, IActionDataPrintItem printItemAct, int sectionIndex, String sectionNane, List<Symbol> propertyList)
        {
            // The icon is created once per section and its bitmap is attached to every property
            // line of the section.
            Bitmap exclamationPointImage = new Icon(Siemens.Automation.Basics.Icons.ICO_PE_StatusFailsafe, 40, 40).ToBitmap();

            Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces.ISymbols drvSymbol = this;
            string symbolList = String.Empty;
            String delimiter = ":";
            String lineInit = "   - ";
            int lineInitLen = lineInit.Length;
            String firstWord_Space = " ";

            String firstWord = String.Empty;
            String secondWord = String.Empty;
            String thirdWord = String.Empty;
            String thirdAndMoreWords = String.Empty;


            // Create a Printsection node that displays values with exclamation icon
            try
            {
                // The sub-section receives sectionIndex plus one, because the caller has already
                // incremented the index and the pre-increment here adds one more. Every property
                // in this section is marked with the fail-safe exclamation icon.
                IPrintingSection parameterPrintSection = printSectionAct.AddSubSection(sectionNane, sectionNane, ++sectionIndex, PrintingSectionStyle.UnifiedStyleWithColoredProperties, 100, printItemAct);
                // Rendered with an empty group name and with online reading, indentation and
                // number printing all off. The text therefore starts with ":" and a line break,
                // and each entry has the form "   - Name: value unit".
                symbolList = drvSymbol.TransformToTextGroup(String.Empty, propertyList, false, false, false);
                int propertySortIndex = 1;

                // The loop ends only when the remainder is exactly one line break, the closing
                // empty line of TransformToTextGroup. The group header ":" and its line break are
                // skipped by the IndexOf of the line prefix.
                while (symbolList != Environment.NewLine)
                {
                    int startSymbList = symbolList.IndexOf(lineInit);
                    // Takes one entry line from the text, starting after the "   - " prefix and
                    // ending with its line break. For the remainder "   - Mode: 2 ms\r\n…" this
                    // yields "Mode: 2 ms\r\n".
                    thirdAndMoreWords = symbolList.Substring(startSymbList + lineInitLen, symbolList.Substring(startSymbList + lineInitLen).IndexOf(Environment.NewLine) + Environment.NewLine.Length);

                    // The name is the text before the first colon. If a dialog name contains a
                    // colon itself, the split happens at that colon instead.
                    firstWord = thirdAndMoreWords.Substring(0, thirdAndMoreWords.IndexOf(delimiter));
                    int secondWord_StartIndex = firstWord.Length + 1;

                    // TransformToTextGroup always writes ": " after the name, so the search for a
                    // space finds the space right after the colon and secondWord comes out empty.
                    // For "Mode: 2 ms\r\n", firstWord is "Mode" (length 4), the search starts at
                    // index 5, which is the space, and secondWord has length 0.
                    secondWord = thirdAndMoreWords.Substring(secondWord_StartIndex, thirdAndMoreWords.IndexOf(firstWord_Space, secondWord_StartIndex) - secondWord_StartIndex);
                    int thirdWord_StartIndex = secondWord.Length + 1;

                    // Value and unit run from just after that space up to the line break. In the
                    // same example the text starts at index 6 and ends at index 10, which gives "2
                    // ms".
                    thirdWord = thirdAndMoreWords.Substring(secondWord_StartIndex + thirdWord_StartIndex, thirdAndMoreWords.IndexOf(Environment.NewLine, secondWord_StartIndex + thirdWord_StartIndex) - secondWord_StartIndex - thirdWord_StartIndex);

                    // The property key is the name plus the running sort index, for example
                    // "Mode1". This keeps keys distinct when two lines share a name.
                    IReportProperty propertyImage = parameterPrintSection.AddProperty((firstWord + propertySortIndex).ToString(), firstWord, secondWord, thirdWord, propertySortIndex, false, 100, printItemAct);
                    propertyImage.AddImage("IcoExclamation", exclamationPointImage);
                    // Drops the consumed prefix and entry line. The loop stops when only the final
                    // blank line that TransformToTextGroup appends is left.
                    symbolList = symbolList.Substring(startSymbList + lineInitLen + thirdAndMoreWords.Length, symbolList.Length - (thirdAndMoreWords.Length + startSymbList + lineInitLen));
                    propertySortIndex++;
                }
            }
            catch (Exception)
            {
                // Don't print anything if we have some exception while generating the report
            }
        }

        /// <summary>
        /// Add the drive properties to the report (offline and online).
        /// </summary>
        /// <param name="methodData">Informationpackage of all parameters used in the report process</param>
        private void ProcessPrintAnchor(IMethodData methodData)
        {
            // Only the anchor "PrintAcfDriverControllerMenu" is handled. The other arguments are
            // cast directly, so a missing SectionSortIndex or PropertySortIndex throws.
            if (methodData == null || !((string)methodData.Arguments["AnchorId"]).Equals("PrintAcfDriverControllerMenu"))
                return;

            IActionDataPrintItem printItemAct = methodData.Arguments["PrintActionItem"] as IActionDataPrintItem;
            IPrintingSection printSectionAct = methodData.Arguments["PrintSection"] as IPrintingSection;
            
            int sectionIndex = (int)methodData.Arguments["SectionSortIndex"];
            int propertyIndex = (int)methodData.Arguments["PropertySortIndex"];


            List<Symbol> symbolList = new List<Symbol>();

            Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces.ISymbols drvSymbol = this;

            // Builds the symbol table before any GetSymbol call and loads the display texts the
            // formatter uses.
            DriveTypeDescription descr = drvSymbol.GetSymbolDescriptions();  // init the symbol list
            descr.InitTexts();

            // Set(print) with the order as for the product pages (other version for ACH technology from CMU)
            symbolList.Clear();   // Change log
            symbolList.Add(drvSymbol.GetSymbol(9799, (ushort)2));        // Version Safety Integration package
            symbolList.Add(drvSymbol.GetSymbol(9781, (ushort)2));        // changes in the software      
            PrintAnchor_AddSectionWithFProperties(printSectionAct,
                                                    printItemAct,
                                                    ++sectionIndex,
                                                    new MultiLanguageString("Text_SI_ChangeLog", typeof(GaNResources)).ToString(),
                                                    symbolList);

            // Functionen
            symbolList.Clear();
            symbolList.Add(drvSymbol.GetSymbol(9501, (ushort)2));        // Operation mode
            PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                    printItemAct, 
                                                    ++sectionIndex, 
                                                    new MultiLanguageString("Text_SI_Function", typeof(GaNResources)).ToString(),
                                                    symbolList);
            // Each following section is printed only when its function is enabled in the drive
            // logic. Disabled functions leave no empty section.
            if (drvSymbol.DriveLogic.PROFIsafe_Enabled)
            {
                // Communication Parameters
                symbolList.Clear();
                symbolList.Add(drvSymbol.GetSymbol(9613, (ushort)2));        // STO discrepancy time
                symbolList.Add(drvSymbol.GetSymbol(9610, (ushort)2));        // F-Destinadress (Origin address)
                symbolList.Add(drvSymbol.GetSymbol(9611, (ushort)2));        // F-Source address (Destination adress)
                symbolList.Add(drvSymbol.GetSymbol(9615, (ushort)2));        // Maximum permissible shutdown time
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        ++sectionIndex,
                                                        new MultiLanguageString("Text_PS_Communicaion", typeof(GaNResources)).ToString(),
                                                        symbolList);
            }
            // STO
            if (drvSymbol.DriveLogic.SBC_Enabled)
            {
                symbolList.Clear();
                symbolList.Add(drvSymbol.GetSymbol(9603, (ushort)2));        // STO Acknowlege mode
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        ++sectionIndex, 
                                                        new MultiLanguageString("Text_STO", typeof(GaNResources)).ToString(), 
                                                        symbolList);
            }
            // SS1
            if (drvSymbol.DriveLogic.SS1_Enabled)
            {
                symbolList.Clear();
                symbolList.Add(drvSymbol.GetSymbol(9556, (ushort)2));        // SS1 Monitor on
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        ++sectionIndex, 
                                                        new MultiLanguageString("Text_SS1", typeof(GaNResources)).ToString(), 
                                                        symbolList);
            }
            // SLS
            if (drvSymbol.DriveLogic.SLS_Enabled)
            {
                symbolList.Clear();
                symbolList.Add(drvSymbol.GetSymbol(9551, (ushort)2));        // SLS Monitor on
                symbolList.Add(drvSymbol.GetSymbol(9561, (ushort)2));        // SLS 1 Limit
                symbolList.Add(drvSymbol.GetSymbol(9531, (ushort)2));        // SLS 2...4 Limit
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        ++sectionIndex, 
                                                        new MultiLanguageString("Text_SLS", typeof(GaNResources)).ToString(), 
                                                        symbolList);
            }   
            // SLT
            if (drvSymbol.DriveLogic.SLT_Enabled)
            {
                symbolList.Clear();
                symbolList.Add(drvSymbol.GetSymbol(9552, (ushort)2));        // SLT Monitor on
                symbolList.Add(drvSymbol.GetSymbol(9532, (ushort)2));        // SLT 1...4 Limit		
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        ++sectionIndex, 
                                                        new MultiLanguageString("Text_SLT", typeof(GaNResources)).ToString(), 
                                                        symbolList);
            }
            // SSM
            if (drvSymbol.DriveLogic.SSM_Enabled)
            {
                symbolList.Clear();
                symbolList.Add(drvSymbol.GetSymbol((ushort)9546, (ushort)2));        // SSM Monitor on
                symbolList.Add(drvSymbol.GetSymbol((ushort)9547, (ushort)2));        // SSM Limit
                symbolList.Add(drvSymbol.GetSymbol((ushort)9550, (ushort)2));        // SSM Signal
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        ++sectionIndex, 
                                                        new MultiLanguageString("Text_SSM", typeof(GaNResources)).ToString(), 
                                                        symbolList);
            }
            // SI Motion
            if (drvSymbol.DriveLogic.SI_Motion_Enabled)
            {
                // Value Acquisition SI
                symbolList.Clear();
                // The value acquisition section can be empty when neither torque nor speed
                // monitoring is enabled, and it is still added as a section without properties.
                if (drvSymbol.DriveLogic.SI_TorqueMon_Enabled)
                {
                    symbolList.Add(drvSymbol.GetSymbol(9502, (ushort)2));    // Stand still tolerance
                    symbolList.Add(drvSymbol.GetSymbol(9503, (ushort)2));    // Tolerated motor operation
                    symbolList.Add(drvSymbol.GetSymbol(9504, (ushort)2));    // Tolerated motor operation            
                }
                if (drvSymbol.DriveLogic.SI_SpeedMon_Enabled)
                {
                    symbolList.Add(drvSymbol.GetSymbol(9516, (ushort)2));    // Transition time from SOS to SLS
                    symbolList.Add(drvSymbol.GetSymbol(9518, (ushort)2));    // Speed Limit SOS
                    symbolList.Add(drvSymbol.GetSymbol(9520, (ushort)2));    // Speed Tolerance for SBR-Monitoring (m/s)
                    symbolList.Add(drvSymbol.GetSymbol(9523, (ushort)2));
                }
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        ++sectionIndex, 
                                                        new MultiLanguageString("Text_SI_ValueAcquisition", typeof(GaNResources)).ToString(), 
                                                        symbolList);

                // Monitoring SI
                symbolList.Clear();
                if (drvSymbol.DriveLogic.SI_TorqueMon_Enabled)
                {
                    symbolList.Add(drvSymbol.GetSymbol(9539, (ushort)2));    // SBR response
                }
                if (drvSymbol.DriveLogic.SI_SpeedMon_Enabled)
                {
                    symbolList.Add(drvSymbol.GetSymbol(9545, (ushort)2));    // SBR response
                }

                // This call passes sectionIndex without incrementing it, so the section gets the
                // same sort index as the value acquisition section before it.
                PrintAnchor_AddSectionWithFProperties(printSectionAct, 
                                                        printItemAct, 
                                                        sectionIndex, 
                                                        new MultiLanguageString("Text_SI_Monitor", typeof(GaNResources)).ToString(), 
                                                        symbolList);

            } // SI Motion

            return;
        }


        // Stores the online handling setting of the parameter editor at the drive attributes.
        private void UpdateMddAttributesForParamEditor(bool online)
        {
            try
            {
                m_ConfigObject.AttributeAccess.SetAnyAttribute("GaNDrive_OnlineHandlingSettings", online);
            }
            catch (Exception)
            {
            }
        }
        #region IDlc Members

        /// <summary>
        /// Implementing class method for creating a clone of the <c>IDlc</c>
        /// </summary>
        /// <param name="workingContext">Describes the working context for the clone.</param>
        /// <returns>the clone</returns>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            //attach it
            m_WorkingContext = workingContext;
            return this;
        }

        /// <summary>
        /// Attaches the specified working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // Do the attach here
            m_WorkingContext = workingContext;
            return true;
        }

        /// <summary>
        /// Detaches this instance.
        /// </summary>
        void IDlc.Detach()
        {
        }

        /// <summary>
        /// Prepares for detach.
        /// </summary>
        void IDlc.PreDetach()
        {
        }

        /// <summary>
        /// Can be used to unlock a locked DLC.
        /// </summary>
        public PreDetachResults CanUnload
        {
            get { return PreDetachResults.DetachOk; }
        }

        /// <summary>
        /// Post processing the attach action
        /// </summary>
        void IDlc.PostAttach()
        {

        }

        /// <summary>
        /// Gets the working context.
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        /// <summary>
        /// Gets the name of the dlc class.
        /// </summary>
        public string ClassName
        {
            get
            {
                return this.GetType().FullName;
            }
        }

        #endregion

        #region ISymbols Members
        /// <summary>
        /// read the parameters from the drive by tp = True.
        /// </summary>
        void Interfaces.ISymbols.ReadParameters()
        {
            m_Symbols.ReadParameters();
        }

        /// <summary>
        /// Gets all send parameters from the drive
        /// </summary>
        /// <param name="parameternumber">identification parameter number</param>
        /// <param name="ArrayIndex">current array number</param>
        /// <param name="count">arrayindex count</param>
        /// <param name="doType">the send parameter area</param>
        /// <returns>symbol instance</returns>
        Symbol Interfaces.ISymbols.GetArraySymbol(ushort parameternumber, ushort ArrayIndex, ushort count, DOType doType)
        {
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            return m_Symbols.getSymbol(parameternumber, ArrayIndex, count, (ushort)doType);
        }

        /// <summary>
        /// Finds the symbol by parameternumber and DoId. 
        /// A empty list is returned id no symbol is available.
        /// </summary>
        /// <returns>the dictonary with all symbol</returns>
        IDictionary<SymbolIdentification, Symbol> Interfaces.ISymbols.GetSymbols()
        {
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            return m_Symbols;
        }

        /// <summary>
        /// Gets all symbols of the given DO type.
        /// </summary>
        /// <returns>the symbol list</returns>
        List<Symbol> Interfaces.ISymbols.GetSymbolList(DOType doType)
        {
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            return m_Symbols.getSymbolList(doType);
        }

        /// <summary>
        /// property undo string
        /// </summary>
        string Interfaces.ISymbols.UndoString
        {
            get { return m_CurrentUndoString; }
            set { m_CurrentUndoString = value; }
        }

        /// <summary>
        /// Gets all actual send parameters from the drive by the DO-Id
        /// </summary>
        /// <param name="parameternumber">identification parameter number</param>
        /// <param name="doType">the send parameter area</param>
        /// <returns>symbol instance</returns>
        Symbol Interfaces.ISymbols.GetSymbol(ushort parameternumber, DOType doType)
        {
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            return m_Symbols.getSymbol(parameternumber, (ushort)doType);
        }


        /// <summary>
        /// Gets all actual send parameters from the drive by the DO-Id
        /// </summary>
        /// <param name="parameternumber">identification parameter number</param>
        /// <param name="DoId">the send parameter area</param>
        /// <returns>symbol instance</returns>
        Symbol Interfaces.ISymbols.GetSymbol(ushort parameternumber, ushort DoId)
        {
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            return m_Symbols.getSymbol(parameternumber, DoId);
        }

        /// <summary>
        /// Gets all actual send parameters from the drive by the DO-Id
        /// </summary>
        /// <param name="parameterNumber">identification parameter number</param>
        /// <param name="arrayIndex">current array number</param>
        /// <param name="arrayLength">arrayindex count</param>
        /// <param name="doType">the send parameter area</param>
        /// <returns>symbol instance</returns>
        Symbol Interfaces.ISymbols.GetSymbol(ushort parameterNumber, ushort arrayIndex, ushort arrayLength, DOType doType)
        {
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            return m_Symbols.getSymbol(parameterNumber, arrayIndex, arrayLength, (ushort)doType);
        }

        /// <summary>
        /// Gets the bulk operation class
        /// </summary>
        /// <returns>the bulkoperator</returns>
        Symbols.Bulkoperation Interfaces.ISymbols.GetBulkOperation()
        {
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            return new Symbols.Bulkoperation(m_Symbols);
        }

        /// <summary>
        /// Create the DriveTypeDescription symbols by using the symbol informations
        /// </summary>
        /// <returns>Drive type object instance</returns>
        DriveTypeDescription Interfaces.ISymbols.GetSymbolDescriptions()
        {
            // The symbol table is built once from the "GaNDrive_Parameters" storage. All ISymbols
            // members call this first so that m_Symbols is never null when they use it.
            if (m_Symbols == null)   // only once process
                m_Symbols = new Symbols(this, m_ConfigObject, "GaNDrive_Parameters", m_WorkingContext);   // init the parameter list
            return m_Symbols.SymbolDescriptions;
        }

        /// <summary>
        /// The function to write the attribute data to storage: xdd file but not a download
        /// </summary>
        void Interfaces.ISymbols.Commit()
        {
            // Commit does nothing before the symbol table exists.
            if (m_Symbols != null)
                m_Symbols.Commit();
        }

        /// <summary>
        /// This attribute is used from ParameterEditor with value of null. It's an input
        /// parameter for IPropertyObject.SephDriveIPropertyObject(IPropertyAdapter pa)     
        /// </summary>
        IPropertyAdapter Interfaces.ISymbols.PropertyAdapter
        {
            // The getter does not create the symbol table and returns null before it exists. The
            // setter creates the table first.
            get { return m_Symbols == null ? null : m_Symbols.PropertyAdapter; }
            set
            {
                if (m_Symbols == null)
                    ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
                m_Symbols.PropertyAdapter = value;
            }
        }

        /// <summary>
        /// Drive diagnosis handling at the p-regler
        /// </summary>
        DriveLogic Interfaces.ISymbols.DriveLogic
        {
            get
            {
                if (m_DriveLogic == null)
                    m_DriveLogic = new DriveLogic(this, this);
                return m_DriveLogic;
            }
        }

        /// <summary>
        /// Drive diagnosis handling at the p-regler
        /// </summary>
        StateObserver Interfaces.ISymbols.StateObserver
        {
            get
            {
                // Each drive has its own observer, bound to its symbols and reader. The first
                // request creates it.
                if (null == m_StateObserver)
                {
                    m_StateObserver = new StateObserver(this, this);

                    try
                    {
                        if (m_WorkingContext != null)
                        {
                            // Background reading starts automatically only in the LifeList and
                            // OnlineProject scopes. In other scopes the observer is created but
                            // not started, and GoneOnline starts it later.
                            if (m_WorkingContext.Scope == "LifeList" ||
                                m_WorkingContext.Scope == "OnlineProject")  // Placed here because of Plcsim advanced connection which needn't a background online connection at first
                            {

                                // Reading OnlineAccess can create the online access object as a
                                // side effect. Exceptions while starting are swallowed, and the
                                // observer stays unstarted.
                                if (OnlineAccess != null)
                                {
                                    m_StateObserver.Start(OnlineAccess);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return m_StateObserver;
            }
            set
            {
                // Setting null does not clear the observer. It creates and possibly starts a new
                // one in place of the old one, and non-null values are ignored.
                if (null == value)
                {
                    m_StateObserver = new StateObserver(this, this);

                    try
                    {
                        if (m_WorkingContext != null)
                        {
                            if (m_WorkingContext.Scope == "LifeList" ||
                                m_WorkingContext.Scope == "OnlineProject")  // Placed here because of Plcsim advanced connection which needn't a background online connection at first
                            {

                                if (OnlineAccess != null)
                                {
                                    m_StateObserver.Start(OnlineAccess);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// retrieve the pa for a parameter of a drive
        /// </summary>
        /// <param name="attributeName">identification parameter name</param>
        /// <param name="doType">current DO type</param>
        /// <returns>property object of a drive attribute.</returns>
        IPropertyAdapter ISymbols.GetPropAdapt(string attributeName, DOType doType)
        {
            // VDrive_X_XDDRIVE_ATTR[2050.1]
            return Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetXddPropertyAdapter(attributeName, m_ConfigObject);
        }

        /// <summary>
        /// retrieve the pa for a parameter of a drive with an index
        /// </summary>
        /// <param name="attributeName">identification parameter name</param>
        /// <param name="arrayIndex">current array number</param>
        /// <param name="arrayLength">arrayindex count</param>
        /// <param name="doType">current DO type</param>
        /// <returns>property object of a drive attribute.</returns>
        List<IPropertyAdapter> ISymbols.GetPropAdapt(string attributeName, ushort arrayIndex, ushort arrayLength, DOType doType)
        {
            // VDrive_X_XDDRIVE_ATTR[2050.1]
            List<IPropertyAdapter> arrayList = new List<IPropertyAdapter>();
            // Builds one adapter for each name "attr[i]", with i running from arrayIndex to
            // arrayIndex+arrayLength-1. If any element is missing the list is cleared, so callers
            // get either all elements or none.
            for (int arrayIndexLoop = 0; arrayIndexLoop < arrayLength; arrayIndexLoop++)
            {
                IPropertyAdapter adapter = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetXddPropertyAdapter(attributeName + "[" + Convert.ToString(arrayIndex + arrayIndexLoop) + "]", m_ConfigObject);
                if (adapter != null)
                    arrayList.Add(adapter);
                else
                {
                    arrayList.Clear();
                    break;
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Reset the StateObserver instance
        /// </summary>
        private void ResetStateObserver()
        {
            if (m_StateObserver != null)
                m_StateObserver.Cancel();
        }

        /// <summary>
        /// MCP's for the HW, which supports only D Control
        /// </summary>
        MCP Interfaces.ISymbols.DrvMCP
        {
            get
            {
                if (m_DrvMCP == null)
                {
                    // In simulation mode the MCP of the offline twin's drive is reused, so both
                    // objects share one instance. If no twin or drive is found, a separate MCP is
                    // created.
                    if ((m_ConfigObject.OperationalMode.HasFlag(OperationalModes.Simulation)) && (OnlineService != null))
                    {
                        ICoreObject coreObjectTwins = OnlineService.FindOfflineObject(m_ConfigObject.CoreObject);
                        if (coreObjectTwins != null)
                        {
                            IConfigBase configObjectTwins = m_ConfigObject.EvvazaBasicsFacade.GetConfigObject(coreObjectTwins);
                            if (configObjectTwins != null)
                            {
                                ISymbols drive = configObjectTwins.AcfManager.GetAcfByName("AcfGaNDrive") as ISymbols;
                                m_DrvMCP = drive != null ? drive.DrvMCP : null;
                            }
                        }
                    }

                    if (m_DrvMCP == null)
                        m_DrvMCP = new MCP(this);
                }
                return m_DrvMCP;
            }
        }

        /// <summary>
        /// Current DriveObject instance
        /// </summary>
        Acx.Drives Interfaces.ISymbols.Drives
        {
            get
            {
                if (m_Drives == null)
                    m_Drives = new Acx.Drives(((Interfaces.ISymbols)this).GetSymbolDescriptions(), this, this, this);
                return m_Drives;
            }
        }

        /// <summary>
        /// gets the controller type of the drive folder
        /// </summary>
        PDCType Interfaces.ISymbols.PDCType
        {
            get
            {
                if (m_ConfigObject != null)
                {
                    AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
                    string mlfb = m_ConfigObject.AttributeAccess.GetAnyAttribute<string>("OrderNumber", attributeAccessCode, string.Empty);
                    // Whenever a config object exists the result is always PDCxxx. The order
                    // number is read, but its value does not affect the result.
                    return PDCType.PDCxxx;
                }
                return PDCType.UNKNOWN;
            }
        }

        /// <summary>
        /// format the symbol list information in a string
        /// </summary>
        /// <param name="groupName">current group name as string</param>
        /// <param name="symbolList">list of all group symbols</param>
        /// <param name="useOnline">true = read from online</param>
        /// <param name="identGroup">true = group ident on with 3 spaces</param>
        /// <param name="printNumber">true = d-number is printed</param>
        /// <returns>formatted text with all symbol names and values</returns>
        string Interfaces.ISymbols.TransformToTextGroup(string groupName, List<Symbol> symbolList, bool useOnline, bool identGroup, bool printNumber)
        {
            String halfHeight = ":";
            String beginLine = "   - ";
            string text = string.Empty;

            // The output starts with the group name and a colon, and always ends with an extra
            // empty line. PrintAnchor_AddSectionWithFProperties relies on both.
            text = groupName + halfHeight + Environment.NewLine;
            if (identGroup)
                text += Environment.NewLine;
            if (symbolList != null)
            {
                foreach (Symbol symbol in symbolList)
                {
                    String strNumber = String.Empty;
                    // edit the symbol value
                    String strValue = String.Empty;
                    // With useOnline set, every symbol is read synchronously from the device
                    // before it is formatted, so formatting waits for each round trip.
                    if (useOnline)
                        ((Interfaces.ISymbolReader)this).ReadSync(symbol);
                    if (symbol.SymbolDescription.IsEnum)
                    {
                        if (!symbol.SymbolDescription.IsArray)
                        {
                            strValue = symbol.CurrentEnumValue();
                            // Entries whose text is empty or null are left out completely.
                            if (!String.IsNullOrEmpty(strValue))
                            {
                                if (printNumber)
                                    strNumber = symbol.SymbolDescription.GetNumberName(-1, -1) + " ";
                                text += beginLine + strNumber + symbol.SymbolDescription.DialogName + halfHeight + " " + strValue + " " + symbol.SymbolDescription.Unit;
                                text += Environment.NewLine;
                            }
                        }
                        else // enum elements
                        {
                            for(int arrayLoop = 0; arrayLoop < symbol.SymbolDescription.ArrayLength; arrayLoop++)
                            {
                                // convert to value to text
                                if (symbol.CurrentValues != null)
                                    strValue = symbol.SymbolDescription.GetEnumText(symbol.CurrentValues[arrayLoop]);
                                if (!String.IsNullOrEmpty(strValue))
                                {
                                    if (printNumber)
                                        strNumber = symbol.SymbolDescription.GetNumberName(arrayLoop, -1) + " ";
                                    text += beginLine + strNumber + symbol.SymbolDescription.ArrayElements[arrayLoop].DialogName + halfHeight + " " + strValue + " " + symbol.SymbolDescription.Unit;
                                    text += Environment.NewLine;
                                }
                            }
                        }
                    }
                    else if (symbol.SymbolDescription.IsBitField)
                    {
                        // Every bit of a bit field becomes its own line, using the bit's set or
                        // unset text.
                        foreach (Int32 key in symbol.SymbolDescription.Bits.Keys)
                        {
                            BitFieldDescription bit = symbol.SymbolDescription.Bits[key];
                            if (symbol.getBitValue(key))
                                strValue = bit.SetValue;
                            else
                                strValue = bit.UnsetValue;

                            if (!String.IsNullOrEmpty(strValue))
                            {
                                if (printNumber)
                                    strNumber = symbol.SymbolDescription.GetNumberName(-1, key) + " ";
                                text += beginLine + strNumber + bit.DialogName + halfHeight + " " + strValue;
                                text += Environment.NewLine;
                            }
                        }
                    }
                    else if (symbol.SymbolDescription.IsArray)
                    { // array
                        if (symbol.SymbolDescription.IsString)
                        {
                            if (symbol.CurrentValues != null)
                            {
                                strValue = Convert.ToString(symbol.CurrentValues);

                                //convert from UINT8 array to string
                                Byte[] bytes = new Byte[symbol.CurrentValues.Length];
                                int stringLength = 0;
                                // A text array is treated as bytes up to the first null element
                                // and decoded as ASCII. Bytes above 127 come out as '?'.
                                for (; stringLength < symbol.CurrentValues.Length; stringLength++)
                                {
                                    if (symbol.CurrentValues[stringLength] == null)
                                        break;
                                    bytes[stringLength] = Convert.ToByte(symbol.CurrentValues[stringLength]);
                                }
                                strValue = System.Text.Encoding.ASCII.GetString(bytes, 0, stringLength);
                            }

                            if (!String.IsNullOrEmpty(strValue))
                            {
                                if (printNumber)
                                    strNumber = symbol.SymbolDescription.GetNumberName(-1, -1) + " ";
                                text += beginLine + strNumber + symbol.SymbolDescription.DialogName + halfHeight + " " + strValue + " " + symbol.SymbolDescription.Unit;
                                text += Environment.NewLine;
                            }
                        }
                        else
                        {
                            for (int arrayLoop = 0; arrayLoop < symbol.SymbolDescription.ArrayLength; arrayLoop++)
                            {
                                // convert to value to text
                                if (symbol.CurrentValues != null)
                                {
                                    // Hexadecimal values use the "16#" prefix, for example 255
                                    // prints as "16#FF". Other values are converted to decimal.
                                    if (symbol.SymbolDescription.DisplayType == DisplayType.HEX)
                                        strValue = String.Format("16#{0:X}", symbol.CurrentValues[arrayLoop]);
                                    else
                                        strValue = Convert.ToDecimal(symbol.CurrentValues[arrayLoop]).ToString();
                                }
                                if (!String.IsNullOrEmpty(strValue))
                                {
                                    if (printNumber)
                                        strNumber = symbol.SymbolDescription.GetNumberName(arrayLoop, -1) + " ";
                                    text += beginLine + strNumber + symbol.SymbolDescription.ArrayElements[arrayLoop].DialogName + halfHeight + " " + strValue + " " + symbol.SymbolDescription.Unit;
                                    text += Environment.NewLine;
                                }
                            }
                        }
                    }
                    else
                    {
                        // convert to value to text
                        if (symbol.CurrentValue != null)
                        {
                            if (symbol.SymbolDescription.DisplayType == DisplayType.HEX)
                                strValue = String.Format("16#{0:X}", symbol.CurrentValue);
                            else
                                strValue = Convert.ToDecimal(symbol.CurrentValue).ToString();
                        }
                        if (!String.IsNullOrEmpty(strValue))
                        {
                            if (printNumber)
                                strNumber = symbol.SymbolDescription.GetNumberName(-1, -1) + " ";
                            text += beginLine + strNumber + symbol.SymbolDescription.DialogName + halfHeight + " " + strValue + " " + symbol.SymbolDescription.Unit;
                            text += Environment.NewLine;
                        }
                    }
                }
            }

            // ident group with a empty line
            text += Environment.NewLine;

            return text;
        }

        /// <summary>
        /// Returns the ML FB (Order Number) currently read from the drive.
        /// </summary>
        /// <returns>Mlfb string like 6BK1 136-6AB00-0BU0</returns>
        string Interfaces.ISymbols.ReadOnlineMlfbData()
        {
            String mlfb = String.Empty;
            try
            {
                Symbol transmissionStatus = (this as Interfaces.ISymbols).GetSymbol(8820, (ushort)2);
                (this as Interfaces.ISymbolReader).ReadSync(transmissionStatus);
                object[] rawData = (object[])Symbol.ConvertTo(transmissionStatus.DataType, transmissionStatus.CurrentValue);
                if (rawData.Length > 32)
                {
                    // Nineteen characters are taken from offset 12 of the raw data. The check ">
                    // 32" ensures that offsets 12 to 30 exist.
                    char[] name = new char[19];
                    for (int i = 0; i < name.Length; i++)
                        name[i] = (char)((Byte)rawData[12 + i] & 0xff);
                    string name2 = new string(name);
                    // A space is inserted after the fourth character if the device did not send
                    // one there. Read as "6BK1136-6AB00-0BU0", the value becomes "6BK1
                    // 136-6AB00-0BU0". Trailing spaces and NUL characters are then trimmed.
                    if (name2[4] != ' ')
                        name2 = name2.Substring(0, 4) + " " + name2.Substring(4);
                    mlfb = name2.Trim(new char[] { ' ', '\0' });
                }
            }
            catch (Exception)
            {
            }
            return mlfb;
        }

        /// <summary>
        /// Returns the firmware version currently read from the drive.
        /// </summary>
        /// <returns>Version string with dots like V4.1.14</returns>
        string Interfaces.ISymbols.ReadOnlineVersionData()
        {
            String firmware = String.Empty;
            StringBuilder str = new StringBuilder();
            try
            {
                Symbol transmissionStatus = (this as Interfaces.ISymbols).GetSymbol(8820, (ushort)2);
                (this as Interfaces.ISymbolReader).ReadSync(transmissionStatus);
                object[] rawData = (object[])Symbol.ConvertTo(transmissionStatus.DataType, transmissionStatus.CurrentValue);
                if (rawData.Length > 53)
                {
                    // Bytes 50 to 53 of the raw data are combined big-endian into one 32-bit
                    // value. The response must therefore hold at least 54 entries, which the check
                    // above ensures with "> 53".
                    int version = ((Convert.ToByte(rawData[50]) << 0x18) + (Convert.ToByte(rawData[51]) << 0x10) + (Convert.ToByte(rawData[52]) << 8) + Convert.ToByte(rawData[53]));
                    // The top byte is appended as a character, the prefix, and the other three
                    // bytes as plain decimal numbers joined by dots. The bytes 0x56, 4, 1, 14 give
                    // "V4.1.14".
                    uint part = (uint)version / 0x1000000;
                    str.Append((char)part);
                    part = ((uint)(version & 0xff0000)) / 0x10000;
                    str.Append(part.ToString("d"));
                    str.Append(".");
                    part = ((uint)(version & 0xff00)) / 0x100;
                    str.Append(part.ToString("d"));
                    str.Append(".");
                    // Read failures and too-short responses give an empty string, and
                    // CheckFwVersion then reports OnlineNeOffline.
                    part = ((uint)(version & 0xff)) / 0x1;
                    str.Append(part.ToString("d"));
                    firmware = str.ToString(0, str.Length);
                }
            }
            catch (Exception)
            {
            }
            return firmware;
        }
        #endregion

        #region ISymbolReader


        /// <summary>
        /// Start a present async read actions via ReadAction class, e.g. additional data by reading other universal parameters
        /// The process must be executed in sync.
        /// The access to elements of a symbol is synchronised in the symbols class.
        /// Only this driveobject can start parameter reading in sync (also for other dlcs).
        /// </summary>
        /// <param name="symbol">Symbol which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.ReadAsync(Symbol symbol)
        {
            // All read and write wrappers return the default OnlineAccessResult when no online
            // access exists, and no error is logged in that case.
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>(1);
                symbols.Add(symbol);
                // For Symbol lists, results are passed to HandleReadErrors, which logs them. The
                // property adapter overloads below return results without logging.
                OnlineAccessResult result = SymbolReader.GetAttributesAsync(symbols);
                HandleReadErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present async read actions via ReadAction class, e.g. additional data by reading other universal parameters
        /// The process must be executed in sync.
        /// The access to elements of a symbol is synchronised in the symbols class.
        /// Only this driveobject can start parameter reading in sync (also for other dlcs).
        /// </summary>
        /// <param name="symbols">Symbol list which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.ReadAsync(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                OnlineAccessResult result = SymbolReader.GetAttributesAsync(symbols);
                HandleReadErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present cyclic data read actions
        /// The process is executed in async mode.
        /// The access from the drive data is done not in sync.
        /// </summary>
        /// <param name="symbol">Symbol which should be read accessed by this drive.</param>
        /// <param name="pollTime">read cycle time in ms</param>
        OnlineAccessResult ISymbolReader.ReadCyclic(Symbol symbol, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>() { symbol };
                OnlineAccessResult result = SymbolReader.GetAttributesCyclic(symbols, pollTime);
                HandleReadErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present cyclic data read actions
        /// The process is executed in async mode.
        /// The access from the drive data is done not in sync.
        /// </summary>
        /// <param name="symbols">Symbol list which should be read accessed by this drive.</param>
        /// <param name="pollTime">read cycle time in ms</param>
        OnlineAccessResult ISymbolReader.ReadCyclic(IList<Symbol> symbols, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                OnlineAccessResult result = SymbolReader.GetAttributesCyclic(symbols, pollTime);
                HandleReadErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present read actions via ReadAction class
        /// The process is executed in sync mode
        /// The access from the drive data is done not in sync
        /// </summary>
        /// <param name="symbol">Symbol which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.ReadSync(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>() { symbol };
                OnlineAccessResult result = SymbolReader.GetAttributes(symbols);
                HandleReadErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present cyclic data read actions
        /// The process is executed in async mode.
        /// The access from the drive data is done not in sync.
        /// </summary>
        /// <param name="symbols">Symbols which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.ReadCyclic(IList<IPropertyAdapter> symbols, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.GetAttributesCyclic(symbols, pollTime);
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present cyclic data read actions
        /// The process is executed in async mode.
        /// The access from the drive data is done not in sync.
        /// </summary>
        /// <param name="symbol">Symbol which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.ReadCyclic(IPropertyAdapter symbol, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                List<IPropertyAdapter> symbols = new List<IPropertyAdapter>() { symbol };
                return SymbolReader.GetAttributesCyclic(symbols, pollTime);
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Event to notify about connection abort during read or write symbols
        /// </summary>
        public event EventHandler ConnectionAbortedHander;

        /// <summary>
        /// Start a present read actions via ReadAction class
        /// The process is executed in sync mode
        /// The access from the drive data is done not in sync
        /// </summary>
        /// <param name="symbols">Symbols which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.ReadSync(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                OnlineAccessResult result = SymbolReader.GetAttributes(symbols);
                HandleReadErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends a present cyclic data read action
        /// </summary>
        /// <param name="symbol">Symbol which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.EndReadCyclic(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.EndGetAttributesCyclic(new List<Symbol>() { symbol });
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends a present cyclic data read action
        /// </summary>
        /// <param name="symbols">Symbols which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.EndReadCyclic(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.EndGetAttributesCyclic(symbols);
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends a present cyclic data read action
        /// </summary>
        /// <param name="symbols">Symbols which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.EndReadCyclic(IList<IPropertyAdapter> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.EndGetAttributesCyclic(symbols);
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends a present cyclic data read action
        /// </summary>
        /// <param name="symbol">Symbol which should be read accessed by this drive.</param>
        OnlineAccessResult ISymbolReader.EndReadCyclic(IPropertyAdapter symbol)
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.EndGetAttributesCyclic(new List<IPropertyAdapter>() { symbol });
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends all cyclic data read actions.
        /// </summary>
        OnlineAccessResult ISymbolReader.EndAllReadCyclic()
        {
            if (OnlineAccess != null)
            {
                return SymbolReader.EndGetAttributesCyclic();
            }
            return default(OnlineAccessResult);
        }

        #endregion // ISymbolReader

        #region ISymbolWriter

        /// <summary>
        /// Start a present write actions via ReadAction class
        /// The process is executed in sync mode
        /// The access from the drive data is done not in sync
        /// </summary>
        /// <param name="symbol">Symbol which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.WriteSync(IPropertyAdapter symbol)
        {
            if (OnlineAccess != null)
            {
                return SymbolWriter.SetAttributes(new List<IPropertyAdapter>(1) { symbol });
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a current sync write action for a list of symbols
        /// The process is executed in sync mode
        /// The access from the drive data is done not in sync
        /// </summary>
        /// <param name="symbols">Symbols which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.WriteSync(IList<IPropertyAdapter> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolWriter.SetAttributes(symbols);
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present write actions via ReadAction class
        /// The process is executed in sync mode
        /// The access from the drive data is done not in sync
        /// </summary>
        /// <param name="symbol">Symbol which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.WriteSync(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                List<Symbol> symbols = new List<Symbol>(1) { symbol };
                OnlineAccessResult result = SymbolWriter.SetAttributes(symbols);
                HandleWriteErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present write actions via ReadAction class
        /// The process is executed in sync mode
        /// The access from the drive data is done not in sync
        /// </summary>
        /// <param name="symbols">Symbols which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.WriteSync(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                OnlineAccessResult result = SymbolWriter.SetAttributes(symbols);
                HandleWriteErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present write actions via ReadAction class
        /// The process is executed in async mode
        /// The access from the drive data is done not in async
        /// </summary>
        /// <param name="symbols">Symbols which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.WriteAsync(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                OnlineAccessResult result = SymbolWriter.SetAttributesAsync(symbols);
                HandleWriteErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present write actions via ReadAction class
        /// The process is executed in async mode
        /// The access from the drive data is done not in async
        /// </summary>
        /// <param name="symbol">Symbol which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.WriteAsync(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                IList<Symbol> symbols = new List<Symbol>() { symbol };
                OnlineAccessResult result = SymbolWriter.SetAttributesAsync(symbols);
                HandleWriteErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a preset cyclic data write actions
        /// The process is executed in async mode.
        /// The access from the drive data is done not in sync.
        /// </summary>
        /// <param name="symbols">Symbols which should be write accessed by this drive.</param>
        /// <param name="pollTime">write cycle time in ms</param>
        OnlineAccessResult ISymbolWriter.WriteCyclic(IList<Symbol> symbols, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                OnlineAccessResult result = SymbolWriter.SetAttributesCyclic(symbols, pollTime);
                HandleWriteErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Start a present cyclic data write actions
        /// The process is executed in async mode.
        /// The access from the drive data is done not in sync.
        /// </summary>
        /// <param name="symbol">Symbol which should be write accessed by this drive.</param>
        /// <param name="pollTime">write cycle time in ms</param>
        OnlineAccessResult ISymbolWriter.WriteCyclic(Symbol symbol, uint pollTime)
        {
            if (OnlineAccess != null)
            {
                IList<Symbol> symbols = new List<Symbol>() { symbol };
                OnlineAccessResult result = SymbolWriter.SetAttributesCyclic(symbols, pollTime);
                HandleWriteErrors(result, symbols);
                return result;
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends a present cyclic write action
        /// </summary>
        /// <param name="symbol">Symbol which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.EndWriteCyclic(Symbol symbol)
        {
            if (OnlineAccess != null)
            {
                IList<Symbol> symbols = new List<Symbol>() { symbol };
                return SymbolWriter.EndSetAttributesCyclic(symbols);
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends a present cyclic write action
        /// </summary>
        /// <param name="symbols">Symbols which should be write accessed by this drive.</param>
        OnlineAccessResult ISymbolWriter.EndWriteCyclic(IList<Symbol> symbols)
        {
            if (OnlineAccess != null)
            {
                return SymbolWriter.EndSetAttributesCyclic(symbols);
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// Ends all cyclic data write actions
        /// </summary>
        OnlineAccessResult ISymbolWriter.EndAllWriteCyclic()
        {
            if (OnlineAccess != null)
            {
                return SymbolWriter.EndSetAttributesCyclic();
            }
            return default(OnlineAccessResult);
        }

        /// <summary>
        /// handles errors by exchanging parameters at the online link
        /// </summary>
        /// <param name="writeAccessResult">the result of the write action</param>
        /// <param name="writeSyms">the symbol list which has written parameters</param>
        private void HandleWriteErrors(OnlineAccessResult writeAccessResult, IList<Symbol> writeSyms)
        {
            try
            {
                IFeedbackContext feedbackContext = m_ConfigObject.EvvazaBasicsFacade.FeedbackService.DefaultContext;
                // Nothing is logged for an empty symbol list or when no default feedback context
                // exists.
                if (feedbackContext != null && writeSyms.Count != 0)
                {
                    if (writeAccessResult.ResultCode == OnlineErrorState.TargetNotReachable)
                    {
                        String[] commentParms = { "TargetNotReachable" };
                        feedbackContext.Log("GaNDrive.Messages", "Text_ErrorWriteTemplateParam", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, new MessageCellParameters(null, commentParms));
                    }
                    else if (writeAccessResult.ResultCode == OnlineErrorState.ProfileError)
                    { // Warnings about profil / parameter

                        foreach (Symbol symbol in writeSyms)
                        {
                            // Write parameter may 've refused due to warnings
                            if (symbol.LastAccessResult != 255 && symbol.LastAccessResult != 0)
                            {
                                String[] commentParms = new String[1];
                                m_Symbols.SymbolDescriptions.ParamErrorDecriptions.getText(symbol.LastAccessResult, symbol.ParameterNumber, symbol.ArrayIndex, out commentParms[0]);
                                feedbackContext.Log("GaNDrive.Messages", "Text_WarningWriteTemplateParam", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, new MessageCellParameters(null, commentParms));
                            }
                        }
                    }
                    else if (writeAccessResult.ResultCode != OnlineErrorState.Done)
                    {
                        // Any other result code but Done is logged as a hexadecimal number, for example
                        // "0x1A Hex".
                        String[] commentParms = { "0x" + writeAccessResult.ResultCode.ToString("X") + " Hex" };
                        feedbackContext.Log("GaNDrive.Messages", "Text_ErrorWriteTemplateParam", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, new MessageCellParameters(null, commentParms));
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// handles errors by reading parameters at the online link
        /// </summary>
        /// <param name="readAccessResult">the result of the read action</param>
        /// <param name="readSyms">the symbol list which has read parameters</param>
        private void HandleReadErrors(OnlineAccessResult readAccessResult, IList<Symbol> readSyms)
        {
            try
            {
                IFeedbackContext feedbackContext = m_ConfigObject.EvvazaBasicsFacade.FeedbackService.DefaultContext;
                if (feedbackContext != null && readSyms.Count != 0)
                {
                    if (readAccessResult.ResultCode == OnlineErrorState.TargetNotReachable)
                    {
                        String[] commentParms = { "TargetNotReachable" };
                        feedbackContext.Log("GaNDrive.Messages", "Text_ErrorReadTemplateParam", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, new MessageCellParameters(null, commentParms));
                    }
                    else if (readAccessResult.ResultCode == OnlineErrorState.ProfileError)
                    { // Warnings about profil / parameter

                        foreach (Symbol symbol in readSyms)
                        {
                            // Same rule as for writes: only per-symbol results other than 0 and
                            // 255 produce a warning.
                            if (symbol.LastAccessResult != 255 && symbol.LastAccessResult != 0)
                            {                                // Read parameter failed
                                String[] commentParms = new String[1];
                                m_Symbols.SymbolDescriptions.ParamErrorDecriptions.getText(symbol.LastAccessResult, symbol.ParameterNumber, symbol.ArrayIndex, out commentParms[0]);
                                feedbackContext.Log("GaNDrive.Messages", "Text_WarningReadTemplateParam", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, new MessageCellParameters(null, commentParms));
                            }
                        }
                    }
                    else if (readAccessResult.ResultCode != OnlineErrorState.Done)
                    {
                        String[] commentParms = { "0x" + readAccessResult.ResultCode.ToString("X") + " Hex" };
                        feedbackContext.Log("GaNDrive.Messages", "Text_ErrorReadTemplateParam", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, new MessageCellParameters(null, commentParms));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region IDriveCommand members
        /// <summary>
        /// Executes the command list
        /// </summary>
        /// <param name="commandList">command list</param>
        void IDriveCommand.Execute(IList<string> commandList, System.EventHandler<CommandEventArg> callbackHandler)
        {
            // A new Commands object is created for each call. The filter overload only adds the
            // access result filter before running the sequence.
            Commands commands = new Commands(this.OnlineAccess, this, this, m_WorkingContext, this, m_ConfigObject); // execute the commands
            commands.ExecuteSequence(commandList, callbackHandler);
        }

        /// <summary>
        /// Executes the command list
        /// </summary>
        /// <param name="commandList">command list</param>
        void IDriveCommand.Execute(IList<string> commandList, System.EventHandler<CommandEventArg> callbackHandler, List<int> accessResultFilter)
        {
            Commands commands = new Commands(this.OnlineAccess, this, this, m_WorkingContext, this, m_ConfigObject); // execute the commands
            commands.AccessResultFilter = accessResultFilter;
            commands.ExecuteSequence(commandList, callbackHandler);
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="command">command string</param>
        void IDriveCommand.Execute(string command, System.EventHandler<CommandEventArg> callbackHandler)
        {
            (this as IDriveCommand).Execute(new List<String> { command }, callbackHandler); // execute the commands
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="command">command string</param>
        void IDriveCommand.Execute(string command, System.EventHandler<CommandEventArg> callbackHandler, List<int> accessResultFilter)
        {
            (this as IDriveCommand).Execute(new List<String> { command }, callbackHandler, accessResultFilter); // execute the commands
        }

        /// <summary>
        /// Handles a changed editor state of the diagnostic editor
        /// </summary>
        void IDriveCommand.OnPostEditorSupportDiagnosticEditorState(UInt32 editorStateId, String editorId)
        {
            ManageEditorStates(editorStateId, editorId);
        }

        /// <summary>
        /// device state
        /// </summary>
        bool IDriveCommand.OnlineNotificationState
        {
            get
            {
                return m_onlineNotificationState;
            }
        }
        #endregion // IDriveCommand

        #region IOnlineNotification Members

        /// <summary>
        /// Determines whether the target can go offline. Can be called before GoingOffline
        /// to check if the target is in a state that will inhibit going offline.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns>true if we can, otherwise false</returns>
        bool IOnlineNotification.CanGoOffline(ICoreObject target)
        {
            // Always allows going offline. The only side effect is cancelling the drive's observer
            // when the target is this drive's CPU, its link target or its offline twin.
            if (this.GetTarget.Equals(target))
            {
                ResetStateObserver();
            }
            else if (this.TargetOfflineObject.Equals(target))
            {
                ResetStateObserver();
            }

            return true;
        }

        /// <summary>
        /// Gets the update priority associated with this object or for an
        /// object that this object is folders in. This is to allow different
        /// implementors to have different update priorities, so object who want
        /// coninuous update in preference to other can be achieved. If no
        /// update is required of the online/offline connection, the method should
        /// return OnlineUpdatePriority.NoContinuousUpdate, in which case the GoneOnline
        /// and GoneOffline notifications will be sent as normal, but none of the
        /// GoingOnline/GoingOffline notifications will be received until the return
        /// to an update state. If continuous update is priority will not depend on
        /// the directory context the return value should always be
        /// OnlineUpdatePriority.NoContinuousUpdate. If the type of the priority 
        /// returned does not depend on the target or directory context then the method
        /// should always return the same value. These return values can change over
        /// time if required (e.g. allow for different set-up in development and production)
        /// </summary>
        /// <param name="target">object being queried</param>
        /// <returns>update priority</returns>
        OnlineUpdatePriority IOnlineNotification.GetUpdatePriority(ICoreObject target)
        {
            // Priority Action is returned for every target.
            return OnlineUpdatePriority.Action;
        }

        /// <summary>
        /// Handle a set of <see cref="ICoreObject">CoreObject</see> segments ending
        /// an online link with a device.
        /// One of the targets (<see cref="ICoreObject">CoreObject</see>) will be the
        /// hardware device configuration.
        /// </summary>
        /// <param name="targetList">List of <see cref="ICoreObject">CoreObject</see>
        /// starting to go offline.</param>
        void IOnlineNotification.GoingOffline(ICoreObjectCollection targetList)
        {
            foreach (ICoreObject target in targetList)
            {
                if (this.GetTarget.Equals(target))
                {
                    // The observer is cancelled only when online access exists. The notification
                    // state is cleared and the editor sessions are restored in any case.
                    if (OnlineAccess != null)
                    {
                        ResetStateObserver();
                    }
                    m_onlineNotificationState = false;
                    ManageSessionState();
                }
                else if (this.TargetOfflineObject.Equals(target))
                {
                    if (OnlineAccess != null)
                    {
                        ResetStateObserver();
                    }
                    m_onlineNotificationState = false;
                    ManageSessionState();
                }
            }
        }

        /// <summary>
        /// Handle a set of <see cref="ICoreObject">CoreObject</see> segments starting
        /// an online link with a device.
        /// One of the targets (<see cref="ICoreObject">CoreObject</see>) will be the
        /// hardware device configuration.
        /// </summary>
        /// <param name="targetList">List of <see cref="ICoreObject">CoreObject</see>
        /// starting to go online.</param>
        void IOnlineNotification.GoingOnline(ICoreObjectCollection targetList)
        {
            foreach (ICoreObject target in targetList)
            {
                if (this.GetTarget.Equals(target))
                {
                    ManageSessionState();
                }
                else if (this.TargetOfflineObject.Equals(target))
                {
                    ManageSessionState();
                }
            }
        }

        /// <summary>
        /// Notification for a <see cref="ICoreObject">CoreObject</see> that is going 
        /// online on a hardware device. The object can be assumed to be hardware device
        /// object, either the hardware device configuration, or a sub-part of it's structure.
        /// </summary>
        /// <param name="target"><see cref="ICoreObject">CoreObject</see> which has finished going online</param>
        void IOnlineNotification.GoneOnline(ICoreObject target)
        {
            if (this.GetTarget.Equals(target))
            {
                if (OnlineAccess != null)
                {
                    // Creates the observer if needed and starts it, and reports online only when
                    // an online access object exists. If OnlineAccess is null, the state does not
                    // change.
                    if (m_StateObserver == null)
                        m_StateObserver = new StateObserver(this, this);
                    m_StateObserver.Start(OnlineAccess);
                    m_onlineNotificationState = true;
                }
            }
            else if (this.TargetOfflineObject.Equals(target))
            {
                if (OnlineAccess != null)
                {
                    if (m_StateObserver == null)
                        m_StateObserver = new StateObserver(this, this);
                    m_StateObserver.Start(OnlineAccess);
                    m_onlineNotificationState = true;
                }
            }
        }
        #endregion // IOnlineNotification Members


        /// <summary>
        /// Manage the editor support states and turns the display from online to offline depend on the new state
        /// </summary>
        private void ManageSessionState()
        {
            // The order of the events on switching online/offline:
            // 1. at (switch to offline or vice versa) a caller must restore his session inside the drive logic
            // 2. because of 1 a restore is busy on the editorframe cause of the onlinestateevent comes later than 1
            // 3. because of 2 the later onlinestateevent is never called and PE stops working.
            //
            // Workaround: set session state to offline/offline for GoingOnline/GoingOffline Event

            if (!WorkingContext.Scope.Contains("Project"))
                return; // Performancetuning: ignore lifelist/onlinebrowse

            Siemens.Automation.FrameApplication.IViewFrame viewFrame = null;
            IViewSessionState viewSessionState = null;
            LayoutSessionState layoutSession = null;

            // Workaround for Drivedata - handle ST0 / SBC changes in PE
            viewFrame = UserControlBase.GetViewFrameforEditor("ParameterizationEditor", WorkingContext);
            if (viewFrame != null && viewFrame.Visible && viewFrame.View != null)
            {
                viewSessionState = viewFrame.View.GetService(typeof(IViewSessionState)) as IViewSessionState;
                if (viewSessionState != null)
                {
                    // Restoring the saved "sleeping" session makes the editors rebuild their view
                    // for the new online or offline state.
                    layoutSession = viewSessionState.GetSession(SessionReason.Sleeping) as LayoutSessionState;
                    if (layoutSession != null)
                    {
                        String specificState = layoutSession.ViewSpecificState as String;
                        if (specificState != null)
                        {
                            // A view state that ends in one of these safety function pages is
                            // changed to the STO_SBC page of the same prefix before restoring.
                            // "Drive.SLS" becomes "Drive.STO_SBC", and other states are restored
                            // unchanged.
                            if (specificState.EndsWith(".SS1") ||
                                specificState.EndsWith(".SLS") ||
                                specificState.EndsWith(".SSM") ||
                                specificState.EndsWith(".SLT") ||
                                specificState.EndsWith(".PROFIsafe"))
                            {
                                layoutSession.ViewSpecificState = specificState.Substring(0, specificState.LastIndexOf(".")) + ".STO_SBC";
                            }
                            viewSessionState.RestoreSession(layoutSession, SessionReason.Sleeping);
                        }
                    }
                }
            }

            // The commissioning editor is restored without any change to its view state.
            viewFrame = UserControlBase.GetViewFrameforEditor("CommissioningEditor", WorkingContext);
            if (viewFrame != null && viewFrame.Visible && viewFrame.View != null)
            {
                viewSessionState = viewFrame.View.GetService(typeof(IViewSessionState)) as IViewSessionState;
                if (viewSessionState != null)
                {
                    layoutSession = viewSessionState.GetSession(SessionReason.Sleeping) as LayoutSessionState;
                    if (layoutSession != null)
                    {
                        viewSessionState.RestoreSession(layoutSession, SessionReason.Sleeping);
                    }
                }
            }

        }//ManageSessionState


        #region ICommandTarget Members

        string ICommandTarget.CreateMacro(ICommand command)
        {
            return null;
        }

        /// <summary>
        /// Allows the command targt to perform commands on behalf of a command issuing object.
        /// </summary>
        /// <param name="command">Reference to the command.</param>
        /// <returns>Returns how it performed the requested operation. Normally this will 
        /// be returned from the <c>ICommandPerformer</c> that originated the command.</returns>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.HSP0311.SaveParameter":
                    return this.OnSetAttribute(command);
                case "Siemens.Welrator.Evvaza.HSP0311.AcceptUploadData":
                    return this.OnAcceptUploadData(command);
                case "Siemens.Welrator.HwConfiguration.EditorSupport.Toolbar.HSP311.RAMtoROM":
					// The feedback adapter is created but not used. The command runs without a
					// callback, and Success is returned before the device replies.
					Helper.FeedbackAdapter feedbackAdapter = new Helper.FeedbackAdapter(this.WorkingContext);
                    (this as IDriveCommand).Execute(new List<String> { "RamToRom" }, null);
                    return new CommandResult(CommandReturnCodes.Success);
                case "Siemens.Welrator.HwConfiguration.EditorSupport.Toolbar.HSP311.QuitErrors":
                    (this as IDriveCommand).Execute(new List<String> { "QuittAlarms" }, null);
                    return new CommandResult(CommandReturnCodes.Success);
            }
            return new CommandResult(CommandReturnCodes.NotSupported);
        }

        /// <summary>
        /// Allow the command's descriptions to be customized.
        /// </summary>
        /// <param name="command">Reference to the command</param>
        /// <param name="simpleDescription">The short description for the command</param>
        /// <param name="detailedDescription">The longer description for the command</param>
        /// <param name="tooltipText">The text that would appear in a tooltip for the command</param>
        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.HSP0311.SaveParameter":
                    // The undo text of the save command comes from the last UndoString set through
                    // ISymbols.
                    simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)m_CurrentUndoString;
                    break;
                case "Siemens.Welrator.Evvaza.HSP0311.AcceptUploadData":
                    simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)"AcceptUploadData";
                    break;
                default:
                    simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)"";
                    break;
            }
        }

        /// <summary>
        /// Stores the undobilitiy for the command in GetUndoBehavior.
        /// </summary>
        /// <param name="command">Reference to the command</param>
        /// <returns>the behaviour</returns>
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.HSP0311.SaveParameter":
                    return TargetUndoBehavior.Recordable;
                case "Siemens.Welrator.Evvaza.HSP0311.AcceptUploadData":
                    return TargetUndoBehavior.Recordable;
                default:
                    // Every command, including unknown ones, counts as recordable for undo.
                    return TargetUndoBehavior.Recordable;
            }
        }

        /// <summary>
        /// Allows the command target to determine if its the appropriate target for the command.
        /// This would normally be because the command has been issued to the current selected object.
        /// </summary>
        /// <param name="command">Reference to the command</param>
        /// <returns>Flag indicating whether the command target accepts the command.</returns>
        bool ICommandTarget.IsResponsible(ICommand command)
        {

            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.HSP0311.SaveParameter":
                    return true;
                case "Siemens.Welrator.Evvaza.HSP0311.AcceptUploadData":
                    return true;
                case "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor":
                    return true;
                case "BasicsBrowsing.PnvStarterObjectParameterizationEditor":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This is used to allow the command target to update its command UI information.
        /// This would normally relate to checkmarks and the enabling of buttons and menuitems.
        /// <see cref="ICommandUIUpdate">ICommandUIUpdate</see>
        /// </summary>
        /// <param name="command">Reference to the command.</param>
        /// <param name="updateUi">The object to set the updated command UI information with.</param>
        /// <returns>Always true</returns>
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            return true;
        }
        #endregion // ICommandTarget

        #region PCD command actions

        /// <summary>
        /// callback function of the safety copy params command
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">command event arguments</param>
        private void SafetyCopyParamsFinished(object sender, CommandEventArg e)
        {
            if (e.CmdStatus == CmdStatus.CANCELED)
                return;
        }

        /// <summary>
        /// callback function of the safety copy params to save in eeprom command
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">command event arguments</param>
        private void SafetyReinitParamsFinished(object sender, CommandEventArg e)
        {
            if (e.CmdStatus == CmdStatus.SUCCESS)
            {
                CheckBox checkbox = new CheckBox();
                (checkbox as System.Windows.Forms.Control).Text = new MultiLanguageString("Text_CoreTextRamToRom", typeof(GaNResources)).ToString();
                (checkbox as System.Windows.Forms.Control).AutoSize = true;
                (checkbox as CheckBox).Checked = true;

                MessageBox.Show(new MessageBoxArguments
                {
                    MessageBoxCaption = new MultiLanguageString("Text_PWDSettingsSetActivSucceded", typeof(GaNResources)).ToString(),
                    CoreText = new MultiLanguageString("Text_PWDSettingsSetActivSucceded", typeof(GaNResources)).ToString(),
                    MessageText = new MultiLanguageString("Text_PWDSettingsComment2", typeof(GaNResources)).ToString(),
                    SecondLevelText = new MultiLanguageString("Text_PWDSettingsSetActivSuccededComment1", typeof(GaNResources)).ToString(),
                    MessageControl = checkbox as System.Windows.Forms.Control,
                    MessageBoxButtons = MessageBoxButtons.OK,
                    MessageBoxIcon = MessageBoxIcon.Information,
                    MessageBoxDefaultButton = PEMessageBoxDefaultButton.Button1,
                });
                IDriveCommand driveCommand = this as IDriveCommand;
                // RamToRom runs only if the user leaves the check box ticked. Alarms are
                // acknowledged after every successful reinit.
                if ((checkbox as CheckBox).Checked)
                    driveCommand.Execute("RamToRom", null);
                driveCommand.Execute("QuittAlarms", null);
            }
        }

        #endregion // PCD command actions


        /// <summary>
        /// Accepts the uploaded data of the drive.
        /// </summary>
        /// <param name="command">Reference to the command</param>
        /// <returns>Returns how it performed the requested operation. Normally this will 
        /// be returned from the <c>ICommandPerformer</c> that originated the command.</returns>
        private CommandResult OnAcceptUploadData(Siemens.Automation.CommonServices.ICommand command)
        {
            // The symbol table is created first, so accepting an upload also works before any
            // other symbol access.
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list
            bool result = false;
            if (m_Symbols != null)
                result = m_Symbols.AcceptUploadData(command);
            if (result)
                return new CommandResult(CommandReturnCodes.Success);
            return new CommandResult(CommandReturnCodes.NotExecuted);
        }

        /// <summary>
        /// Apply the attributs of the table in the XD
        /// </summary>
        /// <returns>ok</returns>
        private CommandResult OnSetAttribute(ICommand command)
        {
            // Assumes the symbol table exists. Unlike OnAcceptUploadData, it is not created here
            // first.
            if (m_Symbols.CommitWithAttributeAccess())
                return new CommandResult(CommandReturnCodes.Success);
            return new CommandResult(CommandReturnCodes.NotExecuted);
        }

        #region ISettingsProvider Members

        /// <summary>
        /// method for getting the setting
        /// </summary>
        /// <param name="setting">setting name string </param>
        /// <returns>instance of the setting or null</returns>
        object ISettingsProvider.GetSetting(String setting)
        {
            if (m_Settings == null)
                return null;
            object value;
            m_Settings.TryGetValue(setting, out value);
            return value;
        }

        /// <summary>
        /// method for setting a setting
        /// </summary>
        /// <param name="setting">setting name string</param>
        /// <param name="value">setting object instance</param>
        void ISettingsProvider.SetSetting(String setting, object value)
        {
            if (m_Settings == null)
                m_Settings = new Dictionary<String, object>();
            object settingInstance;

            // Setting null removes an existing entry, and setting null for an unknown key does
            // nothing. A missing key reads back as null.
            if (value == null && m_Settings.TryGetValue(setting, out settingInstance))
                m_Settings.Remove(setting);
            else if (value != null)
                m_Settings[setting] = value;
        }
        #endregion // ISettingsProvider Members


        /// <summary>
        /// Defines the create handling of the drives
        /// </summary>
        private void OnCreate(object sender, ActionInitEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Defines the ExchangeInit handling of the drives
        /// </summary>
        private void OnExchangeInit(object sender, ActionInitEventArgs e)
        {
            // A direct cast: if ActionData has a different type, an InvalidCastException is thrown
            // before the null check.
            IExchangeActionData exchangeData = (IExchangeActionData)e.ActionData;
            
            if (exchangeData != null)
            {
                bool ExchangeAll = true;

                Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
                Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase config = exchangeData.CurrentObject;
                attributeAccessCode.Reset();
                // A null default means that a missing attribute gives null rather than an empty
                // string. That null then goes into string.Compare, which orders null before any
                // text.
                string currentFw = config.AttributeAccess.GetAnyAttribute<string>("FwVersion", attributeAccessCode, null);
                // Assumes the first exchange item is an IActionDataExchangeItem whose type defines
                // FwVersion and OrderNumber. If not, the property access throws.
                string newFw = (exchangeData.FirstItem as IActionDataExchangeItem).ConfigObjectType.GetTypeAttribute("FwVersion").Value;
                string currentMlfb = config.AttributeAccess.GetAnyAttribute<string>("OrderNumber", attributeAccessCode, null);
                string newMlfb = (exchangeData.FirstItem as IActionDataExchangeItem).ConfigObjectType.GetTypeAttribute("OrderNumber").Value;

                // This block runs only in the check-only pass and only when this drive holds the
                // target role of the exchange. Its results are feedback messages.
                if (e.ActionManager.IsCheckOnly &&
                    exchangeData.FeedbackContext != null &&
                   (exchangeData.GetRoles(AcfManager.ConfigObject) & Siemens.Welrator.HwConfiguration.Basics.Basics.RoleFlags.Target) != 0)  // is the switch on user site be set.
                {
                    if (config != null)
                    {
                        // The firmware strings are compared as text, not as numbers, with
                        // culture-sensitive ordering. "V2.0" against "V1.0" is positive, which
                        // marks the exchange as a downgrade, and then the parameters are not taken
                        // over in full.
                        if (string.Compare(currentFw, newFw) > 0) // if the new firmware is smaller as the current firmware, the current parameters are not to exchange
                        {
                            ExchangeAll = false;
                        }
                    }
                    
                    // The message about exchanging all parameters is logged only when the exchange
                    // is not a downgrade and the order number actually changes.
                    if (ExchangeAll && string.Compare(currentMlfb, newMlfb) != 0)
                    {
                        MessageCellParameters messageParameters = new MessageCellParameters(null, (object[])null);
                        exchangeData.FeedbackContext.Log("GaNDrive.Messages", "Text_ExchangeAllDriveParams", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, messageParameters);
                    }

                    // This check runs on the new type's order number whatever the firmware result
                    // is, and only during the check-only pass for the target role.
                    if (newMlfb.StartsWith("6BK1 138-6AB00-0BU0"))
                    {
                        MessageCellParameters messageParameter = new MessageCellParameters(null, (object[])null);
                        exchangeData.FeedbackContext.Log("GaNDrive.Messages", "Text_STONoSupportedOnNewModule", DisplayStrategy.Comment | DisplayStrategy.ErrorList | DisplayStrategy.ReturnString, messageParameter);
                    }

                }
                if (!e.ActionManager.IsCheckOnly &&
                    exchangeData.FeedbackContext != null &&
                    (exchangeData.GetRoles(AcfManager.ConfigObject) & Siemens.Welrator.HwConfiguration.Basics.Basics.RoleFlags.Target) != 0 &&
                    string.Compare(currentFw, newFw) <= 0 && 
                    string.Compare(currentMlfb, newMlfb) != 0)
                {
                    // register the exchange procedures
                    e.ActionManager.RegisterForStep(6000, this.PostExchange);
                }
                // The changes below happen in the executing pass, not the check-only pass, and
                // only for the source role.
                if (!e.ActionManager.IsCheckOnly &&
                            exchangeData.FeedbackContext != null)
                {

                    if ((exchangeData.GetRoles(AcfManager.ConfigObject) & Siemens.Welrator.HwConfiguration.Basics.Basics.RoleFlags.Source) != 0) // parameters are exchanged for safety
                    {
                        // Disable Setting in MDD.db to hide/unhide safety function parameters which are otherwise loaded from XDDrives.xdd.
                        Int64 mdd_properties = Convert.ToInt64((exchangeData.FirstItem as IActionDataExchangeItem).ConfigObjectType.GetTypeAttribute("BrowsingParameters").Value);
                        
                        // The browsing bit is changed only for the order number prefix listed
                        // here. It is cleared when the new firmware is exactly "V1.0" and set for
                        // every other firmware text, including empty.
                        if (newMlfb.StartsWith("6BK1 136-6AB00-0BU0")) // STO
                        {
                            if (String.Compare(newFw, "V1.0") == 0) // ignore this bit in read 'browsing parameter'
                                mdd_properties &= ~(0x02000000);     // set to 0 (inactive)
                            else
                                mdd_properties |= 0x02000000;      // set to 1 (active)
                             // The adjusted BrowsingParameters value is written to the current
                             // object, not to the new type.
                             config.AttributeAccess.SetAnyAttribute<Int64>("BrowsingParameters", (Int64)mdd_properties);
                        }                        
                    }
                }
            }
        }


        /// <summary>
        /// Create the initial drives
        /// </summary>
        /// <param name="sequenceNumber">step definition</param>
        /// <param name="data">Referenz to the action data which is responsible for this situation</param>
        private void CreateMain(int sequenceNumber, IActionData data)
        {
            InitData();
        }

        /// <summary>
        /// Init the symbols of the drive
        /// </summary>
        private void InitData()
        {
            // load all the symbols for the drive
            (this as Interfaces.ISymbols).GetSymbolDescriptions();

            // write initial data to the drive
            m_Symbols.Commit();
        }

        /// <summary>
        /// Handles the special action about the drive exchange action.
        /// </summary>
        /// <param name="sequenceNumber">the current sequence step </param>
        /// <param name="data">current action data</param>
        private void PostExchange(int sequenceNumber, IActionData data)
        {
            // Get the symbol list from the new exchanged drive
            if (m_Symbols == null)
                ((Interfaces.ISymbols)this).GetSymbolDescriptions(); // init the symbol list = load from xdd

            // An empty blob is stored first, which clears the old parameter storage of the
            // exchanged object. The symbols are then rebuilt from that blob and committed, so the
            // new type starts from its own defaults.
            CoreBlob blob = new CoreBlob();
            AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
            if (blob != null)
                attributeAccessCode = data.CurrentObject.AttributeAccess.SetAnyAttribute<Siemens.Automation.ObjectFrame.CoreBlob>("GaNDrive_Parameters", blob);
            attributeAccessCode.Reset();

            // init the symbols with new data
            m_Symbols.InitSymbols(blob, true);

            InitData();
        }

        /// <summary>
        /// Callback functions for DCSetParameters
        /// </summary>
        /// <param name="methodData"></param>
        private void GenericMethod_SetParameters(IMethodData methodData)
        {
            foreach (String key in methodData.Arguments.AllKeys)
            {
                Object value = methodData.Arguments[key];
                // Each argument key must be a decimal parameter number between 0 and 65535,
                // otherwise Convert.ToUInt16 throws. The value is written into DO area 2, and a
                // commit follows each key.
                ushort paramNumber = Convert.ToUInt16(key);
                (this as Interfaces.ISymbols).GetSymbol(paramNumber, (ushort)2).CurrentValue = value;
                (this as Interfaces.ISymbols).Commit();
            }
            // Reports true after all keys have been processed. A conversion error throws before
            // this line instead of returning false.
            methodData.ReturnValue = true;
        }

        /// <summary>
        /// Callback function for OnPostEditorSupportEditorState
        /// </summary>
        /// <param name="methodData"></param>
        private void GenericMethod_OnPostEditorSupportEditorState(IMethodData methodData)
        {
            // Create signal to manage PE and other editors in online/offline mode with the Csharp-implementation in the Co400.dll 
            // the m_StateObserver is not always ready by start the PE editor and will forcing a reread in the observer.
            // Because of this create a event trigger by change the state of editor frame. At this location the connection 
            // between editor frame and device data is available.  
            try
            {
                // The state id uses bit 0x10000 to mark the event sent while the editor state is
                // changing. 65540 is 0x10004 and 65537 is 0x10001, both with that bit set.
                UInt32 state = (UInt32)methodData.Arguments["EditorStateId"];
                String editorId = (String)methodData.Arguments["EditorId"];

                // Define the online mode at  IPropertyObjects from GaNDrive_attributes.db
                if (editorId.Equals("ParameterizationEditor") && state == 65540u)   // online session
                    UpdateMddAttributesForParamEditor(true);
                if (editorId.Equals("ParameterizationEditor") && state == 65537u)   // offline data
                    UpdateMddAttributesForParamEditor(false);

                // Only Afterevent handling (start switch on background event during editor state is changing) 
                if ((state & 65536u) <= 0)
                    ManageEditorStates(state, editorId);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates or modifies a tag variable in HW.
        /// </summary>
        /// <param name="cpu">Current CPU</param>
        /// <param name="tagInfo">Metastruct of tag variable</param>
        /// <param name="oldName">Old tag name</param>
        /// <param name="newName">New Name</param>
        /// <param name="logAddress">logical address (e.q. "%M100")</param>
        /// <param name="datTyp">datatyp, e.q. "Bool", "Int", ...</param>
        private static void CreateTag(IConfigBase cpu, IObjectTypeInfo tagInfo, string oldName, string newName, string logAddress, string datTyp)
        {
            if (cpu == null)
                throw new System.ArgumentNullException("cpu", "TM_ServeDrive::CreateTag");

            IList tmp = null;
            ICoreObject ctx = cpu.CoreObject;
            tmp = Siemens.Welrator.HwConfiguration.Basics.Utilities.GeneralUtilities.GetTagService(cpu).FindControllerTargetTagsByName(oldName, ctx);
            // An existing tag is reused only if exactly one tag with the old name is found. With
            // none or several matches a new root tag is created.
            if (tmp.Count == 1)
            {
                // This tag shall already exist with the correct type.
                // But if an instance with the same name exists, we want to use the same variable (Bool or drive)
                IBLTag existingTag = (IBLTag)tmp[0];
                if (oldName != newName)
                    existingTag.Name = newName;
                existingTag.LogicalAddress = logAddress;
                existingTag.DataTypeName = datTyp;
                return;
            }
            IBLTag tag = Siemens.Welrator.HwConfiguration.Basics.Utilities.GeneralUtilities.GetTagService(cpu).CreateRootTag(cpu.CoreObject, tagInfo);
            tag.Name = newName;
            tag.LogicalAddress = logAddress;
            tag.DataTypeName = datTyp;
        }

        /// <summary>
        /// Deletes a tag variable in HW.
        /// </summary>
        /// <param name="cpu">Current CPU</param>
        /// <param name="oldName">tag name</param>
        private static void DeleteTag(IConfigBase cpu, string oldName)
        {
            if (cpu == null)
                throw new System.ArgumentNullException("cpu", "TM_ServeDrive::DeleteTag");

            IList tmp = null;
            ICoreObject ctx = cpu.CoreObject;
            tmp = Siemens.Welrator.HwConfiguration.Basics.Utilities.GeneralUtilities.GetTagService(cpu).FindControllerTargetTagsByName(oldName, ctx);
            // Deletes only if exactly one tag matches. With no match or several matches nothing is
            // deleted.
            if (tmp.Count == 1)
            {
                IBLTag existingTag = (IBLTag)tmp[0];
                existingTag.Delete();
            }
        }

        /// <summary>
        /// Callback functions for DCGetParameters
        /// </summary>
        /// <param name="methodData"></param>
        private void GenericMethod_GetParameters(IMethodData methodData)
        {
            foreach (KeyValuePair<String, Object> de in methodData.Arguments)
            {
                ushort paramNumber = Convert.ToUInt16(de.Key);
                Object value = de.Value;
                // ReturnValue is overwritten on each pass, so with several keys only the value of
                // the last one is returned. Argument values are ignored, and only the keys select
                // parameters.
                methodData.ReturnValue = (this as Interfaces.ISymbols).GetSymbol(paramNumber, (ushort)2).CurrentValue;
            }
        }

        /// <summary>
        /// Callback function for GetUndoDescription
        /// </summary>
        /// <param name="methodData"></param>
        private void GenericMethod_GetUndoDescription(IMethodData methodData)
        {
            methodData.ReturnValue = m_CurrentUndoString;
        }

        private void ManageEditorStates(UInt32 editorStateId, String editorId)
        {
            // Set the offline state
            if ((editorStateId & 1u) > 0 &&
                (m_StateObserver.DriveState & DriveState.Offline) != DriveState.Offline)
            {
                m_StateObserver.ForceDriveState(DriveState.Offline);
            }
            // Set the online state
            if ((editorStateId & 4u) > 0 &&
                (m_StateObserver.DriveState & DriveState.Online) != DriveState.Online)
            {
                m_StateObserver.ForceDriveState(DriveState.Online);
            }
        }

        #region IOnlineFunctionProvider Members

        /// <summary>
        /// Executes an online function at the drive. Only the reset to factory settings is supported.
        /// </summary>
        /// <param name="operationName">name of the online function</param>
        /// <param name="argument">arguments of the online function</param>
        /// <param name="onlineTarget">online target object</param>
        void IOnlineFunctionProvider.DoOperation(string operationName, object argument, ICoreObject onlineTarget)
        {
            // Only the factory reset is handled. All other operation names throw
            // NotSupportedException.
            switch (operationName)
            {
                case "DiagDiagnosticFctSetIpAddress":
                    throw new NotSupportedException();
                case "DiagFctFlashPnIo":
                    throw new NotSupportedException();
                case "DiagFctAssignName":
                    throw new NotSupportedException();
                case "DiagFctUpdateFirmware":
                    throw new NotSupportedException();
                case "DiagFctResetToFactory":
                    try
                    {
                        ResetToFactorySuboptions resetOptions = ResetToFactorySuboptions.RetainIMData;
                        // Identification data is kept unless the "RetainIMData" argument is
                        // present and explicitly false.
                        if (((NameObjectCollection)argument)["RetainIMData"] != null && !(bool)((NameObjectCollection)argument)["RetainIMData"])
                            resetOptions = ResetToFactorySuboptions.ResetIMData;

                        IEthernetDiscoverNode node = null;
                        // The factory reset goes through a DCP connection to the device. The
                        // connection is closed again when it was opened, whether or not a node was
                        // found.
                        IConnection connection = OnlineAccess.ConnectionService.ConnectToOnline(m_ConfigObject.CoreObject, "DCP", OnlineConnectionModes.None, null);
                        if (connection != null)
                            node = connection.Node as IEthernetDiscoverNode;
                        if (node != null)
                            node.ResetToFactory(resetOptions, ResetToFactoryBlockQualifier.ResetCommunicationParameter);
                        if (connection != null)
                            connection.Disconnect();
                    }
                    catch (Exception)
                    {
                        throw new NotSupportedException();
                    }
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        #endregion // IOnlineFunctionProvider Members

        /// <summary>
        /// Class for transfering of GUI values to internal symbol representation
        /// </summary>
        internal class PropertyAdapter : IPropertyAdapter, IServiceProvider
        {
            private readonly string m_PropertyName;
            private readonly object m_PropertyOwner;
            private Type m_PropertyType;
            private bool m_ReadOnly;
            private Object m_PropertyValue;
            private TypeConverter m_TypeConverter;
            private object m_Editor;
            private bool m_Browsable = true;
            private bool m_Enable = true;
            private DOType m_DoId;
            private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

            /// <summary>
            /// Initialize a new instance
            /// </summary>
            /// <param name="propertyName">current param name</param>
            /// <param name="propertyValue">current symbol value</param>
            /// <param name="propertyOwner">Owner object (symbol instance)</param>
            /// <param name="propertyType">current Symbol type</param>
            /// <param name="propertyIsReadOnly">true = readonly</param>
            /// <param name="doType">current do type</param>
            internal PropertyAdapter(string propertyName, object propertyValue, object propertyOwner, Type propertyType, bool propertyIsReadOnly, DOType doType)
            {
                m_PropertyName = propertyName;
                m_PropertyValue = propertyValue;
                m_PropertyOwner = propertyOwner;
                m_PropertyType = propertyType;
                m_ReadOnly = propertyIsReadOnly;
                m_DoId = doType;
            }

            /// <summary>
            /// Gets or sets the name of the property.
            /// </summary>
            /// <value>The name of property.</value>
            public string PropertyName
            {
                get { return m_PropertyName; }
            }

            /// <summary>
            /// Gets or sets the value of the property.
            /// </summary>
            /// <value>The value of property.</value>
            public object PropertyValue
            {
                get
                {
                    return m_PropertyValue;
                }
                set
                {
                    // The value is converted to the property type with the current culture, so a
                    // text such as "1,5" parses differently depending on the UI language.
                    // Listeners are notified only when the value changes.
                    if (value == null ? m_PropertyValue != null : !value.Equals(m_PropertyValue))
                    {
                        m_PropertyValue = Convert.ChangeType(value, m_PropertyType, CultureInfo.CurrentCulture);
                        Refresh();
                    }
                }
            }

            /// <summary>
            /// Gets or sets the property owner.
            /// </summary>
            /// <value>The property owner.</value>
            public object PropertyOwner
            {
                get { return m_PropertyOwner; }
            }

            /// <summary>
            /// Gets the type of the editor.
            /// </summary>
            /// <value>The type of the editor.</value>
            public object TypeEditor
            {
                get { return m_Editor; }
                set { m_Editor = value; }
            }

            /// <summary>
            /// Gets or sets the type of the property.
            /// </summary>
            /// <value>The type of the property.</value>
            public Type PropertyType
            {
                get { return m_PropertyType; }
                set { m_PropertyType = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="PropertyAdapter"/> is readonly.
            /// </summary>
            /// <value><c>true</c> if readonly; otherwise, <c>false</c>.</value>
            public bool ReadOnly
            {
                get { return m_ReadOnly; }
                set
                {
                    if (value != m_ReadOnly)
                    {
                        m_ReadOnly = value;
                        Refresh();
                    }
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether [browsable].
            /// <see cref="ISymbols.StateObserver">StateObserver</see>
            /// </summary>
            /// <value><c>true</c> if [browsable]; otherwise, <c>false</c>.</value>
            public bool Browsable
            {
                get { return m_Browsable; }
                set
                {
                    if (value != m_Browsable)
                    {
                        m_Browsable = value;
                        Refresh();
                    }
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether [enable].
            /// <see cref="ISymbols.StateObserver">StateObserver</see>
            /// </summary>
            /// <value><c>true</c> if [enable]; otherwise, <c>false</c>.</value>
            public bool Enable
            {
                get { return m_Enable; }
                set
                {
                    if (value != m_Enable)
                    {
                        m_Enable = value;
                        Refresh();
                    }
                }
            }

            /// <summary>
            /// Returns the service if exists.
            /// </summary>
            /// <param name="serviceType">Service type</param>
            /// <returns> The service</returns>
            public object GetService(Type serviceType)
            {
                // Only IServiceProvider is served, by the adapter itself. Every other service type
                // gives null.
                if (serviceType != typeof(IServiceProvider))
                    return null;
                return this;
            }

            /// <summary>
            /// Gets or sets the type converter
            /// </summary>
            /// <value>The type converter.</value>
            public TypeConverter TypeConverter
            {
                get
                {
                    // The converter is created on first use from the current property type.
                    // Changing PropertyType afterwards does not replace a converter that was
                    // already created.
                    if (m_TypeConverter == null)
                        m_TypeConverter = TypeDescriptor.GetConverter(m_PropertyType);
                    return m_TypeConverter;
                }
                set { m_TypeConverter = value; }
            }

            /// <summary>
            /// Type editor of the interface
            /// </summary>
            object IPropertyAdapter.TypeEditor
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Property changed event handler
            /// </summary>
            event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
            {
                add { m_PropertyChanged += value; }
                remove { m_PropertyChanged -= value; }
            }

            /// <summary>
            /// Set the property directly without command
            /// </summary>
            /// <param name="value">property value</param>
            public void SetValueWithoutCommand(Object value)
            {
                m_PropertyValue = value;
            }

            /// <summary>
            /// Update the editor frame
            /// </summary>
            private void Refresh()
            {
                PropertyAdapterUpdateEventArgs eventArgs = new PropertyAdapterUpdateEventArgs();
                eventArgs.UpdateControlState = true;
                eventArgs.PropertyChangedReason = PropertyChangedReason.Reset;
                if (eventArgs != null)
                {
                    OnPropertyChanged(eventArgs);
                }
            }

            /// <summary>
            /// Handles the property changed event
            /// </summary>
            /// <param name="eventArgs"></param>
            private void OnPropertyChanged(PropertyAdapterUpdateEventArgs eventArgs)
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, eventArgs);
                }
            }
            private DOType DoId
            {
                get { return m_DoId; }
            }
        }
        /// <summary>
        /// Negative values mean a mismatch or missing data, 0 means equal and 1 means the user must
        /// decide. These integers end up in the compare status rows.
        /// </summary>
        internal enum OnlineOfflineResult
        {
            OnlineNeOffline = -4,
            OnlineNotReadable = -3,
            Unused = -2,
            MlfbNotAvailable = -1,
            OnlineEqualOffline = 0,
            UserDecision = 1,
            OnlineIsPlcsim = 2
        }
    }
}
