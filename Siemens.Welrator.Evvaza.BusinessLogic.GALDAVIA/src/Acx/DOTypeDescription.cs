/*
 * Keeps parameter descriptions from packaged XML description files, keyed by parameter number. The
 * constructor builds the alarm descriptions and loads any requested parameters. The indexer loads
 * a missing parameter on demand. Loading reads the basic PD file first and then the OA PD file
 * through one shared XmlDocument: the basic pass creates entries, and the OA pass either creates
 * them or fills entries that already exist. InitTexts must run after loading, because it only
 * attaches names and unit texts to descriptions already in the dictionary. TraceableParameter
 * reads the TRC file once, on first access.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

using Siemens.Automation.Basics.PackagingService;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.Extensions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
  /// <summary>
  /// Hold list of parameters and there attributes.
  /// parameterNr ==> SymbolDescription
  /// </summary>
  class DOTypeDescription
  {
    /// <summary>
    /// Key: parameter number, Value: <see cref="SymbolDescription"/>
    /// </summary>
    private IDictionary<uint, SymbolDescription> m_SymbolDescriptions = null;
    private string m_AbsolutePath;
    private string m_BasicDescriptionDir;
    private string m_OADescriptionDir;
    private string m_DODerived;
    private string m_DOClass;
    private DOType m_DOType;
    private AlarmDescriptions m_AlarmDescriptions;
    /// <summary>
    /// Stays null until TraceableParameter is first read; the list built then is kept for the life
    /// of the object.
    /// </summary>
    private IList<SymbolDescriptionIdentification> m_TraceableParameter;

    internal IList<SymbolDescriptionIdentification> TraceableParameter
    {
      get
      {
        if (m_TraceableParameter == null)
        {
          // Built only once; an empty list, from a missing TRC file, is cached as well, so the
          // file is never checked again.
          m_TraceableParameter = this.GetTraceableParameters();
        }
        return m_TraceableParameter;
      }
    }

    /// <summary>
    /// Gets the number of <see cref="SymbolDescription"/> instances in the container.
    /// </summary>
    internal int Count
    {
      get
      {
        return m_SymbolDescriptions != null ? m_SymbolDescriptions.Count : 0;
      }
    }

    /// <summary>
    /// Gets the alarm description container.
    /// </summary>
    internal AlarmDescriptions AlarmDescriptions
    { get { return m_AlarmDescriptions; } }


    /// <summary>
    /// Gives the <see cref="SymbolDescription"/> for the specified parameter number.
    /// </summary>
    /// <example>
    /// <code>
    /// uint myValue = 0;
    /// string parameterName;
    /// parameterName = myDTO[myValue].Name;
    /// </code>
    /// </example>
    /// <param name="parameterNr">Parameter number</param>
    /// <returns><see cref="SymbolDescription"/></returns>
    internal SymbolDescription this[uint parameterNr]
    {
      get
      {
        if (null != m_SymbolDescriptions)
        {
          return getSymbolDescription(parameterNr);
        }
        else
        {
          return null;
        }
      }
      // Stores the value directly under the key, replacing any existing entry, without reading any
      // XML.
      set { m_SymbolDescriptions[parameterNr] = (SymbolDescription)value; }
    }

    /// <summary>
    /// Get a dictionary with all known symbol descriptions.
    /// key: <see cref="UInt32"/> parameter number; value: <see cref="SymbolDescription"/>
    /// </summary>
    internal IDictionary<uint, SymbolDescription> SymbolDescriptions
    {
      get
      {
        return this.m_SymbolDescriptions;
      }
    }

    internal string AbsolutePath
    {
      get { return this.m_AbsolutePath; }
    }

      internal string BasicDescriptionDir
    {
      get { return m_BasicDescriptionDir; }
    }

    internal string OADescriptionDir
    {
      get { return m_OADescriptionDir; }
    }

      internal string DODerived
    {
      get { return m_DODerived; }
    }

      internal string DOClass
    {
      get { return m_DOClass; }
    }


    private IList<SymbolDescriptionIdentification> GetTraceableParameters()
    {
      IList<SymbolDescriptionIdentification> traceableParameters = new List<SymbolDescriptionIdentification>();
      // XPath selecting every Parameter element below Trace, in document order.
      const string path = "Trace//Parameter";

      // The trace list comes from the DATA package under the absolute path; if the TRC file for
      // this class is absent, the result is an empty list.
      using (IPackagingService service = PackagingAccess.Open(this.m_AbsolutePath + "DATA"))
      {
        if (service.Exists("TRC" + this.m_DOClass + ".XML"))
        {
          using (Stream stream = service.OpenStream("TRC" + this.m_DOClass + ".XML"))
          {
            XmlDocument trc = new XmlDocument();
            trc.Load(stream);

            foreach (XmlNode trcParameterEntry in trc.SelectNodes(path))
            {
              string innerPath;
              ushort parameterNr;
              // The index stays -1 and the count stays 1 when the entry has no ArrayIndex or
              // ArrayCount, or when that element is empty.
              short symbolIndex = -1;
              ushort symbolCount = 1;
              innerPath = @"Nr";
              // Each Parameter entry must contain an Nr element. Without it, SelectSingleNode
              // returns null and reading InnerText throws.
              parameterNr = Convert.ToUInt16(trcParameterEntry.SelectSingleNode(innerPath).InnerText);

              innerPath = @"ArrayIndex";
              if (!(trcParameterEntry.SelectSingleNode(innerPath).IsNullOrEmpty()))
              {
                // Parsed as an unsigned 16-bit value and then narrowed to short, so "3" becomes
                // index 3.
                symbolIndex = (short)Convert.ToUInt16(trcParameterEntry.SelectSingleNode(innerPath).InnerText);
              }

              innerPath = @"ArrayCount";
              if (!trcParameterEntry.SelectSingleNode(innerPath).IsNullOrEmpty())
              {
                symbolCount = Convert.ToUInt16(trcParameterEntry.SelectSingleNode(innerPath).InnerText);
              }

              traceableParameters.Add(new SymbolDescriptionIdentification(this.m_DOType, parameterNr, symbolIndex, symbolCount));
            }
          }
        }
      }

      return traceableParameters;
    }

    /// <summary>
    /// Looks in the dictionary first. On a miss, it loads just this one parameter from both PD
    /// files and looks again. If neither file describes the number, nothing is stored and null is
    /// returned, so each later request for it rereads the files.
    /// </summary>
    private SymbolDescription getSymbolDescription(uint parameterNr)
    {
      SymbolDescription lookupResult;
      if (m_SymbolDescriptions.TryGetValue(parameterNr, out lookupResult))
      {
        return lookupResult;
      }

      IList<ushort> parameters = new List<ushort>();
      // Numbers above 65535 are cut to 16 bits. For example, 65536 is loaded as 0, the second
      // lookup for 65536 then fails, and null is returned.
      parameters.Add((ushort)parameterNr);

      getSymbolDescriptions(parameters, this.m_DOType);

      // Retry now that we've tried to add it to the collection
      if (m_SymbolDescriptions.TryGetValue(parameterNr, out lookupResult))
      {
        return lookupResult;
      }
      else return null;
    }

    internal DOTypeDescription(IList<ushort> parameters, DOType doType, string absolutePath, string BasicDescriptionDir, string OADescriptionDir, string DODerived, string DOClass)
    {
      this.m_AbsolutePath = absolutePath;
      this.m_BasicDescriptionDir = BasicDescriptionDir;
      this.m_OADescriptionDir = OADescriptionDir;
      this.m_DODerived = DODerived;
      this.m_DOClass = DOClass;
      this.m_DOType = doType;
      // The AlarmDescriptions constructor opens and loads both FD description files right away, so
      // creating this object needs those packages.
      this.m_AlarmDescriptions = new AlarmDescriptions(absolutePath, BasicDescriptionDir, OADescriptionDir, DODerived, DOClass);
      // The dictionary is always created, even when parameters is null, so later lookups and
      // InitTexts always have a dictionary to work on.
      this.m_SymbolDescriptions = new Dictionary<uint, SymbolDescription>(parameters == null ? 0 : parameters.Count);
      if (parameters != null)
        getSymbolDescriptions(parameters, doType);
    }


    /// <summary>
    /// The basic pass must come before the OA pass. GetValueBasicDescription overwrites entries,
    /// and GetValueOADescription only fills entries that already exist. The defaults are passed by
    /// ref, so any value the OA file lacks keeps the basic file's default.
    /// </summary>
    private void getSymbolDescriptions(IList<ushort> parameters, DOType doType)
    {
      XmlDocument pds = new XmlDocument();

      DriveSpecificType defaultType = DriveSpecificType.NONE;
      DisplayType defaultDisplayType = DisplayType.NONE;
      uint defaultAttributes1 = 0;
      uint defaultAttributes2 = 0;
      DriveAccessLevel defaultAccessLevel = DriveAccessLevel.BOP_ACCESS_NONE;

      using (IPackagingService service = PackagingAccess.Open(this.m_AbsolutePath + BasicDescriptionDir))
      {
        using (Stream stream = service.OpenStream("PD" + DODerived + DOClass + ".Xml"))
        {
          // Loads the stream into pds, replacing its earlier content. The lookups that follow
          // therefore search only this file.
          DefaultAttributes(pds, stream, ref defaultAttributes1, ref defaultAttributes2, ref defaultType, ref defaultDisplayType, ref defaultAccessLevel);
          GetValueBasicDescription(parameters, doType, pds, defaultType, defaultAttributes1, defaultAttributes2);
        }
      }

      using (IPackagingService service = PackagingAccess.Open(this.m_AbsolutePath + OADescriptionDir))
      {
        using (Stream stream = service.OpenStream("PD000" + DOClass + ".Xml"))
        {
          DefaultAttributes(pds, stream, ref defaultAttributes1, ref defaultAttributes2, ref defaultType, ref defaultDisplayType, ref defaultAccessLevel);
          // For a parameter found in both files, the OA node is applied on top of the description
          // made in the basic pass.
          GetValueOADescription(parameters, doType, pds, defaultType, defaultAttributes1, defaultAttributes2);
        }
      }

      return;
    }

    /// <summary>
    /// Each default is overwritten only when its Const element exists. Otherwise the caller's
    /// current value is kept, which lets the second file inherit from the first.
    /// </summary>
    private static void DefaultAttributes(XmlDocument pds, Stream s, ref uint defaultAttributes1,
                                          ref uint defaultAttributes2, ref DriveSpecificType defaultType,
                                          ref DisplayType defaultDisplayType,
                                          ref DriveAccessLevel defaultAccessLevel)
    {
      pds.Load(s);
      XmlNode pdsNode = pds.SelectSingleNode("PD//Const//Attributes1");
      if (pdsNode != null)
        defaultAttributes1 =
          (uint)
          SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, pdsNode.InnerText);
      pdsNode = pds.SelectSingleNode("PD//Const//Attributes2");
      if (pdsNode != null)
        defaultAttributes2 =
          (uint)
          SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, pdsNode.InnerText);
      pdsNode = pds.SelectSingleNode("PD//Const//DataType");
      if (pdsNode != null)
        defaultType = SymbolDescription.getDriveSpecificType(pdsNode.InnerText);
      pdsNode = pds.SelectSingleNode("PD//Const//DisplayType");
      if (pdsNode != null)
        defaultDisplayType = SymbolDescription.getDisplayType(pdsNode.InnerText);
      pdsNode = pds.SelectSingleNode("PD//Const//DriveAccessLevel");
      if (pdsNode != null)
        defaultAccessLevel = SymbolDescription.getAccessLevel(pdsNode.InnerText);
    }

    private void GetValueOADescription(IList<ushort> parameters, DOType doType, XmlDocument pds,
                                         DriveSpecificType defaultType, uint defaultAttributes1,
                                         uint defaultAttributes2)
    {
      foreach (ushort par in parameters)
      {
        // The predicate matches a ParameterDescription whose Number child equals par; for par 1000
        // the path is "PD//ParameterDescription[Number=1000]".
        string path = "PD//ParameterDescription[Number=" + par + "]";
        XmlNode n = pds.SelectSingleNode(path);
        if (n != null)
        {
          SymbolDescription sd;
          // Leaves sd null when the number is not yet in the dictionary.
          m_SymbolDescriptions.TryGetValue(par, out sd);
          if (sd == null)
          {
            sd = new SymbolDescription(n, doType, par, defaultType, defaultAttributes1, defaultAttributes2);
            m_SymbolDescriptions[par] = sd;
          }
          else
          {
            // The entry exists from the basic pass or an earlier load, so the OA node is merged
            // into it instead of replacing it.
            sd.fill(n);
          }
        }
      }
    }

    private void GetValueBasicDescription(IList<ushort> parameters, DOType doType, XmlDocument pds,
                                          DriveSpecificType defaultType, uint defaultAttributes1,
                                          uint defaultAttributes2)
    {
      foreach (ushort par in parameters)
      {
        string path = "PD//ParameterDescription[Number=" + par + "]";
        XmlNode n = pds.SelectSingleNode(path);
        if (n != null)
        {
          SymbolDescription sd = new SymbolDescription(n, doType, par, defaultType, defaultAttributes1, defaultAttributes2);
          // A nonzero value names another parameter in the same PD file. That parameter's default
          // value becomes the array length, and then fill is applied with this node after
          // ArrayLength is set.
          if (sd.DynArraryParmeter != 0)
          {
            sd.ArrayLength = ReadDynamicArrayParameterValue(sd.DynArraryParmeter, pds);
            sd.fill(n);
          }
          m_SymbolDescriptions[par] = sd;
        }
      }
    }

    /// <summary>
    /// Follows ValidValues, then Range, then DefaultValue of the named parameter; if any level is
    /// missing the size is 0. A DefaultValue of "8" gives 8, while non-numeric text makes
    /// Convert.ToInt32 throw.
    /// </summary>
    private int ReadDynamicArrayParameterValue(int parameterNumber, XmlDocument pds)
    {
      int arraySize = 0;
      string path = "PD//ParameterDescription[Number=" + parameterNumber.ToString() + "]";
      XmlNode n = pds.SelectSingleNode(path);
      if (n != null)
      {
        n = n.SelectSingleNode("ValidValues//Range");
        if (n != null)
        {
          n = n.SelectSingleNode("DefaultValue");
          if (n != null)
          {
            arraySize = Convert.ToInt32(n.InnerText);
          }
        }
      }
      return arraySize;
    }

    /// <summary>
    /// Gives the Encoding type for a XML-file.
    /// </summary>
    /// <param name="doc">The XML-file.</param>
    internal static System.Text.Encoding getEncoding(XmlDocument doc)
    {
      // The document's first child must be its XML declaration, or the cast yields null. The match
      // is exact and case-sensitive: only "UTF-16" selects UTF-16, and every other value,
      // including an empty one, gives UTF-8.
      switch ((doc.FirstChild as System.Xml.XmlDeclaration).Encoding)
      {
        case "UTF-8": return new UTF8Encoding();
        case "UTF-16": return new UnicodeEncoding();
        default: return new UTF8Encoding();
      }
    }
    /// <summary>
    /// Initializes all text using the specified language.
    /// </summary>
    /// <param name="language">The language as a 3 character uppercase string, e.g. ENG</param>
    internal void InitTexts(string language)
    {
      if (m_SymbolDescriptions == null)
        return;
      XmlDocument pxXml = new XmlDocument();
      XmlDocument pnXml = new XmlDocument();
      XmlDocument mtXml = new XmlDocument();
      XmlNode mappingTable, textList;
      byte[] textArray = null;

      string filepath = this.m_AbsolutePath + m_BasicDescriptionDir + language;
      // Forward slashes become backslashes before the path is checked through the file service.
      filepath = filepath.Replace(@"/", @"\");
      FilePath fpath = FilePath.CreateFilePath(FileServiceStrategy.FileServiceRelative, filepath);
      try 
      {
        // Called only to test whether the language folder exists. If it does not, ENG is used for
        // all three text passes below.
        FileServiceFacade.FileService.GetAbsolutePath(fpath);
      }
      catch (FileNotFoundException) 
      {
        language = "ENG";
      }

      // Texts (PX) come from the language subpackage, and the parameter name tables (PN) come from
      // the language-neutral basic package.
      using (IPackagingService service = PackagingAccess.Open(this.m_AbsolutePath + m_BasicDescriptionDir + language))
      {
        using (Stream basicStream = service.OpenStream("PX" + m_DODerived + m_DOClass + ".Xml"))
        {
          using (IPackagingService service2 = PackagingAccess.Open(this.m_AbsolutePath + m_BasicDescriptionDir))
          {
            using (Stream basicStream2 = service2.OpenStream("PN" + m_DODerived + m_DOClass + ".Xml"))
            {
              pxXml.Load(basicStream);
              pnXml.Load(basicStream2);
              Encoding enc = getEncoding(pxXml);
              textList = pxXml.SelectSingleNode("TextRepository//TextList");
              if (textList != null)
                textArray = enc.GetBytes(textList.InnerText);
              mappingTable = pxXml.SelectSingleNode("TextRepository//ReferenceTable");
    
              foreach (SymbolDescription sd in m_SymbolDescriptions.Values)
              {
                // Only descriptions that have a ParameterNames entry for their number receive
                // texts from this file pair.
                string path = "PN//ParameterNames[Number=" + sd.ParameterNumber.ToString() + "]";
                XmlNode pnValues = pnXml.SelectSingleNode(path);
                if (pnValues != null)
                {
                  sd.initTexts(pnValues, mappingTable, ref textArray, ref enc);
                }
              }
            }
          }
        }
      }

      // Unit texts come from the fixed MX000000 and MT000000 files. pxXml is reused, so this pass
      // has to finish using the previous file's nodes before it reloads.
      using (IPackagingService service = PackagingAccess.Open(this.m_AbsolutePath + m_BasicDescriptionDir + language))
      {
        using (Stream basicStream = service.OpenStream("MX000000.Xml"))
        {
          using (IPackagingService service2 = PackagingAccess.Open(this.m_AbsolutePath + m_BasicDescriptionDir))
          {
            using (Stream basicStream2 = service2.OpenStream("MT000000.Xml"))
            {
              pxXml.Load(basicStream);
              mtXml.Load(basicStream2);
              string path = "MT//UnitDescriptionList";
              XmlNode pnValues = mtXml.SelectSingleNode(path);
              XmlNode mt = pxXml.SelectSingleNode("TextRepository//ReferenceTable");
              Encoding enc = getEncoding(pxXml);
              textList = pxXml.SelectSingleNode("TextRepository//TextList");
              // textArray is replaced only when the unit text file has a TextList.
              if (textList != null)
                textArray = enc.GetBytes(textList.InnerText);
              foreach (SymbolDescription sd in m_SymbolDescriptions.Values)
              {
                // Every description is passed the UnitDescriptionList node, which is null when
                // MT000000 lacks that element.
                sd.initUnitTexts(pnValues, mt, ref textArray, ref enc);
              }
            }
          }
        }
      }
      
      // The OA pass runs last. For a parameter named in both PN files, its initTexts call comes
      // after the basic one.
      using (IPackagingService service = PackagingAccess.Open(this.m_AbsolutePath + m_OADescriptionDir + language))
      {
        using (Stream basicStream = service.OpenStream("PX000" + m_DOClass + ".Xml"))
        {
          using (IPackagingService service2 = PackagingAccess.Open(this.m_AbsolutePath + m_OADescriptionDir))
          {
            using (Stream basicStream2 = service2.OpenStream("PN000" + m_DOClass + ".Xml"))
            {
              pxXml.Load(basicStream);
              pnXml.Load(basicStream2);
              Encoding enc = getEncoding(pxXml);
              textList = pxXml.SelectSingleNode("TextRepository//TextList");
              if (textList != null)
                textArray = enc.GetBytes(textList.InnerText);
              mappingTable = pxXml.SelectSingleNode("TextRepository//ReferenceTable");
              foreach (SymbolDescription sd in m_SymbolDescriptions.Values)
              {
                string path = "PN//ParameterNames[Number=" + sd.ParameterNumber.ToString() + "]";
                XmlNode pnValues = pnXml.SelectSingleNode(path);
                if (pnValues != null)
                {
                  sd.initTexts(pnValues, mappingTable, ref textArray, ref enc);
                }
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Joins the three parts without adding separators. For example, "Root\", "ENG" and "\File.xml"
    /// give "Root\ENG\File.xml".
    /// </summary>
    internal static string LanguageDependentFileName(string rootdirectory, string language, string filename)
    {
      return rootdirectory + language + filename;
    }
  }
}
