/*
 * Holds one drive's parameter values in a dictionary keyed by parameter number, with supplier and
 * identification data. Its properties turn selected entries into display text, enums and filter
 * strings. One constructor fills the dictionary from a symbol list, using either each symbol's
 * default or its current value, after reading the drive id from parameter 302. The summary methods
 * format chosen parameters as indented, localized "label: value unit" lines under a group heading.
 * CommitSymbols merges the dictionary back into the symbol objects and, when online, writes the
 * drive-setup symbols through the given writer. Ordering and equality both use DriveId.Id alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using static Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.DriveLogic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
    using Online = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
    using Helper = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
    /// <summary>
    /// Acx file representation
    /// </summary>
    internal class Drive : IComparable, IEquatable<Drive>
    {
        #region Definitions
        /// <summary>
        /// Supplier text shown by GetDescription, ToString and ProphertyFilter; the simple
        /// constructor sets it to empty rather than null.
        /// </summary>
        private string m_SupplierName;

        /// <summary>
        /// Starts as DriveId(0); the filtering constructor overwrites Id from parameter 302, and
        /// CompareTo, Equals and GetHashCode compare only that Id.
        /// </summary>
        private DriveId m_DriveId;

        private string m_Name;

        private string m_SupplierOrderName;

        private string m_SupplierOrderID;


        /// <summary>
        /// Starts at 1 and is changed only through the DataSetVersion property; nothing else in
        /// this class reads it.
        /// </summary>
        private ushort m_DataSetVersion = 1;

        /// <summary>
        /// Source of symbol metadata: SupplyVoltage reads the unit of parameter 304 from it, and
        /// GetSummary resolves each requested identification through it.
        /// </summary>
        private ISymbols m_Symbols;

        /// <summary>
        /// Parameter number to value array; scalar symbols are stored as one-element arrays, so
        /// every reader takes element 0 for a single value.
        /// </summary>
        private Dictionary<ushort, object[]> m_dict;

        /// <summary>
        /// Parameter numbers fetched as DOSERVO symbols for CommitSymbols; the list order is the
        /// order of the list handed to WriteSync. The entries read by this class's properties (304,
        /// 2710, 1215, 404, 601) and the id parameter 302 are all included.
        /// </summary>
        private static List<ushort> PNUList_DriveSetup = new List<ushort>()
        {
                300,
                304,
                305,
                311,
                312,
                314,
                316,
                318,
                322,
                323,
                325,
                341,
                372,
                377,
                389,
                404,
                408,
                410,
                420,
                601,
                611,
                613,
                617,
                302,
                303,
                142,
                143,
                2710,
                2715,
                2725,
                2726,
                1215,
                1216,
                1217,
        };

        /// <summary>
        /// Parameter numbers fetched as DOENC symbols; CommitSymbols updates these from the
        /// dictionary but never passes them to the writer.
        /// </summary>
        private static List<ushort> PNUList_EncInfo = new List<ushort>()
        {
                7825,
                7826
        };

        #endregion


        #region properties
        public DriveId DriveId
        {
            get { return m_DriveId; }
            set { m_DriveId = value; }
        }

        public ushort DataSetVersion
        {
            get { return m_DataSetVersion; }
            set { m_DataSetVersion = value; }
        }


        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string SupplierName
        {
            get { return m_SupplierName; }
            set { m_SupplierName = value; }
        }

        public string SupplierOrderName
        {
            get { return m_SupplierOrderName; }
            set { m_SupplierOrderName = value; }
        }

        public string SupplierOrderID
        {
            get { return m_SupplierOrderID; }
            set { m_SupplierOrderID = value; }
        }

        public string Revision
        {
            // Always has the "Rev" prefix, so it is never empty, and GetDescription therefore
            // always adds a version line.
            get { return "Rev" + m_DriveId.Revision.ToString(); }
        }

        public string Number
        {
            // Prefixed with "ID:", so a drive with Number 42 shows "ID:42"; ProphertyFilter makes
            // this searchable as "id:42".
            get { return "ID:" + this.DriveId.Number.ToString(); }
        }

        public string SupplyVoltage
        {
            get
            {
                // If parameter 304 is missing, result is null and indexing it throws; the empty
                // catch turns that, and any conversion failure, into an empty string. Otherwise
                // the unit follows with no space, e.g. value 400 with unit "V" gives "400V".
                string schalterstellung = string.Empty;
                try
                {
                    Dict.TryGetValue(304, out object[] result);
                    schalterstellung = Convert.ToDecimal(result[0]).ToString() + this.m_Symbols.GetSymbol(304, 2).SymbolDescription.Unit;
                }
                catch { };
                return schalterstellung;
            }
        }

        public string GearboxRatio
        {
            get
            {
                string schalterstellung = string.Empty;
                try
                {
                    // Needs at least two elements in the 2710 array, load speed then motor speed;
                    // e.g. {3, 1} gives "3:1". A missing entry or a short array ends in the catch
                    // and an empty string.
                    Dict.TryGetValue(2710, out object[] result);
                    schalterstellung = string.Format("{0}:{1}", Convert.ToDecimal(result[0]), Convert.ToDecimal(result[1]));
                }
                catch { };
                return schalterstellung;
            }
        }

        public string BrakeType
        {
            get
            {
                string schalterstellung = string.Empty;
                try
                {
                    // Only a value above zero yields the localized brake text; zero, a missing
                    // entry or an unconvertible value leaves the string empty.
                    Dict.TryGetValue(1215, out object[] result);
                    if (result != null && Convert.ToInt16(result[0]) > 0)
                    {
                        schalterstellung = new MultiLanguageString("Text_Brake", typeof(Resources.GaNResources)).ToString();
                    }
                }
                catch { };
                return schalterstellung;
            }
        }

        public Online.E_BRAKE_TYPE E_BrakeType
        {
            get
            {
                // NO_BRAKE when parameter 1215 is absent; otherwise the stored value is mapped by
                // DriveLogic.ConvertToBreakType.
                Online.E_BRAKE_TYPE bt = Online.E_BRAKE_TYPE.NO_BRAKE;
                Dict.TryGetValue(1215, out object[] result);
                if (result != null)
                {
                    bt = Online.DriveLogic.ConvertToBreakType(result[0]);
                }
                return bt;
            }
        }

        public bool IsBrake
        {
            get
            {
                return E_BrakeType != Online.E_BRAKE_TYPE.NO_BRAKE;
            }
        }

        public bool IsGearbox
        {
            get
            {
                // Both speeds default to 1, so a missing 2710 entry or a conversion failure gives
                // 1 + 1 = 2, which is not above 2 and means no gearbox. A stored ratio of 3:1
                // gives 4, so it is a gearbox, while 1:1 gives 2 and is not.
                decimal gearloadspeed = decimal.One;
                decimal gearmotorspeed = decimal.One;
                try
                {
                    Dict.TryGetValue(2710, out object[] result);
                    if (result != null)
                    {
                        gearloadspeed = Convert.ToDecimal(result[0]);
                        gearmotorspeed = Convert.ToDecimal(result[1]);
                    }
                }
                catch (Exception)
                {
                }
                return gearloadspeed + gearmotorspeed > 2m;
            }
        }

        public Online.E_MOT_SENS_TYPE E_MotSensType
        {
            get
            {
                // Falls back to NONE when parameter 404 is not stored.
                Online.E_MOT_SENS_TYPE enc = Online.E_MOT_SENS_TYPE.NONE;
                Dict.TryGetValue(404, out object[] result);
                if (result != null)
                {
                    enc = Online.DriveLogic.ConvertToEncType(result[0]);
                }
                return enc;
            }
        }

        public Online.E_THERM_TYPE E_ThermType
        {
            get
            {
                // Falls back to IQENC, not a "none" value, when parameter 601 is not stored.
                Online.E_THERM_TYPE temp = Online.E_THERM_TYPE.IQENC;
                Dict.TryGetValue(601, out object[] result);
                if (result != null)
                {
                    temp = Online.DriveLogic.ConvertToThermType(result[0]);
                }
                return temp;
            }
        }

        public string ProphertyFilter
        {
            get
            {
                // Every listed value must be non-null because ToLower is called on each. Each
                // value is lowercased and followed by a space, giving a single string that can be
                // searched by substring, including the trailing space.
                List<string> watchlist = new List<string>();
                watchlist.Add(Number);
                watchlist.Add(Name);
                watchlist.Add(SupplierName);
                watchlist.Add(SupplierOrderName);
                watchlist.Add(SupplierOrderID);
                watchlist.Add(SupplyVoltage);
                watchlist.Add(Revision);
                watchlist.Add(BrakeType);
                watchlist.Add(GearboxRatio);

                string filter = string.Empty;
                foreach (string pname in watchlist)
                {
                    filter += pname.ToLower() + " ";
                }

                return filter;
            }
        }

        public string DisplayFilter
        {
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// Exposes the live dictionary, so callers can add or change entries that the properties
        /// and summaries then read.
        /// </summary>
        public Dictionary<ushort, object[]> Dict
        {
            get { return m_dict; }
        }


        #endregion


        #region constructor
        /// <summary>
        /// Initializes every text field to empty so that GetDescription, ToString and
        /// ProphertyFilter never see null straight after construction; the dictionary starts empty.
        /// </summary>
        public Drive(ISymbols symbols)
        {
            m_Name = string.Empty;
            m_SupplierName = string.Empty;
            m_SupplierOrderName = string.Empty;
            m_SupplierOrderID = string.Empty;

            m_Symbols = symbols;

            m_DriveId = new DriveId(0);

            m_dict = new Dictionary<ushort, object[]>();
        }

        /// <summary>
        /// The drive id is read before the dictionary is filled. If parameter 302 is absent or not
        /// convertible to UInt32, the id stays 0. setDefaults chooses between each symbol's
        /// DefaultValue and its current value(s).
        /// </summary>
        public Drive(ISymbols symbols, List<Symbol> filter, bool setDefaults) : this(symbols)
        {
            //get ID first
            Symbol symbol = filter.Find(x => x.ParameterNumber == 302);
            if (symbol != null)
            {
                try
                {
                    m_DriveId.Id = Convert.ToUInt32(symbol.CurrentValue);
                }
                catch { };
            }

            if (setDefaults)
                addSymbolDefault(filter);
            else
                addSymbolCurrent(filter);
        }

        /// <summary>
        /// Brief description: check for PPP drive
        /// </summary>
        /// <returns>true , if PPP drive</returns>
        public bool IsPPPDrive()
        {
            bool isPPP = false;
            // The two half-open ranges 10000–14999 and 20000–24999 count as PPP; e.g. 12345 gives
            // true, while 15000 and 25000 give false.
            if (m_DriveId.Number >= 10000 && m_DriveId.Number < 15000)
                isPPP = true;
            if (m_DriveId.Number >= 20000 && m_DriveId.Number < 25000)
                isPPP = true;

            return isPPP;
        }

        /// <summary>
        /// Get summary in old style
        /// </summary>
        /// <param name="group">name of group</param>
        /// <param name="symbols">list of symbols for group SP</param>
        public string GetSummary(string group, List<SymbolIdentification> symbols)
        {
            //resources
            string DoubleDot = new MultiLanguageString("Text_DoubleDot", typeof(Resources.GaNResources)).ToString();
            // Indentation placed before each detail line under the group heading.
            string tabelVorSetup = "   - ";
            string gruppeSetpOut = string.Empty;

            string strSP = string.Empty;

            // Each identification is resolved to a symbol and formatted according to whether it is
            // an enum, a byte string, a numeric array or a scalar. Identifications with no symbol
            // or no stored value are skipped, and any formatting exception drops only that line.
            foreach (SymbolIdentification ident in symbols)
            {
                Symbol symbol = m_Symbols.GetSymbol(ident.ParameterNumber, ident.DOType);
                if (symbol != null)
                {
                    Dict.TryGetValue(symbol.ParameterNumber, out object[] value);
                    if (value != null)
                    {
                        string smboType = string.Empty;
                        if (symbol.SymbolDescription.IsEnum)
                        {
                            if (value[0] != null)
                            {
                                try
                                {
                                    smboType = symbol.SymbolDescription.GetEnumText(value[0]);
                                    gruppeSetpOut += tabelVorSetup + symbol.SymbolDescription.DialogName + DoubleDot + " " + smboType + " " + symbol.SymbolDescription.Unit;
                                    gruppeSetpOut += Environment.NewLine;
                                }
                                catch { };
                            }
                        }
                        else if (symbol.SymbolDescription.IsArray)
                        {
                            if (symbol.SymbolDescription.IsString)
                            {
                                // Builds ASCII text from the stored elements, stopping at the
                                // first null element or zero byte. For example {72, 105, 0, 88}
                                // gives "Hi". An empty result adds no line.
                                Byte[] charArr = new Byte[value.Length];

                                int stringLength = 0;
                                for (; stringLength < value.Length; stringLength++)
                                {
                                    if (value[stringLength] == null)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        charArr[stringLength] = Convert.ToByte(value[stringLength]);
                                        if (charArr[stringLength] == 0)
                                            break;
                                    }
                                }

                                smboType = System.Text.Encoding.ASCII.GetString(charArr, 0, stringLength);
                                if (!smboType.Equals(string.Empty))
                                {
                                    try
                                    {
                                        gruppeSetpOut += tabelVorSetup + symbol.SymbolDescription.DialogName + DoubleDot + " " + smboType + " " + symbol.SymbolDescription.Unit;
                                        gruppeSetpOut += Environment.NewLine;
                                    }
                                    catch { };
                                }
                            }
                            else if (!symbol.SymbolDescription.IsString)
                            {
                                // Runs from ident.ArrayIndex up to, but not including,
                                // ident.Count, so Count acts as an end index. Each element gets
                                // its own line, labelled with that element's DialogName.
                                for (int idx = ident.ArrayIndex; idx < ident.Count; idx++)
                                {
                                    if (value[idx] != null)
                                    {
                                        try
                                        {
                                            smboType = Convert.ToDecimal(value[idx]).ToString();
                                            gruppeSetpOut += tabelVorSetup + symbol.SymbolDescription.ArrayElements[idx].DialogName + DoubleDot + " " + smboType + " " + symbol.SymbolDescription.Unit;
                                            gruppeSetpOut += Environment.NewLine;
                                        }
                                        catch { };
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (value[0] != null)
                            {
                                try
                                {
                                    smboType = Convert.ToDecimal(value[0]).ToString();
                                    gruppeSetpOut += tabelVorSetup + symbol.SymbolDescription.DialogName + DoubleDot + " " + smboType + " " + symbol.SymbolDescription.Unit;
                                    gruppeSetpOut += Environment.NewLine;
                                }
                                catch { };
                            }
                        }
                    }
                }
            }

            string summarylist = string.Empty;
            // The heading is added only when at least one line was produced; otherwise the method
            // returns an empty string, so callers can append group summaries without empty
            // headings.
            if (gruppeSetpOut.Length > 0)
            {
                summarylist = group + DoubleDot;
                summarylist += Environment.NewLine;
                summarylist += gruppeSetpOut;
                summarylist += Environment.NewLine;
            }
            return summarylist;
        }

        /// <summary>
        /// Get summary from mdd
        /// </summary>
        /// <param name="group">Name of Group</param>
        /// <param name="adapters">list of MDD properties</param>
        /// <param name="m_ConfigObject">reference to MDD</param>
        public string GetSummaryMDD(string group, List<IPropertyAdapter> adapters, IConfigBase m_ConfigObject)
        {
            //resources
            string DoubleDot = new MultiLanguageString("Text_DoubleDot", typeof(Resources.GaNResources)).ToString();
            string tabelVorSetup = "   - ";
            string summaryProp = string.Empty;
            // Together with arrayNextPnu this pairs consecutive adapters that share a parameter
            // number with successive elements of that parameter's array. For example, two adapters
            // in a row for p2710 print values[0] and then values[1]. A different parameter number
            // in between resets the counter to 0.
            int arraySetupCount = 0;
            int arrayNextPnu = 0;

            foreach (IPropertyAdapter adapter in adapters)
            {
                // A null adapter ends the loop, so adapters after it are not summarized.
                if (adapter == null)
                {
                    break;
                }

                int parNr = Helper.Utilities.GetParNr(adapter, m_ConfigObject);
                string propLabel = Helper.Utilities.GetLABEL(adapter, m_ConfigObject);
                string propUnitPostFix = Helper.Utilities.GetUNIT(adapter, m_ConfigObject);


                Dict.TryGetValue(Convert.ToUInt16(parNr), out object[] values);
                if (values != null)
                {
                    if (values.Length > 1)
                    {
                        // With a single adapter only the first array element is shown.
                        if (adapters.Count == 1)
                        {
                            summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[0]?.ToString() + " " + propUnitPostFix;
                            summaryProp += Environment.NewLine;
                        }
                        else
                        {
                            if (arrayNextPnu == parNr)
                            {
                                summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[arraySetupCount]?.ToString() + " " + propUnitPostFix;
                                summaryProp += Environment.NewLine;
                                arraySetupCount++;
                            }
                            else
                            {
                                arraySetupCount = 0;
                                arrayNextPnu = parNr;
                                summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[arraySetupCount]?.ToString() + " " + propUnitPostFix;
                                summaryProp += Environment.NewLine;
                                arraySetupCount++;
                            }
                        }
                    }
                    else if (values[0] != null)
                    {
                        try
                        {
                            // Single values of parameters 300 and 1215 get a fixed German
                            // description appended. For 300, the value "26" is described as a PMSM
                            // motor and any other value as no motor. For 1215, 1 is a holding
                            // brake, 2 is a brake chopper and anything else is no brake.
                            if (parNr == 300)
                            {
                                if (values[0].ToString() == "26")
                                    summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[0]?.ToString() + " PMSM - Motor " + propUnitPostFix;
                                else
                                    summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[0]?.ToString() + " Kein Motor " + propUnitPostFix;
                            }
                            else if (parNr == 1215)
                            {
                                switch (values[0].ToString())
                                {
                                    case "1":
                                        summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[0]?.ToString() + " Motorhaltebremse " + propUnitPostFix;
                                        break;
                                    case "2":
                                        summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[0]?.ToString() + " Bremschopper " + propUnitPostFix;
                                        break;
                                    default:
                                        summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[0]?.ToString() + " Keine Bremse " + propUnitPostFix;
                                        break;
                                }
                            }
                            else
                                summaryProp += tabelVorSetup + propLabel + DoubleDot + " " + values[0]?.ToString() + " " + propUnitPostFix;

                            summaryProp += Environment.NewLine;
                        }
                        catch { };
                    }
                }
            }

            string summarylist = string.Empty;
            // Same rule as GetSummary: the group heading appears only when at least one property
            // line was produced.
            if (summaryProp.Length > 0)
            {
                summarylist = group + DoubleDot;
                summarylist += Environment.NewLine;
                summarylist += summaryProp;
                summarylist += Environment.NewLine;
            }
            return summarylist;
        }

        public string GetDescription(string group)
        {
            string DoubleDot = new MultiLanguageString("Text_DoubleDot", typeof(Resources.GaNResources)).ToString();
            string manufactor = new MultiLanguageString("Text_Manufactor", typeof(Resources.GaNResources)).ToString();
            string orderDescription = new MultiLanguageString("Text_OrderDescription", typeof(Resources.GaNResources)).ToString();
            string orderNumber = new MultiLanguageString("Text_OrderNummer", typeof(Resources.GaNResources)).ToString();
            string version = new MultiLanguageString("Text_Version", typeof(Resources.GaNResources)).ToString();
            string partnerProgram = new MultiLanguageString("Text_PartnerProgram", typeof(Resources.GaNResources)).ToString();
            string tablelengthVersion = "   - ";

            //detail
            string gruppeDetail = string.Empty;
            // With an empty or null group the lines are not indented and no heading is added,
            // giving a bare list of details.
            if (String.IsNullOrEmpty(group))
            {
                tablelengthVersion = string.Empty;
            }

            // Supplier, order name and order id lines appear only when the text is non-empty; the
            // version line always appears because Revision is never empty.
            if (!String.IsNullOrEmpty(SupplierName))
            {
                gruppeDetail += tablelengthVersion + manufactor + DoubleDot + " " + SupplierName + Environment.NewLine;
            }
            if (!String.IsNullOrEmpty(SupplierOrderName))
            {
                gruppeDetail += tablelengthVersion + orderDescription + DoubleDot + " " + SupplierOrderName + Environment.NewLine;
            }
            if (!String.IsNullOrEmpty(SupplierOrderID))
            {
                gruppeDetail += tablelengthVersion + orderNumber + DoubleDot + " " + SupplierOrderID + Environment.NewLine;
            }
            if (!String.IsNullOrEmpty(Revision))
            {
                gruppeDetail += tablelengthVersion + version + DoubleDot + " " + Revision + Environment.NewLine;
            }

            if (gruppeDetail.Length > 0 && !String.IsNullOrEmpty(group))
            {
                gruppeDetail = group + DoubleDot + Environment.NewLine + gruppeDetail;
                gruppeDetail += Environment.NewLine;
            }

            return gruppeDetail;
        }

        /// <summary>
        /// set current symbol values to drive 
        /// </summary>
        /// <param name="symbols"></param>
        public void UpdateSymbolsCurrent(List<Symbol> symbols)
        {
            // Null entries are skipped, so the lists from getDriveSetupSymbols and
            // getDriveInfoSymbols may contain symbols that were not found.
            foreach (var item in symbols.Where(x => x != null))
            {
                if (item.SymbolDescription.IsArray)
                {
                    // On writable array symbols the default is applied first and dictionary values
                    // are then overlaid one element at a time, with non-null stored elements
                    // winning. For example, current {1,2,3} and stored {null,5,null} give {1,5,3}.
                    if (item.DefaultValue != null && !item.SymbolDescription.ReadOnly)
                        item.CurrentValues = item.DefaultValue as object[];

                    if (Dict.ContainsKey(item.ParameterNumber))
                    {
                        object[] curVal = Dict[item.ParameterNumber];
                        if (curVal != null)
                        {
                            // The merged array has the stored array's length and is built starting
                            // from a copy of the symbol's current values.
                            object[] aktualValue = new object[curVal.Length];
                            if (item.CurrentValues == null)
                            {
                                curVal.CopyTo(aktualValue, 0);
                            }
                            else
                            {
                                item.CurrentValues.CopyTo(aktualValue, 0);
                                for (int i = 0; i < curVal.Length; i++)
                                {
                                    if (curVal[i] != null)
                                        aktualValue[i] = curVal[i];
                                }
                            }

                            // For read-only symbols the merged array is built but not assigned, so
                            // their values remain unchanged.
                            if (!item.SymbolDescription.ReadOnly)
                                item.CurrentValues = aktualValue;
                        }
                    }
                }
                else
                {
                    // Scalars take the default first, then element 0 of the stored array if one
                    // exists; read-only scalars are left alone.
                    if (item.DefaultValue != null && !item.SymbolDescription.ReadOnly)
                        item.CurrentValue = item.DefaultValue;

                    if (Dict.ContainsKey(item.ParameterNumber) && !item.SymbolDescription.ReadOnly)
                    {
                        item.CurrentValue = Dict[item.ParameterNumber].GetValue(0);
                    }
                }
            }
        }

        /// <summary>
        /// write symbols to drive
        /// </summary>
        public void CommitSymbols(ISymbols symbols, ISymbolWriter symbolWriter)
        {
            // Both lists are updated from the dictionary before writing so that WriteSync sends
            // the merged values. Only the drive-setup list is written, and only when the state
            // observer reports online; offline, the symbol objects are still changed locally.
            List<Symbol> symbList = this.getDriveSetupSymbols(symbols);
            List<Symbol> symbList2 = this.getDriveInfoSymbols(symbols);
            UpdateSymbolsCurrent(symbList);
            UpdateSymbolsCurrent(symbList2);
            if (symbols.StateObserver.IsOnline)
            {
                symbolWriter.WriteSync(symbList);
            }
        }

        private List<Symbol> getDriveSetupSymbols(ISymbols symbols)
        {
            List<Symbol> symbList = new List<Symbol>();
            foreach (ushort pnr in PNUList_DriveSetup)
            {
                // Looks each number up as a DOSERVO symbol, keeping the order of
                // PNUList_DriveSetup.
                symbList.Add(symbols.GetSymbol(pnr, DOType.DOSERVO));
            }

            return symbList;
        }

        private List<Symbol> getDriveInfoSymbols(ISymbols symbols)
        {
            List<Symbol> symbList = new List<Symbol>();
            foreach (ushort pnr in PNUList_EncInfo)
            {
                // Looks each number up as a DOENC symbol.
                symbList.Add(symbols.GetSymbol(pnr, DOType.DOENC));
            }

            return symbList;
        }
        #endregion


        public override string ToString()
        {
            string ret = string.Empty;
            // Empty parts still keep their separators, e.g. "Supplier - Name -  - 3:1 - ID:42 -
            // Rev1" when SupplyVoltage is empty.
            string TrennString = " - ";

            return ret +
                SupplierName + TrennString +
            Name + TrennString +
            SupplyVoltage + TrennString +
            GearboxRatio + TrennString +
            Number + TrennString +
            Revision;
        }

        public int CompareTo(object obj)
        {
            // Orders by DriveId.Id ascending. If obj is null or not a Drive, both lifted
            // comparisons are false, so the result is 0.
            Drive drive = obj as Drive;

            if (drive?.DriveId.Id < this.m_DriveId.Id)
                return 1;
            if (drive?.DriveId.Id > this.m_DriveId.Id)
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Two drives are equal when their DriveId.Id values match, whatever their names or stored
        /// parameters; a null other gives false.
        /// </summary>
        public bool Equals(Drive other)
        {
            bool retValue = false;

            if (other != null)
                retValue = this.DriveId.Id == other.DriveId.Id;
            return retValue;
        }

        public override int GetHashCode()
        {
            // Consistent with Equals because both use Id alone; the cast from the unsigned Id to
            // int can yield negative hash values for large ids.
            return (int)this.DriveId.Id;
        }

        #region private methods
        /// <summary>
        /// If a parameter number repeats, the first symbol is kept and later ones are ignored.
        /// Scalars are wrapped in one-element arrays, while array symbols store their CurrentValues
        /// as they are.
        /// </summary>
        private void addSymbolCurrent(List<Symbol> symbols)
        {
            if (symbols == null)
                return;
            foreach (Symbol symbol in symbols)
            {
                if (symbol != null && !m_dict.ContainsKey(symbol.ParameterNumber))
                {
                    if (symbol.SymbolDescription.IsArray)
                    {
                        m_dict.Add(symbol.ParameterNumber, symbol.CurrentValues);
                    }
                    else
                    {
                        object[] curval = { symbol.CurrentValue };

                        m_dict.Add(symbol.ParameterNumber, curval);
                    }
                }
            }
        }

        private void addSymbolDefault(List<Symbol> symbols)
        {
            // A null list leaves the dictionary empty, and symbols without a default are skipped.
            if (symbols == null)
                return;
            foreach (Symbol symbol in symbols)
            {
                if (symbol != null && symbol.DefaultValue != null)
                {
                    // Unlike addSymbolCurrent, this has no check for duplicates, so a repeated
                    // parameter number makes Add throw. A DefaultValue that is not an object[] is
                    // stored as a one-element array.
                    m_dict.Add(symbol.ParameterNumber, symbol.DefaultValue as object[] ?? new object[] { symbol.DefaultValue });
                }
            }
        }
        #endregion
    }

}
