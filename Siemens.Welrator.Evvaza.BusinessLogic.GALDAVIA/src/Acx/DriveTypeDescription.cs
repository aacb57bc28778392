/*
 * Loads the description of one drive type from a packaged description archive and keeps it as a
 * map from object type to DOTypeDescription. The constructor reads SD000000.XML and creates one
 * DOTypeDescription for each DOCategory of the requested system type, each with its parameter list
 * from getParameterNumbers. It then loads the parametrization error texts. Power module data is
 * built lazily on the first PowerModules access from the control unit entry, and ReadMotorData
 * then completes it with motor data from MOTSRM.XML. The language of the current culture is
 * tracked in m_Language, which PowerModules and initTexts share; when it changes, texts are
 * reloaded and the power module cache is dropped.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Automation.Basics.PackagingService;
using Siemens.Automation.Basics.FileService;



namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
    /// <summary>
    /// Keys are object types taken from each category's class number. A later category with the
    /// same class number replaces the earlier entry.
    /// </summary>
    internal class DriveTypeDescription : Dictionary<DOType, DOTypeDescription>
    {
        /// <summary>
        /// Package root, "Data/" followed by the acx path given to the constructor. The
        /// description, error text and motor data packages are all opened by appending names to it.
        /// </summary>
        private string m_AbsolutePath;
        private ParametrizationErrorDecriptions m_ParametrizationErrorDecriptions;
        /// <summary>
        /// Null until the first PowerModules access. It is reset to null whenever the language
        /// changes, so the next access rebuilds it and reads the motor data again.
        /// </summary>
        private PowerModules m_PowerModules;

        /// <summary>
        /// Error number to text mapping, built once in the constructor from the same description
        /// folder.
        /// </summary>
        internal ParametrizationErrorDecriptions ParametrizationErrorDecriptions
        {
            get { return m_ParametrizationErrorDecriptions; }
        }

        internal PowerModules PowerModules
        {
            get
            {
                // The three-letter ISO language name is upper-cased with the invariant culture, so
                // the result does not depend on the casing rules of the current culture. It is
                // then mapped to a language directory by Utilities.LanguageDir.
                string language = Utilities.LanguageDir(System.Globalization.CultureInfo.CurrentCulture.ThreeLetterISOLanguageName.ToUpper(CultureInfo.InvariantCulture));
                // When the language differs from the last one seen, the cached power modules are
                // invalidated and the texts of every object type description are reloaded in the
                // new language.
                if (language != m_Language)
                {
                    m_PowerModules = null;                    
                    m_Language = language;
                    foreach (DOTypeDescription dOTypeDescription in this.Values)
                    {
                        dOTypeDescription.InitTexts(m_Language);
                    }
                }

                if (m_PowerModules == null)
                {
                    // Power modules are built from the control unit entry. The Dictionary indexer
                    // throws KeyNotFoundException if no category with the control unit class was
                    // loaded.
                    m_PowerModules = new PowerModules(this[DOType.DOCONTROLUNIT]);
                    // m_PowerModules is assigned before ReadMotorData runs. ReadMotorData reads
                    // PowerModules itself, and with the culture unchanged that call returns this
                    // instance instead of building another one.
                    ReadMotorData();
                }
                return m_PowerModules;
            }
        }
        /// <summary>
        /// Last language whose texts were loaded. Both PowerModules and initTexts compare the
        /// current language against it.
        /// </summary>
        private string m_Language = "";

        /// <summary>
        /// TypeId selects the SystemDescription to read. acxPath is joined to the package names by
        /// plain string concatenation, so with acxPath "Drive1/" the description package is
        /// "Data/Drive1/DATA/DESC".
        /// </summary>
        internal DriveTypeDescription(string acxPath, int TypeId)
        {
            // XPath for the SystemDescription with this TypeID; for example, TypeID 3 gives
            // SD//SystemDescription[TypeID=3].
            string conditionTypeId = "SD//SystemDescription[TypeID=" + TypeId.ToString() + "]";
            m_AbsolutePath = "Data/" + acxPath;

            using (IPackagingService ip = PackagingAccess.Open(m_AbsolutePath + "DATA/DESC"))
            using (Stream s = ip.OpenStream("SD000000.XML"))
            {

                XmlDocument xmlDocumentSD = new XmlDocument();
                xmlDocumentSD.Load(s);

                // Only the first matching SystemDescription is used. If none matches, the
                // XmlNodeList indexer yields null and the chained SelectNodes call throws
                // NullReferenceException.
                XmlNodeList xmlnodeDOList = xmlDocumentSD.SelectNodes(conditionTypeId)[0].SelectNodes("DOCategory");

                foreach (XmlNode xmlnodeDO in xmlnodeDOList)
                {
                    // Each category gets its own directory, "OA/" plus its application symbol plus
                    // "/".
                    string directory = "OA/";
                    XmlNode fieldNode = xmlnodeDO.SelectSingleNode("DOClass//Number");
                    // Pads the class number and keeps the last three characters. "5" becomes
                    // "0005" and then "005", "12" becomes "012", and a missing node gives "000".
                    string DOClass = fieldNode == null ? "000" : "000" + fieldNode.InnerText;
                    DOClass = DOClass.Substring(DOClass.Length - 3);


                    // The derived number is normalized the same way and passed on as a
                    // three-character string.
                    fieldNode = xmlnodeDO.SelectSingleNode("DOClass//DODerived//Number");
                    string DODerived = fieldNode == null ? "000" : "000" + fieldNode.InnerText;
                    DODerived = DODerived.Substring(DODerived.Length - 3);


                    fieldNode = xmlnodeDO.SelectSingleNode("DOClass//OA//Application//OAApplSymbol");
                    // A missing application symbol leaves appl null. Concatenation treats null as
                    // empty, so the directory becomes "OA//".
                    string appl = fieldNode == null ? null : fieldNode.InnerText;

                    directory += appl + "/";

                    // The padded string parses back to its number, for example "005" to 5, and
                    // that number is cast directly to DOType.
                    DOType currentDOType = (DOType)Convert.ToUInt32(DOClass);

                    // Each description receives the parameter list for its type, the package root,
                    // the description folder, its OA directory and both padded numbers.
                    DOTypeDescription dodescription = new DOTypeDescription(getParameterNumbers(currentDOType), currentDOType, m_AbsolutePath, "DATA/DESC/", directory, DODerived, DOClass);

                    // Uses the indexer rather than Add, so a repeated class number overwrites the
                    // earlier entry instead of throwing.
                    this[currentDOType] = dodescription;
                }

                // Error descriptions are read only once, after all categories have been created.
                m_ParametrizationErrorDecriptions = new ParametrizationErrorDecriptions(m_AbsolutePath, "DATA/DESC/");
            }
        }

        /// <summary>
        /// Reads every SRMotor entry of MOTSRM.XML into a map keyed by motor id, then passes the
        /// matching data to each motor type of each power module. Called only from the PowerModules
        /// getter, right after m_PowerModules has been set.
        /// </summary>
        private void ReadMotorData()
        {
            // With acxPath "Drive1/" this gives the package "Data/Drive1/Data".
            string fullName = m_AbsolutePath + "Data";

            Dictionary<int, SpecificMotorData> motorList;
            string MotorList = "MOTSRM//MotorList//SRMotor";

            using (IPackagingService ip = PackagingAccess.Open(fullName))
            using (Stream s = ip.OpenStream("MOTSRM.XML"))
            {
                XmlDocument xmlDocumentMOTSRM = new XmlDocument();
                xmlDocumentMOTSRM.Load(s);
                XmlNodeList nodeList = xmlDocumentMOTSRM.SelectNodes(MotorList);
                // A fixed "." decimal separator makes a value such as "1.5" parse the same under
                // any current culture.
                NumberFormatInfo numberFormat = new NumberFormatInfo();
                numberFormat.NumberDecimalSeparator = ".";
                motorList = new Dictionary<int, SpecificMotorData>(nodeList.Count);
                foreach (XmlNode node in nodeList)
                {

                    SpecificMotorData data = new SpecificMotorData();
                    string line = "Const[Name=\"Id\"]";
                    // Each SRMotor must contain Const entries named Id, Nmax, MLFB, kt and Imax,
                    // each with a Value child. If one is missing, SelectSingleNode returns null
                    // and the chained call throws.
                    string id = node.SelectSingleNode(line).SelectSingleNode("Value").InnerText;
                    line = "Const[Name=\"Nmax\"]";
                    string nmax = node.SelectSingleNode(line).SelectSingleNode("Value").InnerText;
                    line = "Const[Name=\"MLFB\"]";
                    string mlfb = node.SelectSingleNode(line).SelectSingleNode("Value").InnerText;
                    line = "Const[Name=\"kt\"]";
                    string kt = node.SelectSingleNode(line).SelectSingleNode("Value").InnerText;
                    line = "Const[Name=\"Imax\"]";
                    string imax = node.SelectSingleNode(line).SelectSingleNode("Value").InnerText;
                    data.kt = Convert.ToSingle(kt, numberFormat);
                    data.Imax = Convert.ToSingle(imax, numberFormat);
                    data.Nmax = Convert.ToSingle(nmax, numberFormat);
                    data.MLFB = mlfb;

                    // Keyed by the integer Id; a repeated Id keeps the last entry read.
                    motorList[Convert.ToInt32(id, numberFormat)] = data;
                }
            }
            // Goes through the property, which here returns the instance the getter has just
            // stored.
            foreach (PowerModule pm in this.PowerModules.Values)
            {
                foreach (MotorType mt in pm.MotorTypes)
                {
                    // Motor types whose Id is 0 or 65535 are skipped and receive no motor data.
                    if (mt.Id != 0 && mt.Id != 65535)
                    {
                        SpecificMotorData data;
                        // The lookup uses MotorTypeId, not Id. When the key is absent, TryGetValue
                        // leaves data at its default value, and that value is still passed to
                        // setDataFromMotorDataBase.
                        motorList.TryGetValue(Convert.ToInt32(mt.MotorTypeId), out data);
                        mt.setDataFromMotorDataBase(data);
                    }
                }
            }
        }

        /// <summary>
        /// Reloads texts of all object type descriptions only when the culture's language differs
        /// from the last loaded one; like PowerModules it then drops the power module cache.
        /// </summary>
        internal void initTexts()
        {
            string language = Utilities.LanguageDir(System.Globalization.CultureInfo.CurrentCulture.ThreeLetterISOLanguageName.ToUpper(CultureInfo.InvariantCulture));
            // Uses the same check as the PowerModules getter and updates the shared m_Language.
            // After a culture switch, whichever of the two runs first does the reload, and the
            // other then sees no change.
            if (language != m_Language)
            {                
                m_PowerModules = null;
                m_Language = language;
                foreach (DOTypeDescription description in this.Values)
                {
                    description.InitTexts(m_Language);
                }
            }
        }

        /// <summary>
        /// Builds the fixed parameter number list handed to the DOTypeDescription of the given
        /// type. Only DOSERVO and DOCONTROLUNIT have entries. A new list is created on each call.
        /// </summary>
        private IList<UInt16> getParameterNumbers(DOType DOType)
        {
            // The capacity is only an initial size; the list grows as entries are added.
            IList<UInt16> result = new List<ushort>(34);

            switch (DOType)
            {
                // Numbers keep the order in which they are added here; nothing sorts the list
                // afterwards.
                case DOType.DOSERVO:
                    {
                        result.Add(20);
                        result.Add(21);
                        result.Add(26);
                        result.Add(27);
                        result.Add(29);
                        result.Add(30);
                        result.Add(31);
                        result.Add(34);
                        result.Add(37);
                        result.Add(46);
                        result.Add(61);
                        result.Add(62);
                        result.Add(63);
                        result.Add(68);
                        result.Add(70);
                        result.Add(72);
                        result.Add(77);
                        result.Add(79);
                        result.Add(80);
                        result.Add(81);
                        result.Add(479);
                        result.Add(482);
                        result.Add(898);
                        result.Add(632);
                        result.Add(899);
                        result.Add(990);
                        result.Add(991);
                        result.Add(992);
                        result.Add(993);
                        result.Add(994);
                        result.Add(995);
                        result.Add(996);
                        result.Add(997);
                        result.Add(998);
                        result.Add(999);
                        result.Add(1407);
                        result.Add(2135);
                        result.Add(2139);
                        result.Add(2197);
                        result.Add(1215);
                        result.Add(1216);
                        result.Add(1217);
                        result.Add(1226);
                        result.Add(1227);
                        result.Add(1228);
                        result.Add(3983);
                        result.Add(29000);
                        result.Add(29001);
                        result.Add(29003);
                        result.Add(29006);
                        result.Add(1135);
                        result.Add(1082);
                        result.Add(1083);
                        result.Add(1086);
                        result.Add(1520);
                        result.Add(1521);
                        result.Add(2000);
                        result.Add(2003);
                        result.Add(29020);
                        result.Add(29026);
                        result.Add(29027);
                        result.Add(29023);
                        result.Add(29025);
                        result.Add(29120);
                        result.Add(29121);
                        result.Add(29022);
                        result.Add(944);
                        result.Add(952);
                        result.Add(945);
                        result.Add(947);
                        result.Add(2130);
                        result.Add(948);
                        result.Add(949);
                        result.Add(2133);
                        result.Add(2109);
                        result.Add(2136);
                        result.Add(2121);
                        result.Add(2111);
                        result.Add(2122);
                        result.Add(2110);
                        result.Add(2145);
                        result.Add(2123);
                        result.Add(2124);
                        result.Add(2134);
                        result.Add(2125);
                        result.Add(2146);
                        result.Add(3984);
                        result.Add(3981);
                        result.Add(3996);
                        result.Add(1414);
                        result.Add(1415);
                        result.Add(1417);
                        result.Add(1418);
                        result.Add(1419);
                        result.Add(1420);
                        result.Add(1441);
                        result.Add(1656);
                        result.Add(1658);
                        result.Add(1659);
                        result.Add(1663);
                        result.Add(1664);
                        result.Add(1665);
                        result.Add(1666);
                        result.Add(1668);
                        result.Add(1669);
                        result.Add(1670);
                        result.Add(1671);
                        result.Add(1673);
                        result.Add(1674);
                        result.Add(1675);
                        result.Add(1676);
                        result.Add(29111);
                        result.Add(29110);
                        result.Add(2533);
                        result.Add(2050);
                        result.Add(2053);
                        result.Add(2060);
                        result.Add(2063);
                        result.Add(2090);
                        result.Add(2093);
                        result.Add(29400);
                        result.Add(404);
                        result.Add(408);
                        result.Add(418);
                        result.Add(419);
                        result.Add(421);
                        result.Add(29245);
                        result.Add(29246);
                        result.Add(29247);
                        result.Add(29248);
                        result.Add(29249);
                        result.Add(2583);
                        result.Add(2683);
                        result.Add(2684);
                        result.Add(54);
                        result.Add(2666);
                        result.Add(2665);
                        result.Add(2521);
                        result.Add(2522);
                        result.Add(2682);
                        result.Add(2565);
                        result.Add(2646);
                        result.Add(2641);
                        result.Add(2640);
                        result.Add(2669);
                        result.Add(2092);
                        result.Add(29400);
                        result.Add(2582);
                        result.Add(2580);
                        result.Add(2581);
                        result.Add(29301);
                        result.Add(29302);
                        result.Add(29303);
                        result.Add(29304);
                        result.Add(2572);
                        result.Add(2573);
                        result.Add(2571);
                        result.Add(1082);
                        result.Add(2574);
                        result.Add(1121);
                        result.Add(1135);
                        result.Add(2575);
                        result.Add(2585);
                        result.Add(2586);
                        result.Add(2587);
                        result.Add(2588);
                        result.Add(29239);
                        result.Add(2600);
                        result.Add(2599);
                        result.Add(2609);
                        result.Add(2606);
                        result.Add(2605);
                        result.Add(2611);
                        result.Add(2608);
                        result.Add(2690);
                        result.Add(2691);
                        result.Add(2692);
                        result.Add(2693);
                        result.Add(2546);
                        result.Add(2563);
                        result.Add(2544);
                        result.Add(2545);
                        result.Add(2542);
                        result.Add(2543);
                        result.Add(2683);
                        result.Add(2684);
                        result.Add(2093);
                        result.Add(29330);
                        result.Add(29331);
                        result.Add(2670);
                        result.Add(2671);
                        result.Add(2672);
                        result.Add(2681);
                        result.Add(2687);
                        result.Add(2522);
                        result.Add(2091);
                        result.Add(2526);
                        result.Add(2634);
                        result.Add(2635);
                        result.Add(2621);
                        result.Add(2622);
                        result.Add(2623);
                        result.Add(2617);
                        result.Add(2618);
                        result.Add(2619);
                        result.Add(2620);

                        break;
                    }
                // This list goes to the DOCONTROLUNIT description, the same entry the PowerModules
                // getter builds its power modules from.
                case DOType.DOCONTROLUNIT:
                    {
                        result.Add(2);
                        result.Add(3);
                        result.Add(18);
                        result.Add(101);
                        result.Add(107);
                        result.Add(722);
                        result.Add(747);
                        result.Add(748);
                        result.Add(804);
                        result.Add(972);
                        result.Add(976);
                        result.Add(977);
                        result.Add(990);
                        result.Add(991);
                        result.Add(992);
                        result.Add(993);
                        result.Add(994);
                        result.Add(995);
                        result.Add(996);
                        result.Add(997);
                        result.Add(998);
                        result.Add(999);
                        result.Add(3996);
                        result.Add(3981);
                        result.Add(9);
                        result.Add(2147);
                        result.Add(3950);
                        result.Add(9400);
                        result.Add(990);
                        result.Add(4710);
                        result.Add(4720);
                        result.Add(4721);
                        result.Add(4722);
                        result.Add(3100);
                        result.Add(3101);
                        result.Add(3102);
                        result.Add(3103);
                        result.Add(8820);
                        result.Add(29018);
                        result.Add(29022);
                        result.Add(29800);
                        result.Add(29801);
                        result.Add(29805);
                        result.Add(29807);
                        result.Add(29808);
                        result.Add(29845);
                        result.Add(29846);
                        result.Add(29847);
                        result.Add(29848);
                        result.Add(29810);
                        result.Add(29811);
                        result.Add(29812);
                        result.Add(29813);
                        result.Add(29814);
                        result.Add(29815);
                        result.Add(29816);
                        result.Add(29817);
                        result.Add(29818);
                        result.Add(29819);
                        result.Add(29820);
                        result.Add(29821);
                        result.Add(29822);
                        result.Add(29823);
                        result.Add(29824);
                        result.Add(29825);
                        result.Add(29826);
                        result.Add(29827);
                        result.Add(29828);
                        result.Add(29829);
                        result.Add(29830);
                        result.Add(29831);
                        result.Add(29832);
                        result.Add(29833);
                        result.Add(29834);
                        result.Add(29835);
                        result.Add(29836);
                        result.Add(29837);
                        result.Add(29838);
                        result.Add(29839);
                        result.Add(29850);
                        result.Add(29851);
                        result.Add(29852);
                        result.Add(29853);
                        result.Add(29854);
                        result.Add(29855);
                        result.Add(29856);
                        result.Add(29857);
                        result.Add(29860);
                        result.Add(29861);
                        result.Add(29862);
                        result.Add(29863);
                        result.Add(29864);
                        result.Add(29865);
                        result.Add(29866);
                        result.Add(29867);
                        result.Add(29868);
                        result.Add(29871);
                        result.Add(8923);
                        result.Add(8921);
                        result.Add(8922);

                        break;

                    }
            } //switch
            // Types without a case leave the switch with the list still empty.
            return result;
        }
    }
}
