using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Diagnostics;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.Services.Access;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.SystemData;
using Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.Common;
using Siemens.Automation.ObjectFrame;
namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.Serialize
{
    /// <summary>
    /// Takes care about serializing the hardware configuration into a PNDriver format second generation.
    /// </summary>
    public class PNDriverCustomSerializeRequest
    {
        #region Constants
        /// <summary>
        /// Possible error constant.
        /// </summary>
        private const int s_ErrorPNDriverCompile = 4096;

        #endregion

        #region Private Fields

        /// <summary>
        /// store class RIDs which are intereseting for PNDriver
        /// </summary>
        private readonly string[] m_ClassRids = {"2496", "2137", "2131", "2166", "2285", "2286", "2386", "2400",
                                                 "2395", "2369", "3328", "2394", "2998", "8497"};

        /// <summary>
        /// The working context where this request executes.
        /// </summary>
        private readonly IWorkingContext m_WorkingContext;

        /// <summary> 
        /// Wrapper object for the fetch of objects from the Evvaza server. Could be null.
        /// </summary>
        private IEvvazaBasicsFacade m_EvvazaBasicsFacade;

        /// <summary>
        /// Wraps the systemdata compile functions. Prepends all messages with the compiled target.
        /// </summary>
        private SystemDataFeedback m_SystemDataFeedback;

        /// <summary> 
        /// The the work location.
        /// </summary>
        private IProjectManager m_ProjectManager;

        /// <summary> 
        /// To create message cells.
        /// </summary>
        private IMessagePathFactory m_MessagePathFactory;

        /// <summary> 
        /// Status info to find out, if a cancel was requested
        /// </summary>
        private IDomainServiceProcessState m_DomainServiceProcessState;

        /// <summary>
        /// The target.
        /// </summary>
        private ICoreObject m_CompileBase;

        /// <summary> 
        /// AS target we are compiling.
        /// </summary>
        private ICoreObject m_Target;

        /// <summary>
        /// OMS Session to access the object model.
        /// </summary>
        private ClientSession m_ClientSession;

        /// <summary>
        /// Common data for compilation.
        /// </summary>
        private ICompileCommonData m_CompileCommonData;

        /// <summary>
        /// Allows to log the configuration in archive time.
        /// </summary>
        private ISystemDataLogger m_Logger;

        /// <summary>
        /// The last error.
        /// </summary>
        private ErrorInfo m_LastError = new ErrorInfo.Arguments(0);

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="workingContext">Working context where the serialize request runs, must not be null.</param>
        internal PNDriverCustomSerializeRequest(IWorkingContext workingContext)
        {
            // Every field that Compile needs is set later, by Init; PrepareCompile and Compile use
            // this context, so it must not be null.
            m_WorkingContext = workingContext;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize the request
        /// </summary>
        /// <param name="command">Command to be executed.</param>
        /// <param name="messagePathFactory">Path factory to create emssages.</param>
        /// <param name="domainServiceProcessState">Allows to see if a cancel has been requested</param>
        /// <param name="compileData">Compile data.</param>
        /// <param name="compileCommonData">Common data for the compilation process.</param>
        public void Init(ICommand command, IMessagePathFactory messagePathFactory,
                              IDomainServiceProcessState domainServiceProcessState, ICompileData compileData,
                              ICompileCommonData compileCommonData)
        {
            // Compile uses every one of these without a null check, so they are checked here
            // instead.
            if (messagePathFactory == null)
            {
                throw new ArgumentNullException("messagePathFactory");
            }
            if (domainServiceProcessState == null)
            {
                throw new ArgumentNullException("domainServiceProcessState");
            }
            if (compileCommonData == null)
            {
                throw new ArgumentNullException("compileCommonData");
            }
            if (compileData == null)
            {
                throw new ArgumentNullException("compileData");
            }
            if (compileData.CompileBase == null)
            {
                throw new ArgumentException("CompileBase property of compileData must not be null");
            }

            m_MessagePathFactory = messagePathFactory;
            m_DomainServiceProcessState = domainServiceProcessState;
            m_CompileBase = compileData.CompileBase;
            m_CompileCommonData = compileCommonData;
            // Replaced in every call to PrepareCompile, but Compile on this instance depends on
            // this one.
            m_SystemDataFeedback = new SystemDataFeedback(m_MessagePathFactory.FeedbackContext, m_MessagePathFactory.DisplayStrategy, m_DomainServiceProcessState);
        }

        /// <summary>
        /// This method prepares the compilation process.
        /// </summary>
        /// <param name="command">Command to execute.</param>
        /// <param name="feedbackContext">Context how to feedback messages.</param>
        /// <param name="displayStrategy">Message display strategy.</param>
        /// <param name="parentMessageCell">Parant messagecell to fill with messages.</param>
        /// <param name="domainServiceProcessState">
        /// Status info to find out, if a cancel was requested
        /// </param>
        /// <param name="compileGlobalData">Compile global data.</param>
        /// <returns>result of prepared compile</returns>
        public CompileReturnValue PrepareCompile(ICommand command, IFeedbackContext feedbackContext,
                                                       DisplayStrategy displayStrategy, IMessageCell parentMessageCell, IDomainServiceProcessState domainServiceProcessState,
                                                       ICompileGlobalData compileGlobalData)
        {
            // The output folder hangs off the project path, so preparation fails without the
            // project manager.
            m_ProjectManager = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
            m_SystemDataFeedback = new SystemDataFeedback(feedbackContext, displayStrategy, domainServiceProcessState);
            if (m_ProjectManager == null)
            {
                m_SystemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", new object[] { 4099 });
                return CompileReturnValue.Failure;
            }

            // Same folder that GetXmlFilePath builds: <project>\AdditionalFiles\PNDriver.
            string mypath = Path.Combine(Path.Combine(m_ProjectManager.CurrentProjectPath, "AdditionalFiles"), "PNDriver");

            if (Directory.Exists(mypath))
            {
                try
                {
                    // All earlier output, including files for other stations, is removed before
                    // each build, so only the files written in this build remain.
                    Directory.Delete(mypath, true); // recursive delete all
                }
                catch (UnauthorizedAccessException)
                {
                    m_SystemDataFeedback.Log("CC_UNAUTHORIZED_ACCESS_ERROR", new object[] { mypath });
                    return CompileReturnValue.Failure;
                }
                catch (IOException ex)
                {
                    m_SystemDataFeedback.Log("CC_INACCESSIBLE_FILEPATH_ERROR", new object[] { ex.Message });
                    return CompileReturnValue.Failure;
                }
            }

            return CompileReturnValue.Success;
        }

        /// <summary>
        /// Run the actual compile
        /// </summary>
        /// <returns>Success or failure.</returns>
        public CompileReturnValue Compile()
        {
            // Messages from this compile are grouped under the "HW" cell of the compile base.
            IMessageCell msgCell = m_MessagePathFactory.GetMessageCell(m_CompileBase as IBrowsable, "HW");
            m_SystemDataFeedback.ParentMessageCell = msgCell;

            if (!SerializeHwConfiguration())
            {
                // An Id of 0 means the failure has already been logged, or no error code was set,
                // so there is no second message.
                if (m_LastError.Id != 0)
                    m_SystemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", new object[] { m_LastError.Formatted() });

                return CompileReturnValue.Failure;
            }

            return CompileReturnValue.Success;
        }

        /// <summary>
        /// This method serializes the hardware configuration data. 
        /// </summary>
        /// <returns>True on success, and false otherwise.</returns>
        private bool SerializeHwConfiguration()
        {
            try
            {
                // hold the evvaza data as member variable from now, so that the programmer don't have to use
                // try-catch for every method call to release the resources
                m_EvvazaBasicsFacade = m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade") as IEvvazaBasicsFacade;
                if (m_EvvazaBasicsFacade == null)
                {
                    m_LastError = new ErrorInfo.Arguments(4103);
                    return false;
                }

                // find PNDriver controller
                m_Target = PNDriverNavigationUtilities.FindPNDriverControllerTarget(m_EvvazaBasicsFacade, m_CompileBase);
                // No PNDriver controller under the compile base stops the compile with error 4097.
                if (m_Target == null)
                {
                    m_LastError = new ErrorInfo.Arguments(4097);
                    return false;
                }

                m_ClientSession = m_CompileCommonData.GetClientSession(m_Target);
                if (m_ClientSession == null)
                {
                    m_LastError = new ErrorInfo.Arguments(s_ErrorPNDriverCompile);
                    return false;
                }

                Siemens.Automation.OMSPlus.Managed.Object configuration = null;
                // Object id 2 is fetched from the session's proxy root as the configuration to
                // serialize.
                Error error = m_ClientSession.ProxyObjectRoot.GetObjectFromID(2, ref configuration);
                if (error.Failed)
                {
                    // A missing attribute makes the compile fail but sets no error, so Compile
                    // logs nothing for it.
                    if (error.Code != Error.Code_E.E_ATTR_NOT_AVAILABLE)
                    {
                        m_LastError = new ErrorInfo.Arguments(4098);
                    }
                    return false;
                }

                // The configuration object is disposed after saving, even if saving throws.
                using (configuration)
                {
                    // The logger has to exist before DumpConfiguration, which reads
                    // m_Logger.Activated.
                    InitializeLogger();
                    DumpConfiguration(m_Target, configuration);
                    return SaveToXml(configuration);
                }
            }
            catch (COMException e)
            {
                m_LastError = new ErrorInfo.Arguments((int)ErrorCodes.FAILED_COM_EXCEPTION, e.Message);
                return false;
            }
            catch (AccessFailedException e)
            {
                m_LastError = new ErrorInfo.Arguments((int)ErrorCodes.FAILED_ACCESS_EXCEPTION, e.Message);
                return false;
            }
            catch (InvalidOperationException e)
            {
                // A COM failure wrapped in InvalidOperationException is reported as a COM error
                // with the inner message.
                if (null != e.InnerException &&
                     e.InnerException.GetBaseException() is COMException)
                {
                    m_LastError = new ErrorInfo.Arguments((int)ErrorCodes.FAILED_COM_EXCEPTION, e.InnerException.Message);
                }
                else
                {
                    m_LastError = new ErrorInfo.Arguments((int)ErrorCodes.FAILED_GENERAL_EXCEPTION, e.Message);
                }

                return false;
            }
            catch (ArgumentException e)
            {
                m_LastError = new ErrorInfo.Arguments((int)ErrorCodes.FAILED_GENERAL_EXCEPTION, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Write down the xml file and enhance all manipulated data with all default values
        /// </summary>
        /// <param name="configuration">The object model.</param>
        /// <returns>Success or failure.</returns>
        private bool SaveToXml(Siemens.Automation.OMSPlus.Managed.Object configuration)
        {
            //BUGFIX 575137 - To fix the issue we need to serialize with the version of the OMS
            //we have in the Client Session, not take the highest one.
            OMSVersion serializeVersion = m_ClientSession.ClientVersion;
            // The data is saved to memory first so it can be filtered and tidied before anything
            // is written to disk.
            MemoryStream memoryStreamEvvazaData = new MemoryStream();      // collect data in memory
            configuration.SaveToStream(memoryStreamEvvazaData, StorageFormat.Format_XML, StorageWriteFlags.Default, serializeVersion, 0);
            // Rewinding is needed, because Load reads from the current position and after the save
            // that position is the end.
            memoryStreamEvvazaData.Position = 0;

            SecureXmlDocument tempXmlDocument = new SecureXmlDocument();
            // Whitespace-only text is not kept, so the empty-element check below catches elements
            // that held only whitespace.
            tempXmlDocument.PreserveWhitespace = false;
            tempXmlDocument.Load(memoryStreamEvvazaData);

            // The parser returns null to signal failure; the sent class RIDs choose what data is
            // kept.
            tempXmlDocument = PNDriverCustomXmlParser.ParseXml(m_EvvazaBasicsFacade.GetConfigObject(m_Target), m_ClassRids, tempXmlDocument, m_SystemDataFeedback);
            if (tempXmlDocument == null)
            {
                return false;
            }

            //Save in xml format:
            string xmlFilePath = GetXmlFilePath();
            if (String.IsNullOrEmpty(xmlFilePath))
            {
                return false;
            }
            try
            {
                // Elements with no child elements and no non-whitespace text, for example <A>
                // </A>, are written as <A/>.
                XmlNodeList nodeList = tempXmlDocument.SelectNodes("descendant::*[not(*) and not(normalize-space())]");
                if (nodeList == null)
                {
                    return false;
                }
                foreach (XmlElement el in nodeList)
                {
                    el.IsEmpty = true;
                }
                // Save replaces any file of the same station and interface name.
                tempXmlDocument.Save(xmlFilePath);      // save file
            }
            catch (UnauthorizedAccessException)
            {
                m_SystemDataFeedback.Log("CC_UNAUTHORIZED_ACCESS_ERROR", new object[] { xmlFilePath });
                return false;
            }
            catch (IOException ex)
            {
                m_SystemDataFeedback.Log("CC_INACCESSIBLE_FILEPATH_ERROR", new object[] { ex.Message });
                return false;
            }
            catch (XmlException)
            {
                // An XmlException fails the compile with no message, so Compile logs nothing for
                // it.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the complete file name of the output xml file.
        /// If the xml output directory does not exist, it is created.
        /// </summary>
        /// <returns>null in case  of error</returns>
        private string GetXmlFilePath()
        {
            // Loaded again, independent of the manager PrepareCompile loaded, since both run on
            // separate request instances.
            m_ProjectManager = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
            if (m_ProjectManager == null)
            {
                m_SystemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", new object[] { s_ErrorPNDriverCompile });
                return null;
            }
            if (!Directory.Exists(m_ProjectManager.CurrentProjectPath))
            {
                m_SystemDataFeedback.Log("CC_FAULTY_PROJECT_PATH_ERROR", new object[] { m_ProjectManager.CurrentProjectPath });
                return null;
            }
            // Project path + "/AdditionalFiles/PNDriver/"
            string xmlOutputDirectory = Path.Combine(Path.Combine(m_ProjectManager.CurrentProjectPath, "AdditionalFiles"), "PNDriver");

            // Create directory if it does not yet exists:
            if (!Directory.Exists(xmlOutputDirectory))
            {
                try
                {
                    // CreateDirectory also creates AdditionalFiles if it is missing.
                    Directory.CreateDirectory(xmlOutputDirectory);  // recursive
                }
                catch (UnauthorizedAccessException)
                {
                    m_SystemDataFeedback.Log("CC_UNAUTHORIZED_ACCESS_ERROR", new object[] { xmlOutputDirectory });
                    return null;
                }
                catch (IOException ex)
                {
                    m_SystemDataFeedback.Log("CC_IO_ERROR_GENERAL", new object[] { ex.Message });
                    return null;
                }
            }
            //Get the names of the station and of the interface
            string stationName = m_EvvazaBasicsFacade.GetConfigObject(m_Target.GetParent()).AttributeAccess.GetAnyAttribute<string>("Name", new AttributeAccessCode(), "");
            stationName = ReplaceInvalidChars(stationName);

            string interfaceName = m_EvvazaBasicsFacade.GetConfigObject(m_Target).AttributeAccess.GetAnyAttribute<string>("Name", new AttributeAccessCode(), "");
            interfaceName = ReplaceInvalidChars(interfaceName);

            // The result is <dir>\<station>.<interface>.PNDriverConfiguration.xml.
            return String.Format("{0}{1}{2}{3}{4}{5}",
                                 xmlOutputDirectory, Path.DirectorySeparatorChar,
                                 stationName, ".", interfaceName, ".PNDriverConfiguration.xml");
        }

        private static string ReplaceInvalidChars(string fileName)
        {
            // "]" is added so the escaped set stays a valid character class; the class is closed
            // by the "]" at the end of the escaped string.
            string invalidChars = new string(Path.GetInvalidFileNameChars()) + "]";
            Regex rgx = new Regex("[" + Regex.Escape(invalidChars));

            //Each invalid character is replaced by its character code in parentheses.
            MatchEvaluator myeval = GenerateNewValue;
            fileName = rgx.Replace(fileName, myeval);

            return fileName;
        }

        private static string GenerateNewValue(Match m)
        {
            string ret = "(";
            // Replaces the character with its UTF-16 code in parentheses; for example ':' (58)
            // becomes "(58)".
            int value = m.ToString()[0];           //unicode character is passed to function first one
            ret = ret + value.ToString() + ")";
            return ret;
        }

        private void DumpConfiguration(ICoreObject controller, Siemens.Automation.OMSPlus.Managed.Object configuration)
        {

            // Debug copies are written only when logging is turned on for this compile base.
            if (!m_Logger.Activated)
            {
                return;
            }
            Siemens.Welrator.HwConfiguration.Basics.SystemData.Func myFunc =
                delegate(ICoreObject target, string path)
                {
                    string filePath = path + @"\EsToAs_HWConfiguration.xml";
                    configuration.SaveToFile(filePath, StorageFormat.Format_XML, StorageWriteFlags.Default);
                };
            Siemens.Welrator.HwConfiguration.Basics.SystemData.Func myFunc2 =
                delegate (ICoreObject target, string path)
                {
                    string filePath = path + @"\EsToAs_HWConfiguration.oms";
                    configuration.SaveToFile(filePath, StorageFormat.Format_OMS, StorageWriteFlags.Default);
                    // The OMS dump is followed by a copy of the product model file the controller
                    // resolves to, in the same folder.
                    CopyPaomToOutputPath(controller, path);
                };

            m_Logger.AddDumper(LoggerFormat.OCT_LoggerXML, myFunc);
            m_Logger.AddDumper(LoggerFormat.OCT_LoggerOMS, myFunc2);

            IConfigObject communicationModul = m_EvvazaBasicsFacade.GetConfigObject(controller);
            m_Logger.DumpTarget(communicationModul);
        }

        private void CopyPaomToOutputPath(ICoreObject controller, string path)
        {
            if (controller == null)
            { return; }
            if (path == null)
            { return; }

            IOmsSessionConfiguration omsSessionConfiguration = m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.SystemData.ModelLocationProvider") as IOmsSessionConfiguration;
            if (omsSessionConfiguration == null) { return; }

            IASModelDescription modelInfos = omsSessionConfiguration.ResolveProductModel(controller);
            if (modelInfos == null) { return; }

            string filename = Path.GetFileName(modelInfos.PaomPath);
            if (String.IsNullOrEmpty(filename)) { return; }

            string destPath = Path.Combine(path, filename);
            // Overwrites an earlier copy; ReadOnly is then cleared so a later dump can overwrite
            // it again.
            File.Copy(modelInfos.PaomPath, destPath, true);
            FileAttributes attributes = File.GetAttributes(destPath);
            attributes = attributes & ~FileAttributes.ReadOnly;
            File.SetAttributes(destPath, attributes);
        }

        private void InitializeLogger()
        {
            IProjectManager projectManager = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
            m_Logger = SystemDataLogger.New(projectManager, m_CompileBase, (ISystemDataLoggerSettingsWrapper)null);
            // Remove old logger arguments or else the cumulative set would become too large
            m_Logger.Clear();
        }
        #endregion
    }
}
