/*
 * Keeps a drive object's motor data in step with two device parameter symbols, the DDSType in p141
 * and the drive id in p302, and manages the list of drives that can be installed from "pdc-*.mpk"
 * packages in the user data folder. InstallDriveFile validates a package and copies it into that
 * folder, then clears the cache. The Installed property rebuilds the cache on its next read
 * through ReadInstalled, which extracts each package's XML into the temp folder and turns its
 * DriveItem nodes into Drive objects. Online state changes and symbol value changes are passed on
 * through DriveSetupChanged. WriteNewValuesToMdd copies the matching drive's identification and
 * parameter values into configuration attributes, each write in a transaction opened only when
 * none is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

using Siemens.Welrator.HwConfiguration.Diagnostic.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
    /// <summary>
    /// Caches the p141 and p302 symbols and the parsed drive list. It reads from and writes to the
    /// device only while the state observer reports the Online flag; offline, values stay in the
    /// symbols and are committed through m_Symbols.
    /// </summary>
    internal class Drives
    {
        /// <summary>
        /// File dialog filter in the "description|pattern" form, so a dialog offers only files
        /// ending in .mpk.
        /// </summary>
        public const string PDC_DRIVE_FILE_FILTER = "TM Motor file (TM*.mpk)|*.mpk";
 
        /// <summary>
        /// Supplies AcxPath for the data folders and the per-domain symbol descriptions used to
        /// type the parsed parameter values.
        /// </summary>
        private readonly DriveTypeDescription m_driveTypeDesc;

        private readonly ISymbols m_Symbols;
        private readonly ISymbolReader m_SymbolReader;
        private readonly ISymbolWriter m_SymbolWriter;

        /// <summary>
        /// Relative path formed in the constructor as "Data/" followed by AcxPath.
        /// </summary>
        private readonly string m_AbsolutePath;
        private readonly string m_acxPath;

        /// <summary>
        /// Symbol for parameter 141, whose value the ActualDDSType property reads and writes as a
        /// DDSType.
        /// </summary>
        private readonly Symbol m_p141;
        /// <summary>
        /// Symbol for parameter 302, whose value the ActualDriveId property reads and writes as a
        /// drive id.
        /// </summary>
        private readonly Symbol m_p302;

        /// <summary>
        /// Holds the name lists (MddParamList, MddGearBox, MddEncoderList, MddIdentificationList)
        /// that the Mdd write methods match parameter numbers against.
        /// </summary>
        private ParamList MDDParameter = new ParamList();

        /// <summary>
        /// Null until ReadInstalled succeeds, and set back to null by InstallDriveFile so that
        /// Installed reloads it. GetDrivesSorted reads this field directly, so it sees an empty
        /// result until something has loaded the list.
        /// </summary>
        private List<Drive> m_drives;

        /// <summary>
        /// Last DDSType passed on through DriveSetupChanged, so repeated notifications with an
        /// unchanged value do not raise the event again.
        /// </summary>
        private DDSType m_OldDDSType;

        /// <summary>
        /// Last drive id passed on through DriveSetupChanged, compared with != in
        /// IdValueChangedEvent.
        /// </summary>
        private DriveId m_OldDriveId;

        /// <summary>
        /// Stored by ReadInstalled and used when parsing parameter 316. While it is null, the
        /// Irms-to-Imax conversion is skipped.
        /// </summary>
        private IConfigBase m_ConfigObject;

        /// <summary>
        /// True only when a state observer exists and its DriveState has the Online bit set. Other
        /// bits in the flags do not affect the result.
        /// </summary>
        internal bool IsOnline
        {
            get
            {
                var ret = false;
                if (m_Symbols.StateObserver != null)
                {
                    ret = ((m_Symbols.StateObserver.DriveState & DriveState.Online) == DriveState.Online);
                }
                return ret;
            }
        }

        /// <summary>
        /// Getter reads p141 from the device only when online and no value is cached yet. The
        /// cached value is converted to uint, then truncated to byte before the cast, so 0x0102
        /// becomes 2. A conversion failure, or no value at all, yields DDSType.MANUAL.
        /// </summary>
        public DDSType ActualDDSType
        {
            get
            {
                var ret = DDSType.MANUAL;
                if (IsOnline)
                {
                    if (m_p141.CurrentValue == null)
                        // only read once
                        m_SymbolReader.ReadSync(m_p141);
                }
                if (m_p141.CurrentValue != null)
                {
                    try
                    {
                        // The byte cast keeps only the low 8 bits of the value, then the result is
                        // cast to DDSType.
                        ret = (DDSType)(byte)Convert.ToUInt32(m_p141.CurrentValue);
                    }
                    catch { }
                }
                return ret;
            }

            // Converts the enum through ushort into the symbol's own data type. The value goes to
            // the device only when online, but it is committed to the symbol store in either case.
            // Every exception is swallowed, so a failed set leaves no trace for the caller.
            set
            {
                try
                {
                    m_p141.CurrentValue = Symbol.ConvertTo(m_p141.DataType, (ushort)value);
                    if (IsOnline)
                        m_SymbolWriter.WriteSync(m_p141);
                    m_Symbols.Commit();
                }
                catch(Exception) { }
            }
        }

        /// <summary>
        /// Works the same way as ActualDDSType: a one-time synchronous read of p302 when online and
        /// nothing is cached. A missing or unconvertible value gives a DriveId built from 0.
        /// </summary>
        public DriveId ActualDriveId
        {
            get
            {
                uint id = 0;
                if (IsOnline)
                {
                    if (m_p302.CurrentValue == null)
                        // only read once
                        m_SymbolReader.ReadSync(m_p302);
                }
                if (m_p302.CurrentValue != null)
                {
                    try
                    {
                        id = Convert.ToUInt32(m_p302.CurrentValue);
                    }
                    catch { }
                }
                return new DriveId(id);
            }
            // Writes value.Id converted to p302's data type, sends it to the device only while
            // online, and always commits locally. Exceptions are ignored.
            set
            {
                try
                {
                    m_p302.CurrentValue = Symbol.ConvertTo(m_p302.DataType, value.Id);
                    if (IsOnline)
                        m_SymbolWriter.WriteSync(m_p302);
                    m_Symbols.Commit();
                }
                catch(Exception) { }
            }
        }

        /// <summary>
        /// Loads the list lazily with the stored m_ConfigObject, which is null unless ReadInstalled
        /// was called earlier with a config object. If loading throws before m_drives is assigned,
        /// this returns null.
        /// </summary>
        public List<Drive> Installed
        {
            get
            {
                if (m_drives == null)
                    // only need to read once
                    ReadInstalled(m_ConfigObject);
                return m_drives;
            }
        }

        /// <summary>
        /// Raised when the observed DDSType or drive id differs from the last value passed on.
        /// Subscribers get EventArgs.Empty and must read ActualDDSType or ActualDriveId themselves.
        /// </summary>
        public event EventHandler<EventArgs> DriveSetupChanged;

        /// <summary>
        /// Gets symbols 141 and 302 and routes both their value-changed and access-result-changed
        /// events into the change handlers. It dereferences symbols.StateObserver directly, so an
        /// observer must exist at construction even though IsOnline tolerates a null one.
        /// </summary>
        public Drives(DriveTypeDescription driveTypeDescription, ISymbols symbols, ISymbolReader symbolReader, ISymbolWriter symbolWriter)
        {
            this.m_driveTypeDesc = driveTypeDescription;
            this.m_Symbols = symbols;
            this.m_SymbolReader = symbolReader;
            this.m_SymbolWriter = symbolWriter;
            m_acxPath = m_driveTypeDesc.AcxPath;
            m_AbsolutePath = "Data/" + m_acxPath;

            m_p141 = m_Symbols.GetSymbol(141, 2);
            m_p302 = m_Symbols.GetSymbol(302, 2);

            m_p141.ValueChangedEvent += new EventHandler(DDSValueChangedEvent);
            m_p302.ValueChangedEvent += new EventHandler(IdValueChangedEvent);

            m_p141.AccessResultChanged += new EventHandler(DDSValueChangedEvent);
            m_p302.AccessResultChanged += new EventHandler(IdValueChangedEvent);

            symbols.StateObserver.StateChangedHandler += new EventHandler<StateEventArg>(StateChanged);
        }

        #region HandleOnlineStateChange

        /// <summary>
        /// Each online state transition triggers a fresh read of both symbols. That read may in
        /// turn raise the value-changed handlers and DriveSetupChanged.
        /// </summary>
        protected void StateChanged(object sender, StateEventArg args)
        {
            // update online values
            UpdateValues();
        }

        #endregion

        /// <summary>
        /// Read driverdata from internal and user xml files
        /// </summary>
        /// <param name="configObject">Driveobject</param>
        public void ReadInstalled(IConfigBase configObject)
        {
            // Any exception from reading or parsing leaves m_drives as it was, which is null after
            // an install reset. The broken read is therefore not cached and Installed tries again
            // on its next access.
            try
            {
                // Stored before parsing because xmlReadDriveDataFromNodeList consults it for the
                // parameter 316 conversion.
                m_ConfigObject = configObject;
                // read internal xml file
                var internal_drive = xmlReadInternalDriveData();
                // read user xml files
                var user_drives = xmlReadUserDriveData();

                // unite internal and user drive list
                var drives = new List<Drive>();
                // Internal drives come first, so Distinct, which keeps the first occurrence under
                // Drive's equality, favours them over user entries that compare equal.
                drives.AddRange(internal_drive);
                drives.AddRange(user_drives);

                // remove dublicates
                drives = drives.Distinct().ToList();
                // sort after drive id asc and revision desc
                m_drives = drives.OrderBy(drive => drive.DriveId.Number).ThenByDescending(drive => drive.DriveId.Revision).ToList();
            }
            catch (Exception)
            {
                // do nothing to keep go work when xml read is broken
            }
        }
        /// <summary>
        /// Multiplies the first value of parameter 316 in every loaded drive by the square root of
        /// 2 and rounds it to 3 decimals, changing the arrays in place. For example, 1.0 becomes
        /// 1.414. It needs m_drives to be loaded, and each call multiplies again.
        /// </summary>
        private void convertValues()
        {
            foreach (Drive drv in m_drives)
            {
                foreach (KeyValuePair<ushort, object[]> pair in drv.Dict)
                {
                    if (pair.Key == 316)//Motor_I0 special conversion
                    {
                        double m_converted = Convert.ToDouble(pair.Value.GetValue(0)) * Math.Sqrt(2);
                        pair.Value.SetValue(Math.Round(m_converted, 3), 0);
                    }
                }
            }
        }
        /// <summary>
        /// Synchronously reads every symbol of the DOENC domain and builds a Drive from them only
        /// when the read reports OnlineOk. Any other result code returns null.
        /// </summary>
        public Drive DownloadIQEncDrive()
        {
            Drive drv = null;
            List<Symbol> paramsToRead = m_Symbols.GetSymbolList(DOType.DOENC);
            OnlineAccessResult result = m_SymbolReader.ReadSync(paramsToRead);
            if (result.ResultCode == Automation.DomainServices.OnlineErrorState.OnlineOk)
            {
                drv = new Drive(m_Symbols, paramsToRead, false);
            }
            return drv;
        }

        /// <summary>
        /// Check the mpk file wether is a PDC drive file, and copy it to the user xml path
        /// </summary>
        /// <param name="path">Source mpk file path</param>
        /// <returns>Copy it success or not</returns>
        public bool InstallDriveFile(String path)
        {
            // False unless the package passes checkDriveFile and the target is not a read-only
            // existing file.
            bool retval = false;

            // Get new file name
            string filename = System.IO.Path.GetFileName(path);
            bool bReadOnly = false;

            // check selected drive file whether is a PDC drive file
            if (checkDriveFile(path))
            {
                // Get Data path filename
                String installdrivepath = System.IO.Path.Combine(Utilities.AppDataPath(), m_driveTypeDesc.AcxPath);

                // create drive user data path
                if (!Directory.Exists(installdrivepath))
                {
                    // Try to create the directory.
                    Directory.CreateDirectory(installdrivepath);
                }

                // An existing copy with the read-only flag blocks the install and the method
                // returns false. A writable copy is overwritten by the File.Copy below.
                if (File.Exists(System.IO.Path.Combine(new String[] { installdrivepath, filename })))
                {
                    // check if file already exists if yes then check the read only flag
                    System.IO.FileInfo fInfo = new System.IO.FileInfo(System.IO.Path.Combine(new String[] { installdrivepath, filename }));
                    bReadOnly = fInfo.IsReadOnly;
                }

				// if it is a writable file then copy it to the 
				// targetpath 
				if (!bReadOnly)
				{
					// copy file to target path 
					File.Copy(path, System.IO.Path.Combine(new String[] { installdrivepath, filename }), true);
					// Copy is made with overwrite set to true, so a same-named writable package is
					// replaced silently.
					retval = true;
				}

            }

			// reset installed list to reload it
			m_drives = null;

            // m_drives has already been cleared whether or not the copy happened, so the next
            // Installed read rescans the folder.
            return retval;
        }

        /// <summary>
        /// Starts Explorer on the parent of the drive data folder, found with GetDirectoryName, and
        /// only if the folder exists. Failures are ignored.
        /// </summary>
        public void OpenInstallDriveDir()
        {
            try
            {

                string mydatapath = System.IO.Path.Combine(Utilities.AppDataPath(), m_driveTypeDesc.AcxPath);

                if (Directory.Exists(mydatapath))
                {
                    // Run Explorer
                    System.Diagnostics.Process.Start("explorer.exe", System.IO.Path.GetDirectoryName(mydatapath));
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Fetch the drive with drive id read from PLC
        /// </summary>
        /// <returns>The Drive</returns>
        public Drive TryGetActualDrive()
        {
            // Null when no installed drive has the device's drive id, when the list is null, or
            // when the lookup throws.
            Drive d = null;
            try
            {
                // ActualDriveId is evaluated for each candidate, but it reads from the device only
                // while p302 has no cached value, so at most one read happens here.
                d = Installed.Find((x) => x.DriveId.Id == ActualDriveId.Id);
            } 
            catch { }
            return d;
        }

        /// <summary>
        /// Read p141 and p302 Symbols for updating actual drivedata, ddstype
        /// </summary>
        public void UpdateValues()
        {
            // Unlike the property getters, this always re-reads both symbols while online, even
            // when values are already cached. Offline it does nothing.
            if (IsOnline)
            {
                m_SymbolReader.ReadSync(m_p302);
                m_SymbolReader.ReadSync(m_p141);
            }
        }
        /// <summary>
        /// Fetch a list of drives by drive id, sort by revision
        /// </summary>
        /// <param name="number">Drive id</param>
        /// <returns>List of drives</returns>
        public List<Drive> GetDrivesSorted(ushort number)
        {
            // Only entries of the already loaded list with the same Number are returned, with the
            // highest Revision first. If nothing is loaded the result is an empty list, never
            // null.
            var matcheddrives = new List<Drive>();
            if (m_drives != null)
            {
                matcheddrives = m_drives.Where(drv => drv.DriveId.Number == number).OrderByDescending(drv => drv.DriveId.Revision).ToList();
            }
            return matcheddrives;
        }

        /// <summary>
        /// Check if the drive is the latest revision drive of the drive id
        /// </summary>
        /// <param name="d">Drive</param>
        /// <returns>Is the drive is the latest revision drive</returns>
        public bool IsLatestDriveRev(Drive d)
        {
            // Uses >= so that a drive with no other entries of its Number, which then resolves to
            // itself, counts as latest.
            return d.DriveId.Revision >= GetLatestDriveRev(d).DriveId.Revision;
        }

        /// <summary>
        /// Get the latest revision drive of the drive
        /// </summary>
        /// <param name="d">Drive</param>
        /// <returns>Drive</returns>
        public Drive GetLatestDriveRev(Drive d)
        {
            // default latest drive is itself
            Drive latest = d;
            // The first element of the sorted list has the highest Revision for this Number.
            // Example: revisions 1, 3, 2 sort to 3, 2, 1, and the revision 3 drive is returned.
            var driveList = GetDrivesSorted(d.DriveId.Number);
            if (driveList.Count > 0)
            {
                latest = driveList.First();
            }
            return latest;
        }

        /// <summary>
        /// Fires only when someone is subscribed and the DDSType differs from the last one passed
        /// on. Without subscribers m_OldDDSType is not updated either, so the first change seen
        /// after subscribing is still reported.
        /// </summary>
        private void DDSValueChangedEvent(object sender, EventArgs eventArgs)
        {
            if ((DriveSetupChanged != null) && (this.ActualDDSType != m_OldDDSType))
            {
                m_OldDDSType = this.ActualDDSType;
                DriveSetupChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Works like DDSValueChangedEvent, but for p302, comparing the current DriveId with the
        /// last one reported.
        /// </summary>
        private void IdValueChangedEvent(object sender, EventArgs eventArgs)
        {
            if ((DriveSetupChanged != null) && (this.ActualDriveId != m_OldDriveId))
            {
                m_OldDriveId = this.ActualDriveId;
                DriveSetupChanged(this, EventArgs.Empty);
            }
        }

        #region Private Methods

        /// <summary>
        /// Check the source mpk file wether is a valid PDC drive file
        /// </summary>
        /// <param name="path">source mpk file</param>
        /// <returns>Is a valid PDC drive file or not</returns>
        private bool checkDriveFile(String path)
        {
            // Root element name the extracted XML must have; its Author and Version attributes are
            // checked below.
            string xpath = "PDC_Drivedata";
            string author = String.Empty;
            string version = String.Empty;
            string filename = System.IO.Path.GetFileName(path);
            string directory = System.IO.Path.GetDirectoryName(path);
            Siemens.Automation.Basics.PackagingService.IPackagingService pac = null;
            System.IO.Stream stream2 = null;

            // Null or empty paths are rejected before the name checks, which would otherwise call
            // ToLower on a null filename.
            if (path == null || path == string.Empty)
            {
                return false;
            }

            // Only read the new format *.mpk
            if (!filename.ToLower().EndsWith(".mpk") || !filename.ToLower().StartsWith("pdc-"))
            {
                return false;
            }

            try
            {
                using (Stream stream = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // A stream that IsV14MPK does not accept skips all content checks and reaches
                    // the final return true.
                    if (Utilities.IsV14MPK(stream))
                    {
                        using (pac = Siemens.Automation.Basics.PackagingService.PackagingAccess.Open(stream))
                        {
                            foreach (string list in pac.GetFiles())
                            {
                                if (list != string.Empty)
                                {
                                    // Each packaged entry name is combined with the temp folder.
                                    // The IsInsideFolder check rejects the whole package if an
                                    // entry name resolves outside that folder, for example one
                                    // containing "..".
                                    string targetFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), list);
                                    if (!IsInsideFolder(System.IO.Path.GetTempPath(), targetFile))
                                    {
                                        return false;
                                    }
                                    using (System.IO.Stream newfile = System.IO.File.Create(targetFile))
                                    {
                                        stream2 = newfile;
                                        using (Stream feed = pac.OpenStream(list))
                                        {
                                            Utilities.CopyStream(feed, stream2);
                                        }
                                    }
                                    if (System.IO.File.Exists(targetFile))
                                    {
                                        using (Stream Temp = new System.IO.FileStream(targetFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            XmlDocument XmlDoc = new XmlDocument();
                                            // Loads the extracted entry as XML. A missing root
                                            // node or a missing Author or Version attribute throws
                                            // a NullReferenceException, which the outer catch
                                            // turns into false.
                                            XmlDoc.Load(Temp);

                                            XmlNode nodeList = XmlDoc.SelectSingleNode(xpath);
                                            XmlAttributeCollection xattr = nodeList.Attributes;
                                            author = xattr.GetNamedItem("Author").InnerText;
                                            version = xattr.GetNamedItem("Version").InnerText;

                                            // Author must be non-empty and contain "pdc_drivedata"
                                            // in any letter case.
                                            if (author == string.Empty || !(author.ToLower().Contains(@"pdc_drivedata")))
                                            {
                                                return false;
                                            }
                                            // Version must parse as an unsigned integer of at
                                            // least 1. "0" is rejected, and a non-numeric value
                                            // throws and is reported as false by the catch.
                                            if (version == string.Empty || Convert.ToUInt32(version) < 1)
                                            {
                                                return false;
                                            }
                                        }
                                        System.IO.File.Delete(targetFile);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Check whether a path resolves to a location inside the given folder
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string fullPath)
        {
            // GetFullPath resolves relative segments, so "C:\Temp\..\x.xml" becomes "C:\x.xml"
            // before the comparison.
            string root = System.IO.Path.GetFullPath(baseFolder);
            // Appending a separator keeps a sibling such as "C:\Temp2\a" from matching the root
            // "C:\Temp".
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                root += System.IO.Path.DirectorySeparatorChar;
            }
            // Comparison is ordinal and ignores case, so differently cased spellings of the same
            // path still count as inside.
            return System.IO.Path.GetFullPath(fullPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Read all installed PDC Mpk driver files in the user path
        /// </summary>
        /// <returns>PDC Mpk driver files list</returns>
        private string[] getInstalledDriveFiles(String path)
        {
            // The fallback is a one-element array holding an empty string, not an empty array.
            // Callers therefore skip empty entries instead of relying on the array being empty.
            String[] filelist = new string[] { "" };

            if (string.IsNullOrEmpty(path))
            {
                return filelist;
            }
            // Returns the fallback if the path is not an existing directory, or if it names a
            // file.
            if (!System.IO.Directory.Exists(path) || (System.IO.File.Exists(path)))
            {
                return filelist;
            }

            // Only files named "pdc-*.mpk" directly in this folder are listed; subfolders are not
            // searched.
            filelist = System.IO.Directory.GetFiles(path, "pdc-*.mpk");

            return filelist;
        }
		
        /// <summary>
        /// Internal drive files are not read
        /// </summary>
        /// <returns>Empty drive list</returns>
        private List<Drive> xmlReadInternalDriveData()
        {
			// initialize list
			List<Drive> drivelist = new List<Drive>();
			// Always empty, so only user packages contribute drives.
			return drivelist;
		}

        /// <summary>
        /// Read all the user write xml files and store the drive data to Drives
        /// </summary>
        private List<Drive> xmlReadUserDriveData()
        {
            // User folder is AppDataPath joined to AcxPath with a backslash, the same folder that
            // InstallDriveFile copies into.
            String path = Utilities.AppDataPath() + "\\" + m_acxPath;
            // Selects every DriveItem beneath DriveList beneath the PDC_Drivedata root of each
            // extracted XML.
            String xpath = @"PDC_Drivedata//DriveList//DriveItem";
            Siemens.Automation.Basics.PackagingService.IPackagingService pac = null; ;
            System.IO.Stream temp2 = null;
            List<Drive> userdriveslist = new List<Drive>();

            foreach (string filename in getInstalledDriveFiles(path))
            {
                if (filename != string.Empty)
                {
                    // There is no catch in this method, so an unreadable package or malformed XML
                    // stops the whole scan and the exception reaches the caller, such as
                    // ReadInstalled.
                    using (Stream stream = System.IO.File.Open(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        if (Utilities.IsV14MPK(stream))
                        {
                            using (pac = Siemens.Automation.Basics.PackagingService.PackagingAccess.Open(stream))
                            {
                                foreach (string list in pac.GetFiles())
                                {
                                    if (list != string.Empty)
                                    {
                                        string targetFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), list);
                                        // Entries that resolve outside the temp folder are
                                        // skipped, and the rest of the package is still processed.
                                        if (!IsInsideFolder(System.IO.Path.GetTempPath(), targetFile))
                                        {
                                            continue;
                                        }
                                        using (System.IO.Stream temp = System.IO.File.Create(targetFile))
                                        {
                                            temp2 = temp;
                                            using (Stream feed = pac.OpenStream(list))
                                            {
                                                Utilities.CopyStream(feed, temp2);
                                            }
                                        }

                                        if (System.IO.File.Exists(targetFile))
                                        {
                                            using (Stream Temp = new System.IO.FileStream(targetFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                            {
                                                XmlDocument XmlDoc = new XmlDocument();
                                                XmlDoc.Load(Temp);

                                                XmlNodeList nodeList = XmlDoc.SelectNodes(xpath);
                                                // Drives from all entries of all packages are
                                                // gathered in file and node order, and duplicates
                                                // are left for the caller to remove.
                                                userdriveslist.AddRange(xmlReadDriveDataFromNodeList(nodeList));
                                            }
                                            System.IO.File.Delete(targetFile);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

            return userdriveslist;
        }
        /// <summary>
        /// Parse the drive data from the xml nodelist, and store the data to the Drives struct
        /// </summary>
        /// <param name="nodeList"></param>
        private List<Drive> xmlReadDriveDataFromNodeList(XmlNodeList nodeList)
        {
            // Builds one Drive per DriveItem. A drive is added only if its whole parameter tree
            // parses. Any exception there, including a duplicate parameter number hitting
            // Dict.Add, drops that drive and continues with the next node.
            List<Drive> currlist = new List<Drive>();
            foreach (XmlNode node in nodeList)
            {
                XmlAttributeCollection xattr = node.Attributes;
                Drive curr = new Drive(m_Symbols);

                // Each identification attribute is read in its own try, so a missing or unparsable
                // attribute leaves that Drive property at its default and the others are still
                // read.
                try
                {
                    curr.DriveId.Id = Convert.ToUInt32(xattr.GetNamedItem("ID").InnerText);
                }
                catch { }
                try
                {
                    curr.Name = xattr.GetNamedItem("Name").InnerText;
                }
                catch { }
                try
                {
                    curr.DataSetVersion = Convert.ToUInt16(xattr.GetNamedItem("DataSetVersion").InnerText);
                }
                catch { }
                try
                {
                    curr.SupplierName = xattr.GetNamedItem("SupplierName").InnerText;
                }
                catch { }
                try
                {
                    curr.SupplierOrderName = xattr.GetNamedItem("SupplierOrderName").InnerText;
                }
                catch { }
                try
                {
                    curr.SupplierOrderID = xattr.GetNamedItem("SupplierOrderID").InnerText;
                }
                catch{}

                try
                {
                    // Expected layout: DriveItem, then a container, then ComponentItem elements,
                    // then a container, then ParameterItem elements, then a container, then
                    // ParameterValueItem elements with a Value attribute. Only the first child at
                    // each level is descended into.
                    foreach (XmlNode xParamListNode in node.FirstChild.ChildNodes)
                    {
                        if (xParamListNode.Name == "ComponentItem")
                        {
                            string strType = xParamListNode.Attributes.GetNamedItem("Type").InnerText;

                            foreach (XmlNode xParamListItemNode in xParamListNode.FirstChild.ChildNodes)
                            {

                                if (xParamListItemNode.Name == "ParameterItem")
                                {
                                    ushort nParamNumber = Convert.ToUInt16(xParamListItemNode.Attributes.GetNamedItem("Number").InnerText);
                                    // Sized to all children of the value container, which may
                                    // include nodes that are not ParameterValueItem. Only
                                    // nParamCount entries are filled.
                                    string[] strParamValues = new string[xParamListItemNode.FirstChild.ChildNodes.Count];
                                    int nParamCount = 0;
                                    foreach (XmlNode xValueNode in xParamListItemNode.FirstChild.ChildNodes)
                                    {
                                        if (xValueNode.Name == "ParameterValueItem")
                                        {
                                            XmlNode T = xValueNode.Attributes.GetNamedItem("Value");
                                            // One empty Value discards the whole parameter: the
                                            // count is reset to 0 and nothing is stored for it.
                                            if (T.InnerText.Equals(string.Empty))
                                            {
                                                nParamCount = 0;
                                                break;
                                            }
                                            strParamValues[nParamCount++] = T.InnerText;
                                        }
                                    }

                                    if (nParamCount > 0)
                                    {
                                        SymbolDescription desc = null;
                                        // Searches the domains in enum order and uses the first
                                        // description that has this parameter number. Numbers with
                                        // no description in any domain are dropped silently.
                                        foreach (DOType domain in Enum.GetValues(typeof(DOType)))
                                        {
                                            if (m_driveTypeDesc.ContainsKey(domain) &&
                                                m_driveTypeDesc[domain][nParamNumber] != null)
                                            {
                                                desc = m_driveTypeDesc[domain][nParamNumber];
                                                break;
                                            }
                                        }

                                        if (desc != null)
                                        {
                                            // Array parameters always get ArrayLength slots.
                                            // Example: ArrayLength 4 with values "1" and "2" gives
                                            // converted 1, 2, then null, null. Values beyond
                                            // ArrayLength are ignored.
                                            if (desc.IsArray)
                                            {
                                                object[] values = new object[desc.ArrayLength];

                                                for (int i = 0; i < desc.ArrayLength; ++i)
                                                {
                                                    if (i < nParamCount)
                                                    {
                                                        values[i] = SymbolDescription.ConvertWithInvariantCultureTo(desc.DataType, strParamValues[i]);
                                                    }
                                                    else
                                                    {
                                                        values[i] = null;
                                                    }
                                                }
                                                curr.Dict.Add(nParamNumber, values);

                                            }
                                            else
                                            {
                                                // Non-array parameters keep only the first parsed
                                                // value. The rest of the array stays null.
                                                object[] values = new object[nParamCount];

                                                if (desc.ParameterNumber == (ushort)316)
                                                {
                                                    // Motor_I0 special conversion
                                                    if (m_ConfigObject != null)
                                                    {
                                                        // Parameter 316 is converted unless the config
                                                        // object has this exact order number and firmware
                                                        // V1.0 or V1.1. With any other order number, or
                                                        // another firmware on that order number, the value
                                                        // is converted.
                                                        if (!Utilities.IsOrderNumber(m_ConfigObject, "6BK1 136-6AB00-0BU0")
                                                            || (!(Utilities.IsFirmwareVersion(m_ConfigObject, "V1.0")) && !(Utilities.IsFirmwareVersion(m_ConfigObject, "V1.1"))))
                                                        {
                                                            // convert Irms into Imax
                                                            double converted = double.Parse(strParamValues[0],
                                                                                               System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))
                                                                               * Math.Sqrt(2);
                                                            // Parses with en-US, multiplies by the square root
                                                            // of 2 and rounds to 3 decimals. Example: "2.5"
                                                            // gives 3.5355 before rounding, stored as 3.536.
                                                            values[0] = SymbolDescription.ConvertWithInvariantCultureTo(desc.DataType, Math.Round(converted, 3).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                                                        }
                                                        else
                                                        {
                                                            values[0] = SymbolDescription.ConvertWithInvariantCultureTo(desc.DataType, strParamValues[0]);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        values[0] = SymbolDescription.ConvertWithInvariantCultureTo(desc.DataType, strParamValues[0]);
                                                    }
                                                }
                                                else
                                                {
                                                    values[0] = SymbolDescription.ConvertWithInvariantCultureTo(desc.DataType, strParamValues[0]);
                                                }
                                                curr.Dict.Add(nParamNumber, values);
                                            }
                                        }
                                    }
                                }
                            }

                        }

                    }
                    currlist.Add(curr);
                }
                catch (Exception)
                {
                    // do nothing to keep go work when xml read is broken
                }
            }

            return currlist;
        }

        

        #endregion

        /// <summary>
        /// Writes values updated by iQ service tools to the Mdd accociated with the Master control, to update the Mlfb to match.
        /// </summary>
        /// <param name="m_ConfigObject"></param>
        public void WriteNewValuesToMdd(IConfigBase m_ConfigObject)
        {
            // Set to 1 for each parameter below and cleared when the parameter's number appears in
            // the gearbox list. Such a parameter is written only if the drive has a gearbox, and
            // every other parameter is written unconditionally.
            int arrayCount = 1;
            // Rescans the package files instead of using the cached m_drives, so the result
            // reflects the folder contents at the time of the call.
            List<Drive> userdriveslist = xmlReadUserDriveData();
            List<Drive> internaldriveslist = xmlReadInternalDriveData();

            userdriveslist.AddRange(internaldriveslist);
            // Builds a Drive from the current DOSERVO symbol values. Its id selects which package
            // drives get written; every drive in the list with an equal Id is written, so
            // duplicates are written in turn.
            Drive MLFB_drive = new Drive(m_Symbols, m_Symbols.GetSymbolList(DOType.DOSERVO), false); //Get old Mlfb details to Drive
            foreach (Drive drive in userdriveslist)
            {
                if (MLFB_drive.DriveId.Id == drive.DriveId.Id)
                {
                    WriteIdentification(drive, m_ConfigObject);
                    
                    foreach (KeyValuePair<ushort, object[]> pair in drive.Dict)
                    {
                        arrayCount = 1;
                        // Gearbox names are matched on the "p<number>_" substring. The first match
                        // breaks out after writing when IsGearBox is true; when it is false the
                        // loop continues without writing.
                        foreach (string MDDe in MDDParameter.MddGearBox)
                        {
                            if (MDDe.Contains("p" + Convert.ToString(pair.Key) + "_"))
                            {
                                arrayCount = 0;
                                if (this.IsGearBox(m_ConfigObject, drive.Dict))
                                {
                                    WriteToMdd(Convert.ToString(pair.Key), pair.Value, m_ConfigObject);
                                    break;
                                }
                            }
                        } 
                        if(arrayCount == 1)
                        {
                            WriteToMdd(Convert.ToString(pair.Key), pair.Value, m_ConfigObject);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// disables Manual writing of values to the MDD 
        /// </summary>
        public void DisableMenu(IConfigBase m_ConfigObject)
        {
                    // Starts its own transaction only if none is active, and commits only that
                    // one. Inside a caller's transaction the change is left for the caller to
                    // commit.
                    var docs = m_ConfigObject.AttributeAccess.ConfigObject.EvvazaBasicsFacade.GetConfigObject(m_ConfigObject.CoreObject);
                    var transaction = (docs.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
                    Transaction trans = null;
                    if (!transaction.IsTransactionActive)
                    {
                        trans = docs.CoreObject.Persistence.BeginTransaction();
                    }

                    // Sets the Manual_Writing attribute to false; EnableMenu sets the same
                    // attribute to true.
                    docs.AttributeAccess.SetAnyAttribute<bool>("Manual_Writing", false);

                    if (trans != null)
                    {
                        trans.Commit();
                    }
        }
        /// <summary>
        /// Enables Manual writing of values to the MDD
        /// </summary>
        public void EnableMenu(IConfigBase m_ConfigObject)
        {
            // Same transaction handling as DisableMenu: a new transaction only when none is
            // active, committed here only if begun here.
            var docs = m_ConfigObject.AttributeAccess.ConfigObject.EvvazaBasicsFacade.GetConfigObject(m_ConfigObject.CoreObject);

            var transaction = (docs.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
            Transaction trans = null;
            if (!transaction.IsTransactionActive)
            {
                trans = docs.CoreObject.Persistence.BeginTransaction();
            }

            docs.AttributeAccess.SetAnyAttribute<bool>("Manual_Writing", true);

            if (trans != null)
            {
                trans.Commit();
            }
        }
        /// <summary>
        /// Resets values for MDD to default
        /// </summary>
        public void SetDefaultMddValues(IConfigBase m_ConfigObject)
        {
             // Each name in MddParamList is reset from its "Xdd:<name>.DEFAULT_VALUE" attribute.
             // Names without such an attribute are skipped, and each reset gets its own
             // transaction when none is active.
             foreach (string MDD in MDDParameter.MddParamList)
             {
                  IConfigBase dod = null;
                      var docv = m_ConfigObject.AttributeAccess.ConfigObject.EvvazaBasicsFacade.GetConfigObject(m_ConfigObject.CoreObject);
                      dod = docv;
                      var attr = dod.AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + MDD + ".DEFAULT_VALUE", new AttributeAccessCode());//get default value from MDD
                      
                        if (attr != null)
                        {
                                  var transactions = (dod.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
                                  Transaction transv = null;
                                  if (!transactions.IsTransactionActive)
                                  {
                                      transv = dod.CoreObject.Persistence.BeginTransaction();
                                  }

                                    // String-typed defaults are copied as they are. All others are
                                    // parsed with invariant culture, so "0.5" becomes 0.5
                                    // regardless of the system locale, and a non-numeric default
                                    // throws.
                                    if (attr.Type.Contains("String"))//special Drv_Name Case
                                    {
                                        dod.AttributeAccess.SetAnyAttribute<string>(MDD, attr.Value);
                                    }
                                    else
                                    {
                                        double value = 0;
                                        value = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                                        dod.AttributeAccess.SetAnyAttribute<double>(MDD, value);

                                    }
                                  if (transv != null)
                                  {
                                      transv.Commit();
                                  }
                        }

                    }

        }

        /// <summary>
        /// Changes only one case. If the feature is supported with bit 0x04 set in its value, the
        /// name is exactly "Id_p404_Encoder_Type_Config" and the value is 7, it returns 5.
        /// Everything else passes through unchanged.
        /// </summary>
        private uint AdjustPdcMpkUint32ValToTmServoDrvVal(IConfigBase m_ConfigObject, string paramNum, uint u32Val)
        {
            if (Utilities.IsFeatureSupported(m_ConfigObject, Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.FeatureType.FEATURE_ID_TM_SERVO_FLAGS)
                && ((Utilities.GetFeatureValue(m_ConfigObject, Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.FeatureType.FEATURE_ID_TM_SERVO_FLAGS) & 0x04) > 0)
                && (paramNum == "Id_p404_Encoder_Type_Config")
                && (u32Val == 7))
            {
                return 5;
            }
            else
            {
                return u32Val;
            }
        }

        /// <summary>
        /// Writes Parameter Values to the MDD file.
        /// </summary>
        /// <param name="paramNum"></param>
        /// <param name="paramValues"></param>
        private void WriteToMdd(string paramNum, object[] paramValues, IConfigBase m_ConfigObject)
        {
            // Every MddParamList name containing "p<number>_" is written. The trailing underscore
            // means "p316_" matches "Id_p316_x" but not "Id_p3160_x".
            int decplaces;

            // Index into paramValues shared by every matching name, in list order, and carried
            // into the encoder loop below. Each matching name takes the next non-null element.
            int j = 0;
            foreach (string Mdd_Param in MDDParameter.MddParamList)
            {
                if (Mdd_Param.Contains("p" + paramNum + "_"))
                {
                    IConfigBase wo = null;
                    var wov = m_ConfigObject.AttributeAccess.ConfigObject.EvvazaBasicsFacade.GetConfigObject(m_ConfigObject.CoreObject);
                    wo = wov;
                    var T = wo.AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + Mdd_Param, new AttributeAccessCode());//identify type of attribute

                    if (T != null)
                    {
                        // Multi-element values are spread over the matching names. Example: three
                        // elements and four matching names give elements 0, 1, 2 to the first
                        // three; at the fourth, j equals 3, so j resets to 0 and nothing is
                        // written for it.
                        if (paramValues.Length > 1)
                        {
                            if (j == paramValues.Length)
                            {
                                j = 0;
                            }
                            else
                            {
                                // A null element, such as array padding from parsing, writes
                                // nothing and does not advance j, so the next matching name is
                                // offered the same index.
                                if (paramValues[j] != null)
                                {
                                    var Trans = (wo.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
                                    Transaction Tx = null;
                                    if (!Trans.IsTransactionActive)
                                    {
                                        Tx = wo.CoreObject.Persistence.BeginTransaction();
                                    }

                                    if (T.Type.Contains("String"))
                                    {
                                        string temp = "";
                                        // A string attribute receives all elements converted to
                                        // characters and joined, not just element j. Example: 72
                                        // and 105 give "Hi".
                                        for (int i = 0; i < paramValues.Length; i++)
                                        {
                                            temp += Convert.ToChar(paramValues[i]).ToString();
                                        }
                                        wo.AttributeAccess.SetAnyAttribute<string>(Mdd_Param, temp);
                                    }
                                    else if (T.Type.Contains("Single") || T.Type.Contains("Double"))
                                    {

                                        double value = Convert.ToDouble(paramValues[j]);
                                        var propAdapt = m_Symbols.GetPropAdapt(Mdd_Param, DOType.DOSERVO);
                                        decplaces = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetDecPlacesDS(propAdapt, m_ConfigObject);
                                        // When no decimal count is configured, the digit after the
                                        // first "." in the display format is used; masking a digit
                                        // character with 0x0f gives its value, so "%.3f" gives
                                        // '3', which becomes 3. A format without "." makes the
                                        // index 0, so its first character is masked.
                                        if (decplaces == 0)
                                        {
                                            string test = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetDISPLAY_FORMAT(propAdapt, m_ConfigObject);
                                            int intvalue = test.IndexOf(".");
                                            intvalue = intvalue + 1;
                                            decplaces = test[intvalue];
                                            decplaces = decplaces & 0x0f;
                                        }
                                        value = Math.Round(value, decplaces);
                                        wo.AttributeAccess.SetAnyAttribute<double>(Mdd_Param, value);
                                    }
                                    else
                                    {
                                        uint uvalue = Convert.ToUInt32(paramValues[j]);
                                        uvalue = AdjustPdcMpkUint32ValToTmServoDrvVal(m_ConfigObject, Mdd_Param, uvalue);
                                        wo.AttributeAccess.SetAnyAttribute<uint>(Mdd_Param, uvalue);
                                    }
                                    if (Tx != null)
                                    {
                                        Tx.Commit();
                                    }

                                    j = j + 1;
                                }
                            }
                        }
                        else
                        {
                            // Single values are converted to double first, so even a string
                            // attribute receives the number's text form, and a non-numeric value
                            // throws.
                            if (paramValues[0] != null)
                            {
                                double value = Convert.ToDouble(paramValues[0]);


                                var Trans = (wo.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
                                Transaction Tx = null;
                                if (!Trans.IsTransactionActive)
                                {
                                    Tx = wo.CoreObject.Persistence.BeginTransaction();
                                }

                                if (T.Type.Contains("String"))
                                {
                                    wo.AttributeAccess.SetAnyAttribute<string>(Mdd_Param, Convert.ToString(value));
                                }
                                else if (T.Type.Contains("Single") || T.Type.Contains("Double"))
                                {
                                    var propAdapt = m_Symbols.GetPropAdapt(Mdd_Param, DOType.DOSERVO);
                                    // Works the same as in the multi-element branch: rounding to
                                    // the configured decimals, or to the digit taken from the
                                    // display format.
                                    decplaces = Utilities.GetDecPlacesDS(propAdapt, m_ConfigObject);
                                    if (decplaces == 0)
                                    {
                                        string test = Utilities.GetDISPLAY_FORMAT(propAdapt, m_ConfigObject);
                                        int intvalue = test.IndexOf(".");
                                        intvalue = intvalue + 1;
                                        decplaces = test[intvalue];
                                        decplaces = decplaces & 0x0f;
                                    }
                                    value = Math.Round(value, decplaces);
                                    wo.AttributeAccess.SetAnyAttribute<double>(Mdd_Param, value);
                                }
                                else
                                {
                                    uint uvalue = Convert.ToUInt32(paramValues[0]);
                                    uvalue = AdjustPdcMpkUint32ValToTmServoDrvVal(m_ConfigObject, Mdd_Param, uvalue);
                                    wo.AttributeAccess.SetAnyAttribute<uint>(Mdd_Param, uvalue);
                                }
                                if (Tx != null)
                                {
                                    Tx.Commit();
                                }

                            }
                        }
                    }
                    
                }
            }
            /***** There's a check for IQ-sense setting and to write p404 number properly ****/
            if (Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.IsFeatureSupported(m_ConfigObject,
                    FeatureType.FEATURE_ID_TM_SERVO_FLAGS) && ((Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetFeatureValue(m_ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS) & 0x04) > 0))
            {
                // Only when the feature bit 0x04 is set are the encoder list names also written,
                // with the same matching rule and the same shared j index as the loop above.
                foreach (string enc_param in this.MDDParameter.MddEncoderList)
                {

                    if (enc_param.Contains("p" + paramNum + "_"))
                    {
                        IConfigBase wo = null;
                        var wov = m_ConfigObject.AttributeAccess.ConfigObject.EvvazaBasicsFacade.GetConfigObject(m_ConfigObject.CoreObject);
                        wo = wov;
                        // Unlike the first loop, the type attribute is not checked for null here.
                        // A name with no Xdd attribute throws when T.Type is read.
                        var T = wo.AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + enc_param, new AttributeAccessCode());//identify type of attribute

                        if (paramValues.Length > 1)
                        {
                            if (j == paramValues.Length)
                            {
                                j = 0;
                            }
                            else
                            {
                                if (paramValues[j] != null)
                                {
                                    var Trans = (wo.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
                                    Transaction Tx = null;
                                    if (!Trans.IsTransactionActive)
                                    {
                                        Tx = wo.CoreObject.Persistence.BeginTransaction();
                                    }

                                    if (T.Type.Contains("String"))
                                    {
                                        string temp = "";
                                        for (int i = 0; i < paramValues.Length; i++)
                                        {
                                            temp += Convert.ToChar(paramValues[i]).ToString();
                                        }
                                        wo.AttributeAccess.SetAnyAttribute<string>(enc_param, temp);
                                    }
                                    else if (T.Type.Contains("Single") || T.Type.Contains("Double"))
                                    {

                                        double value = Convert.ToDouble(paramValues[j]);
                                        var propAdapt = m_Symbols.GetPropAdapt(enc_param, DOType.DOSERVO);
                                        decplaces = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetDecPlacesDS(propAdapt, m_ConfigObject);
                                        if (decplaces == 0)
                                        {
                                            string test = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetDISPLAY_FORMAT(propAdapt, m_ConfigObject);
                                            int intvalue = test.IndexOf(".");
                                            intvalue = intvalue + 1;
                                            decplaces = test[intvalue];
                                            decplaces = decplaces & 0x0f;
                                        }
                                        value = Math.Round(value, decplaces);
                                        wo.AttributeAccess.SetAnyAttribute<double>(enc_param, value);
                                    }
                                    else
                                    {
                                        uint uvalue = Convert.ToUInt32(paramValues[j]);
                                        uvalue = AdjustPdcMpkUint32ValToTmServoDrvVal(m_ConfigObject, enc_param, uvalue);
                                        wo.AttributeAccess.SetAnyAttribute<uint>(enc_param, uvalue);
                                    }
                                    if (Tx != null)
                                    {
                                        Tx.Commit();
                                    }
                                    j = j + 1;
                                }
                            }
                        }
                        else
                        {
                            if (paramValues[0] != null)
                            {
                                double value = Convert.ToDouble(paramValues[0]);

                                var Trans = (wo.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
                                Transaction Tx = null;
                                if (!Trans.IsTransactionActive)
                                {
                                    Tx = wo.CoreObject.Persistence.BeginTransaction();
                                }

                                if (T.Type.Contains("String"))
                                {
                                    wo.AttributeAccess.SetAnyAttribute<string>(enc_param, Convert.ToString(value));
                                }
                                else if (T.Type.Contains("Single") || T.Type.Contains("Double"))
                                {
                                    var propAdapt = m_Symbols.GetPropAdapt(enc_param, DOType.DOSERVO);
                                    decplaces = Utilities.GetDecPlacesDS(propAdapt, m_ConfigObject);
                                    if (decplaces == 0)
                                    {
                                        string test = Utilities.GetDISPLAY_FORMAT(propAdapt, m_ConfigObject);
                                        int intvalue = test.IndexOf(".");
                                        intvalue = intvalue + 1;
                                        decplaces = test[intvalue];
                                        decplaces = decplaces & 0x0f;
                                    }
                                    value = Math.Round(value, decplaces);
                                    wo.AttributeAccess.SetAnyAttribute<double>(enc_param, value);
                                }
                                else
                                {
                                    uint uvalue = Convert.ToUInt32(paramValues[0]);
                                    uvalue = AdjustPdcMpkUint32ValToTmServoDrvVal(m_ConfigObject, enc_param, uvalue);
                                    wo.AttributeAccess.SetAnyAttribute<uint>(enc_param, uvalue);
                                }
                                if (Tx != null)
                                {
                                    Tx.Commit();
                                }

                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Writes Identification Information to Mdd
        /// </summary>
        /// <param name="drive"></param>
        private void WriteIdentification(Drive drive, IConfigBase m_ConfigObject)
        {
            // Each identification name gets its own transaction when none is active. Only three
            // names are written from the drive; any other name in the list gets an empty
            // transaction.
            foreach (string MDDw in MDDParameter.MddIdentificationList)
            {
                IConfigBase dw = null;
                var dov = m_ConfigObject.AttributeAccess.ConfigObject.EvvazaBasicsFacade.GetConfigObject(m_ConfigObject.CoreObject);
                dw = dov;
                ICompositeAttribute attr = dw.AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + MDDw, new AttributeAccessCode());
               var Trans = (dw.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager);
               Transaction Tx = null;
               if (!Trans.IsTransactionActive)
               {
                   Tx = dw.CoreObject.Persistence.BeginTransaction();
               }

               switch (MDDw)
               {
                   case "Id_DriveGeneral_Ordernumber":
                       dw.AttributeAccess.SetAnyAttribute<string>(MDDw, drive.SupplierOrderID);
                       break;
                   case "Id_DriveGeneral_producer":
                       dw.AttributeAccess.SetAnyAttribute<string>(MDDw, drive.SupplierName);
                       break;
                   case "Id_DriveGeneral_version":
                       // DataSetVersion is the value parsed from the package's DataSetVersion
                       // attribute, or its default if that attribute was missing.
                       dw.AttributeAccess.SetAnyAttribute<uint>(MDDw, drive.DataSetVersion);
                       break;

               }
               if (Tx != null)
               {
                   Tx.Commit();
               }
            }
        }
        /// <summary>
        /// Checks if the drive is a gearbox drive.
        /// </summary>
        /// <param name="Values"></param>
        /// <returns></returns>
        public bool IsGearBox(IConfigBase m_ConfigObject, Dictionary<ushort, object[]> Values)
        {
            // Defaults of 1 and 1 sum to 2 and so mean no gearbox. A missing parameter 2710 or a
            // conversion failure keeps whatever was already assigned.
            decimal nGearboxDen = 1, nGearboxNum = 1;

            // Don't throw an exception.
            try
            {
                object[] o;
                // Element 0 of parameter 2710 is read as the numerator and element 1 as the
                // denominator. A value array shorter than two throws, and the catch keeps the
                // defaults for whatever was not yet assigned.
                Values.TryGetValue(2710, out o);
                if (o != null)
                {
                    nGearboxNum = Convert.ToDecimal(o[0]);
                    nGearboxDen = Convert.ToDecimal(o[1]);
                }
            }
            catch(Exception)
            {
            }

			// True when numerator plus denominator exceeds 2. Example: 1 and 1 give 2, so false; 3
			// and 1 give 4, so true; 1 and 2 give 3, so true.
			return (nGearboxNum + nGearboxDen) > 2;
        }

    }
}
