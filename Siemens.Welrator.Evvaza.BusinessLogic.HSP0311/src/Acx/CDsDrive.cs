/*
 * Builds the in-memory catalogue of drive parameter descriptions from XML documents in packaged
 * description directories. DriveTypeDescription reads SD000000.XML, creates one DOTypeDescription
 * per DOCategory, and each of those immediately loads its PD file into SymbolDescription objects
 * keyed by parameter number. Texts are resolved later: InitTexts runs four passes in which a
 * language-specific text repository supplies a TextList and ReferenceTable, and a
 * language-independent name, unit or help document supplies the text ids per parameter.
 * BitFieldDescription, ArrayElementDescription and their dictionary types follow the same pattern:
 * read numeric text ids from XML first, then turn them into strings in initTexts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.PackagingService;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
  #region Descriptions

  /// <summary>
  /// Immutable pairing of a bit state with its label; ToString renders true as "[1] " and false as
  /// "[0] " before the name.
  /// </summary>
  internal class BitDescription
  {
    private bool m_Id;
    public bool Id
    {
      get { return m_Id; }
    }

    public string Name { get { return m_Name; } }
    private string m_Name = string.Empty;

    internal BitDescription(bool Id, string Name)
    {
      m_Id = Id;
      m_Name = Name;
    }

    public override string ToString()
    {
      return "[" + (m_Id ? 1 : 0) + "] " + m_Name;
    }
  }

  /// <summary>
  /// Holds the text ids of one bit field and, after initTexts, the matching strings; the ids are
  /// read in the constructor and must be set before initTexts can resolve anything.
  /// </summary>
  internal class BitFieldDescription
  {
    /// <summary>
    /// Ids stay 0 when the XML node for them is absent.
    /// </summary>
    uint m_NameId;
    uint m_ShortNameId;
    uint m_UnsetId;
    uint m_SetId;
    uint m_DialogNameId;
    string m_Name;
    string m_ShortName;
    string m_Unset;
    string m_Set;

    /// <summary>
    /// Null or empty names read as String.Empty; otherwise surrounding whitespace is removed.
    /// </summary>
    internal String Name
    {
      get
      {
        if (!String.IsNullOrEmpty(m_Name))
          return  m_Name.Trim();
        else
          return String.Empty;
      }
    }

    internal string ShortName { get { return m_ShortName; } }
    internal string UnsetValue { get { return m_Unset; } }
    internal string SetValue { get { return m_Set; } }

    private string m_DialogName = String.Empty;
    /// <summary>
    /// Falls back to Name when no dialog text was resolved, so callers always get a usable label.
    /// </summary>
    internal String DialogName
    {
      get
      {
        if (!String.IsNullOrEmpty(m_DialogName))
          return  m_DialogName.Trim();
        else
          return Name;
      }
    }
       

    /// <summary>
    /// Each child element is optional and parsed as a DWORD with the invariant culture, so "12"
    /// yields id 12 regardless of the user's locale.
    /// </summary>
    internal BitFieldDescription(XmlNode PNnode)
    {
      XmlNode nodeName = PNnode.SelectSingleNode("Name");
      if (nodeName != null)
      {
        m_NameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
      nodeName = PNnode.SelectSingleNode("ShortName");
      if (nodeName != null)
      {
        m_ShortNameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
      nodeName = PNnode.SelectSingleNode("Unset");
      if (nodeName != null)
      {
        m_UnsetId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
      nodeName = PNnode.SelectSingleNode("Set");
      if (nodeName != null)
      {
        m_SetId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
      nodeName = PNnode.SelectSingleNode("DialogName");
      if (nodeName != null)
      {
        m_DialogNameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
    }


    /// <summary>
    /// Resolves each stored id through SymbolDescription.GetText against the given reference table
    /// node and shared text bytes, writing into the backing string fields.
    /// </summary>
    internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
    {
      SymbolDescription.GetText(PXnode, m_ShortNameId, ref textlist, ref Encoding, ref m_ShortName);
      SymbolDescription.GetText(PXnode, m_NameId, ref textlist, ref Encoding, ref m_Name);
      SymbolDescription.GetText(PXnode, m_UnsetId, ref textlist, ref Encoding, ref m_Unset);
      SymbolDescription.GetText(PXnode, m_SetId, ref textlist, ref Encoding, ref m_Set);
      // The dialog name is looked up only for a non-zero id, leaving m_DialogName empty so
      // DialogName falls back to Name.
      if (m_DialogNameId != 0)
      {
        SymbolDescription.GetText(PXnode, m_DialogNameId, ref textlist, ref Encoding, ref m_DialogName);
      }
    }


  }

  /// <summary>
  /// Same id-then-text scheme as BitFieldDescription, but for one array index and without set/unset
  /// texts.
  /// </summary>
  internal class ArrayElementDescription
  {
    uint m_NameId;
    uint m_ShortNameId;
    uint m_DialogNameId;
    string m_Name;
    string m_ShortName;
    internal String Name
    {
      get
      {
        if (!String.IsNullOrEmpty(m_Name))
          return  m_Name.Trim();
        else
          return String.Empty;
      }
    }
    internal string ShortName { get { return m_ShortName; } }

    private string m_DialogName = String.Empty;
    internal String DialogName
    {
      get
      {
        if (!String.IsNullOrEmpty(m_DialogName))
          return  m_DialogName.Trim();
        else
          return Name;
      }
    }
       

    /// <summary>
    /// Missing Name, ShortName or DialogName elements leave the corresponding id at 0.
    /// </summary>
    internal ArrayElementDescription(XmlNode PNnode)
    {
      XmlNode nodeName = PNnode.SelectSingleNode("Name");
      if (nodeName != null)
      {
        m_NameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
      nodeName = PNnode.SelectSingleNode("ShortName");
      if (nodeName != null)
      {
        m_ShortNameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
      nodeName = PNnode.SelectSingleNode("DialogName");
      if (nodeName != null)
      {
        m_DialogNameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
    }


    /// <summary>
    /// Only a non-zero dialog id is resolved; otherwise DialogName returns the trimmed Name.
    /// </summary>
    internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
    {
      SymbolDescription.GetText(PXnode, m_ShortNameId, ref textlist, ref Encoding, ref m_ShortName);
      SymbolDescription.GetText(PXnode, m_NameId, ref textlist, ref Encoding, ref m_Name);
      if (m_DialogNameId != 0)
      {
        SymbolDescription.GetText(PXnode, m_DialogNameId, ref textlist, ref Encoding, ref m_DialogName);
      }
    }
    

  }

  /// <summary>
  /// Bit field descriptions keyed by their BitPos value.
  /// </summary>
  internal class BitFieldDescriptions : Dictionary<int, BitFieldDescription>
  {
    internal BitFieldDescriptions(XmlNode PNnode)
    {
      XmlNodeList BitNodes = PNnode.SelectNodes("BitField");
      int pos;
      foreach (XmlNode dnode in BitNodes)
      {

        XmlNode BitPosNode = dnode.SelectSingleNode("BitPos");
        // BitField elements without a BitPos are skipped entirely.
        if (BitPosNode != null)
        {
          pos = (int)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DINT, BitPosNode.InnerText);
          // A repeated bit position replaces the earlier entry, so the last BitField in document
          // order wins.
          this[pos] = new BitFieldDescription(dnode);
        }
      }

    }

    internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
    {
      foreach (BitFieldDescription B in this.Values)
      {
        B.initTexts(PXnode, ref textlist, ref Encoding);
      }
    }
  }


  
  /// <summary>
  /// Array element descriptions keyed by the Number of each Index element.
  /// </summary>
  internal class ArrayElementDescriptions : Dictionary<int, ArrayElementDescription>
  {
    internal ArrayElementDescriptions(XmlNode PNnode)
    {
      // Index elements without a Number are skipped; a repeated Number overwrites the earlier
      // entry.
      XmlNodeList ArrayElementNodes = PNnode.SelectNodes("Index");
      int pos;
      foreach (XmlNode dnode in ArrayElementNodes)
      {

        XmlNode ArrayElementIndexNode = dnode.SelectSingleNode("Number");
        if (ArrayElementIndexNode != null)
        {
          pos = (int)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DINT, ArrayElementIndexNode.InnerText);
          this[pos] = new ArrayElementDescription(dnode);
        }
      }

    }

    /// <summary>
    /// Fills texts for every stored element using the same reference table and text bytes.
    /// </summary>
    internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
    {
      foreach (ArrayElementDescription B in this.Values)
      {
        B.initTexts(PXnode, ref textlist, ref Encoding);
      }
    }
  }



  /// <summary>
  /// All parameter descriptions of one drive object type, loaded from a PD file named from the
  /// derived and class numbers, plus the paths needed to load its texts later.
  /// </summary>
  internal class DOTypeDescription
  {
    /// <summary>
    /// cache of symbol descriptions per drive
    /// </summary>
    private IDictionary<uint, SymbolDescription> m_SymbolDescriptions;
    private string m_AbsolutePath;
    private string m_BasicDescriptionDir;
    private string m_DODerived;
    private string m_DOClass;
    private DOType m_DOType;


    /// <summary>
    /// Reports 0 rather than throwing when the dictionary has not been created.
    /// </summary>
    internal int Count
    {
      get
      {
        if (m_SymbolDescriptions != null)
          return m_SymbolDescriptions.Count;
        else
          return 0;
      }
    }

    internal DOType DoType { get { return m_DOType; } }

    /// <summary>
    /// Lookup that returns null for an unknown parameter number instead of throwing; the setter
    /// adds or replaces.
    /// </summary>
    internal SymbolDescription this[uint parameterNr]
    {
      get
      {
        SymbolDescription value = null;
        if (m_SymbolDescriptions.ContainsKey(parameterNr))
        {
          value = m_SymbolDescriptions[parameterNr];
        }
        return value;
      }
      set
      {
        m_SymbolDescriptions[parameterNr] = value;
      }
    }


    internal IDictionary<uint, SymbolDescription> SymbolDescriptions { get { return m_SymbolDescriptions; } }
    internal String AbsolutePath { get { return m_AbsolutePath; } }
    internal String BasicDescriptionDir { get { return m_BasicDescriptionDir; } }
    internal String DODerived { get { return m_DODerived; } }
    internal String DOClass { get { return m_DOClass; } }


    /// <summary>
    /// Paths and numbers must be stored before GetSymbolDescriptions runs, because it builds the
    /// package path and file name from these fields.
    /// </summary>
    internal DOTypeDescription(DOType doType, String absolutePath, String basicDescriptionDir, String doDerived, String DOClass)
    {

      m_AbsolutePath = absolutePath;
      m_BasicDescriptionDir = basicDescriptionDir;
      m_DODerived = doDerived;
      m_DOClass = DOClass;
      m_DOType = doType;
      m_SymbolDescriptions = new Dictionary<uint, SymbolDescription>();
      GetSymbolDescriptions(doType);

    }

    //drive independend PNU list
    internal IList<UInt16> GetParameterNumberList()
    {

      // Reads the PD file on its own and collects every ParameterDescription Number in document
      // order; e.g. derived "000" and class "003" open PD000003.Xml.
      IList<UInt16> plist = new List<UInt16>();
      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + BasicDescriptionDir))
      {
        using (Stream paramDescr = packageAccess.OpenStream("PD" + DODerived + DOClass + ".Xml"))
        {
          // Read drive-independend texts from XML file
          XmlDocument doc = new XmlDocument();
          doc.Load(paramDescr);
          //get list of parameter numbers
          string xpath = "PD" + "//ParameterDescription";
          XmlNodeList nodes;
          nodes = doc.SelectNodes(xpath);

          if (nodes != null)
          {
            foreach (XmlNode n in nodes)
            {
              XmlNode node = n.SelectSingleNode("Number");
              if (node != null)
              {
                // Number elements are converted with Convert.ToUInt16, so values above 65535 or
                // non-numeric text throw.
                plist.Add(Convert.ToUInt16(node.InnerText));
              }
            }

          }
        }
      }
      return plist;
    }

    /// <summary>
    /// Loads drive-wide defaults from the Const section and then builds one SymbolDescription per
    /// listed parameter number.
    /// </summary>
    internal void GetSymbolDescriptions(DOType doType)
    {

      // These defaults apply to every parameter when the matching Const element is missing.
      DriveAccessLevel accessLevel = DriveAccessLevel.BOP_ACCESS_L2;
      DriveSpecificType dt = DriveSpecificType.WORD;
      DisplayType dIntT = DisplayType.Decimal; ;
      uint attributes1 = 17;
      uint attributes2 = 0;
      uint InternalAttributes = 9;

      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + BasicDescriptionDir))
      {
        using (Stream paramDescr = packageAccess.OpenStream("PD" + DODerived + DOClass + ".Xml"))
        {
          // Read drive-independend texts from XML file
          XmlDocument doc = new XmlDocument();
          doc.Load(paramDescr);
          XmlNode nodeName = doc.SelectSingleNode("PD" + "//Const" + "//Attributes1");
          if (nodeName != null)
          {
            attributes1 = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
          }
          nodeName = doc.SelectSingleNode("PD" + "//Const" + "//Attributes2");
          if (nodeName != null)
          {
            attributes2 = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
          }
          nodeName = doc.SelectSingleNode("PD" + "//Const" + "//InternalAttributes");
          if (nodeName != null)
          {
            InternalAttributes = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
          }
          nodeName = doc.SelectSingleNode("PD" + "//Const" + "//DataType");
          if (nodeName != null)
          {
            dt = SymbolDescription.getDriveSpecificType(nodeName.InnerText);
          }

          nodeName = doc.SelectSingleNode("PD" + "//Const" + "//DisplayType");
          if (nodeName != null)
          {
            dIntT = SymbolDescription.getDisplayType(nodeName.InnerText);
          }

          nodeName = doc.SelectSingleNode("PD" + "//Const" + "//DriveAccessLevel");
          if (nodeName != null)
          {
            accessLevel = SymbolDescription.getAccessLevel(nodeName.InnerText);
          }


          // The number list comes from a second read of the same PD file, so the loop visits
          // exactly the numbers that have a Number element.
          IList<UInt16> plist = GetParameterNumberList();
          foreach (UInt16 Number in plist)
          {


            // For number 1000 this selects PD//ParameterDescription[Number=1000], the first
            // matching description.
            string paramXPath = "PD" + "//ParameterDescription[" + "Number=" + Number.ToString() + "]";

            XmlNode paramNode;
            paramNode = doc.SelectSingleNode(paramXPath);
            if (paramNode != null)
            {
              // Every SymbolDescription receives the same Const-derived defaults; a repeated
              // number replaces the earlier entry.
              SymbolDescription sd = new SymbolDescription(paramNode, doType, Number, dt, dIntT, attributes1, attributes2, InternalAttributes, accessLevel);
              m_SymbolDescriptions[Number] = sd;
            }
          }
        }

      }
    }

    /// <summary>
    /// Get paramnternal XML document encoding
    /// </summary>
    /// <returns>Encoding</returns>
    internal static Encoding GetEncoding(XmlDocument doc)
    {
      // Reads the encoding from the XML declaration, which must be the document's first child.
      var declaration = doc.FirstChild as XmlDeclaration;
      // The match is exact: only "UTF-16" selects UnicodeEncoding, and every other value,
      // including none, yields UTF-8.
      switch (declaration.Encoding)
      {
        case "UTF-8":
          return new UTF8Encoding();
        case "UTF-16":
          return new UnicodeEncoding();
        default:
          return new UTF8Encoding();
      }
    }

    /// <summary>
    /// Fills texts for all loaded parameters in four passes: parameter names, units, MDD texts and
    /// help texts, each pairing a language-specific text package with a language-independent id
    /// document.
    /// </summary>
    internal void InitTexts(string language)
    {
      if (m_SymbolDescriptions == null)
        return;

      XmlDocument PXDoc = new XmlDocument();
      XmlDocument PNDoc = new XmlDocument();
      XmlDocument MTDoc = new XmlDocument();
      XmlNode refNode;
      XmlNode node;
      byte[] textlist = null;

      // Forward slashes become backslashes before the path is handed to the file service.
      string path = m_AbsolutePath + m_BasicDescriptionDir + language;
      path = path.Replace("/", "\\");
      FilePath filePath = FilePath.CreateFilePath(FileServiceStrategy.SportLib, path);

      try
      {
        // Used only as an existence check on the language directory; the returned path is
        // discarded.
        FileServiceFacade.FileService.GetAbsolutePath(filePath);
      }
      catch (FileNotFoundException)
      {
        // A missing language directory switches every later pass to the ENG texts.
        language = "ENG";
      }


      // The PX text repository comes from the language directory, while the PN id document comes
      // from the base description directory.
      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir + language))
      {
        using (Stream paramTextsStream = packageAccess.OpenStream("PX" + m_DODerived + m_DOClass + ".Xml"))
        {
          using (IPackagingService packageAccess1 = PackagingAccess.Open((m_AbsolutePath + m_BasicDescriptionDir)))
          {
            using (Stream paramNamesStream = packageAccess1.OpenStream("PN" + m_DODerived + m_DOClass + ".Xml"))
            {
              // Read drive-independent texts from XML file
              PXDoc.Load(paramTextsStream);
              PNDoc.Load(paramNamesStream);
              // The encoding declared by the text repository decides how its TextList string is
              // turned into the byte array passed to GetText.
              Encoding paramXmlEncoding = GetEncoding(PXDoc);
              node = PXDoc.SelectSingleNode("TextRepository" + "//TextList");
              if (node != null)
              {
                // textlist stays null when the repository has no TextList, and that null is passed
                // on to the descriptions.
                textlist = paramXmlEncoding.GetBytes(node.InnerText);
              }
              refNode = PXDoc.SelectSingleNode("TextRepository" + "//ReferenceTable");

              // Only parameters with a ParameterNames entry in the PN document receive name texts.
              foreach (SymbolDescription d in m_SymbolDescriptions.Values)
              {
                string paramName = "PN" + "//ParameterNames[Number=" + d.ParameterNumber.ToString() + "]";
                XmlNode Pnode = PNDoc.SelectSingleNode(paramName);
                if (Pnode != null)
                {
                  d.initTexts(Pnode, refNode, ref textlist, ref paramXmlEncoding); 
                }
              }
            }

          }
        }

      }

      // read the units for parameter
      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir + language))
      {
        // The unit pass reuses PXDoc and textlist, replacing the values left by the parameter-name
        // pass.
        using (Stream unitTextStream = packageAccess.OpenStream("MX000000.Xml"))
        {
          using (IPackagingService packageAccess1 = PackagingAccess.Open((m_AbsolutePath + m_BasicDescriptionDir)))
          {
            using (Stream unitStream = packageAccess1.OpenStream("MT000000.Xml"))
            {
              // Read drive-independent texts from XML file
              PXDoc.Load(unitTextStream);
              MTDoc.Load(unitStream);

              string unitNames = "MT" + "//UnitDescriptionList";
              XmlNode UDL = MTDoc.SelectSingleNode(unitNames);


              XmlNode refNode1 = PXDoc.SelectSingleNode("TextRepository" + "//ReferenceTable");
              Encoding paramXmlEncoding = GetEncoding(PXDoc);
              XmlNode node1 = PXDoc.SelectSingleNode("TextRepository" + "//TextList");
              if (node1 != null)
              {
                textlist = paramXmlEncoding.GetBytes(node1.InnerText);
              }

              foreach (SymbolDescription d in m_SymbolDescriptions.Values)
              {

                // Every parameter is offered the unit list and its reference table, whether or not
                // it has a unit.
                d.initUnitTexts(UDL, refNode1, ref textlist, ref paramXmlEncoding);
              }
            }

          }
        }

      }

      // read MDD texts
      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir + language))
      {
        // MDD texts come from the "000" derived file for the same class, e.g. PX000003.Xml for
        // class "003".
        using (Stream paramTextsStream = packageAccess.OpenStream("PX000" + m_DOClass + ".Xml"))
        {
          using (IPackagingService packageAccess1 = PackagingAccess.Open((m_AbsolutePath + m_BasicDescriptionDir)))
          {
            using (Stream paramNamesStream = packageAccess1.OpenStream("PN000" + m_DOClass + ".Xml"))
            {
              // Read drive-independent texts from XML file
              PXDoc.Load(paramTextsStream);
              PNDoc.Load(paramNamesStream);
              Encoding paramXmlEncoding = GetEncoding(PXDoc);
              node = PXDoc.SelectSingleNode("TextRepository" + "//TextList");
              if (node != null)
              {
                textlist = paramXmlEncoding.GetBytes(node.InnerText);
              }
              refNode = PXDoc.SelectSingleNode("TextRepository" + "//ReferenceTable");

              foreach (SymbolDescription d in m_SymbolDescriptions.Values)
              {
                string paramName = "PN" + "//ParameterNames[Number=" + d.ParameterNumber.ToString() + "]";
                XmlNode Pnode = PNDoc.SelectSingleNode(paramName);
                if (Pnode != null)
                {
                  d.initTexts(Pnode, refNode, ref textlist, ref paramXmlEncoding);
                  
                }
              }
            }

          }
        }
       
      }
      // read Param help texts
      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir + language))
      {
        // Help texts come from PY000000.Xml for the language and PH000000.Xml for the ids, both
        // shared by all drive object types.
        using (Stream paramHelpTextStream = packageAccess.OpenStream("PY000000.Xml"))
        {
          using (IPackagingService packageAccess1 = PackagingAccess.Open((m_AbsolutePath + m_BasicDescriptionDir)))
          {
            using (Stream paramHelpStream = packageAccess1.OpenStream("PH000000.Xml"))
            {
              // Read drive-independent texts from XML file
              PXDoc.Load(paramHelpTextStream);
              PNDoc.Load(paramHelpStream);
              Encoding paramXmlEncoding = GetEncoding(PXDoc);
              node = PXDoc.SelectSingleNode("TextRepository" + "//TextList");
              if (node != null)
              {
                textlist = paramXmlEncoding.GetBytes(node.InnerText);
              }
              refNode = PXDoc.SelectSingleNode("TextRepository" + "//ReferenceTable");

              foreach (SymbolDescription d in m_SymbolDescriptions.Values)
              {
                // Parameters without a ParameterHelp entry keep whatever help text they had.
                string paramName = "PH" + "//ParameterHelp[Number=" + d.ParameterNumber.ToString() + "]";
                XmlNode Pnode = PNDoc.SelectSingleNode(paramName);
                if (Pnode != null)
                {
                  d.initParamHelpTexts(Pnode, refNode, ref textlist, ref paramXmlEncoding);
                }
              }
            }

          }
        }
      }
    }
  }

  /// <summary>
  /// All drive object type descriptions of one drive package, keyed by DOType, together with the
  /// drive's parameterization error descriptions.
  /// </summary>
  internal class DriveTypeDescription : Dictionary<DOType, DOTypeDescription>
  {
    private string m_AbsolutePath;
    private string m_acxPath;

    private ParamErrorDecriptions m_ParamErrorDecriptions;
    internal string AcxPath { get { return m_acxPath; } }
    internal ParamErrorDecriptions ParamErrorDecriptions { get { return m_ParamErrorDecriptions; } }


    private string m_Language = string.Empty;
    /// <summary>
    /// Paths are joined by plain string concatenation with no separator added; the description
    /// directory is passed on as "DESC/" so that language folders and file names can be appended
    /// directly.
    /// </summary>
    internal DriveTypeDescription(string acxPath)
    {
      string BasicDescriptionDir = "DESC/";
      string DescrDir = "DESC";

      string DOs = "000";
      string nodeXp = "SD" + "//SystemDescription";
      string DOCategory = "DOCategory";
      string doclassNumber = DOs;
      string doderivedNumber = "000";
      m_AbsolutePath = "Data/" + acxPath;
      m_acxPath = acxPath;

      XmlDocument doc = new XmlDocument();


      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + DescrDir))
      {
        using (Stream sdStream = packageAccess.OpenStream("SD000000.XML"))
        {
          doc.Load(sdStream);

          XmlNodeList doclassNodes;

          XmlNode nx;
          // Only the first SystemDescription element is used.
          XmlNode SDnode = doc.SelectNodes(nodeXp)[0];
          doclassNodes = SDnode.SelectNodes(DOCategory);


          foreach (XmlNode node in doclassNodes)
          {
            nx = node.SelectSingleNode("DOClass" + "//Number");
            // The class number is padded with "00", so "3" becomes "003", which matches the
            // PD/PX/PN file naming; a missing number gives "000".
            doclassNumber = nx == null ? "000" : "00" + nx.InnerText;

            DOType doType = DOType.DOSERVO;
            
            // Class 3 maps to DOENC; 0 and every other value map to DOSERVO, so a later category
            // with the same DOType replaces the earlier one.
            switch (Convert.ToInt16(doclassNumber))
            {
              case 0:
                doType = DOType.DOSERVO;
                break;
              case 3:
                doType = DOType.DOENC;
                break;
            }
            // Constructing DOTypeDescription immediately reads its PD file, so each category costs
            // one full parameter load here.
            this[doType] = new DOTypeDescription(doType,
              m_AbsolutePath, BasicDescriptionDir,
              doderivedNumber, doclassNumber);

          }
          // Add ParamError descriptions
          m_ParamErrorDecriptions = new ParamErrorDecriptions(m_AbsolutePath, BasicDescriptionDir);
        }
      }

    }

    /// <summary>
    /// Reloads texts only when the language directory for the current UI culture differs from the
    /// one last loaded, so repeated calls under one culture do no file work.
    /// </summary>
    internal void InitTexts()
    {
      string language = Utilities.LanguageDir(System.Globalization.CultureInfo.CurrentCulture.ThreeLetterISOLanguageName.ToUpper());
      if (language != m_Language)
      {

        m_Language = language;
        foreach (DOTypeDescription D in this.Values)
        {
          D.InitTexts(m_Language);


        }
      }
    }

    /// <summary>
    /// Uses the Dictionary indexer, so an unknown doType throws KeyNotFoundException; the list is
    /// reread from the PD file on each call.
    /// </summary>
    internal IList<UInt16> GetPnuList(DOType doType)
    {
      DOTypeDescription D = this[doType];
      return D.GetParameterNumberList();
    }
  }



  #endregion Descriptions

}
