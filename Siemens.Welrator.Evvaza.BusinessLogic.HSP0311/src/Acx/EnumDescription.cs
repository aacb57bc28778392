using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.PackagingService;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
  /// <summary>
  /// One enumeration value of a parameter. The Id is fixed at construction, and the text ids and
  /// texts are filled in later.
  /// </summary>
  internal class EnumDescription
  {
    private uint m_NameId;
    private uint m_DialogNameId;
    private string m_Name;

    /// <summary>
    /// Name always carries the id prefix, e.g. "[2] Off".
    /// </summary>
    public String Name { get { return "[" + Id + "] " + m_Name; } }
    private int m_Id;
    public int Id
    {
      get { return this.m_Id; }
      set { this.m_Id = value; }
    }

    /// <summary>
    /// Prefers the dialog name over the name when one has been resolved.
    /// </summary>
    public override string ToString()
    {
      string name = "[" + Id + "] ";
      if (m_DialogName != String.Empty)
        name = name + m_DialogName;
      else
        name = name + m_Name;
      return name;
    }


    private string m_DialogName = String.Empty;
    internal EnumDescription(int id)
    {
      Id = id;
    }

    internal void initEnumDescription(XmlNode PNnode)
    {
      XmlNode nodeName = PNnode.SelectSingleNode("Name");
      if (nodeName != null)
      {
        m_NameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }
      nodeName = PNnode.SelectSingleNode("DialogName");
      if (nodeName != null)
      {
        m_DialogNameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
      }

    }

    internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
    {
      SymbolDescription.GetText(PXnode, m_NameId, ref textlist, ref Encoding, ref m_Name);
      if (m_DialogNameId != 0)
      {
        SymbolDescription.GetText(PXnode, m_DialogNameId, ref textlist, ref Encoding, ref m_DialogName);
      }
    }
  }
  /// <summary>
  /// This class describes Enum values possibilities
  /// </summary>
  public class EnumDescriptionMDD
  {
    private uint m_Id;
    private string m_Name;
    public String Name { get { return m_Name; } set { m_Name = value; } }
    public uint Id { get { return m_Id; } set { m_Id = value; } }

    public override string ToString()
    {
      return this.m_Name;
    }

  }

  internal class EnumDescriptions : Dictionary<int, EnumDescription>
  {
    internal EnumDescriptions()
      : base()
    {
    }

    /// <summary>
    /// Only ids already present in the dictionary are looked up. Enum nodes in the XML that have no
    /// matching entry are ignored.
    /// </summary>
    internal void initEnumDescriptions(XmlNode PNnode)
    {

      foreach (EnumDescription ed in this.Values)
      {
        int id = ed.Id;
        // For id 5 this builds "Enum[Value=5]".
        String enumXpath = "Enum[" + "Value=" + id + "]";

        XmlNode node = PNnode.SelectSingleNode(enumXpath);
        if (node != null)
        {
          ed.initEnumDescription(node);
        }
      }
    }

    internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
    {
      foreach (EnumDescription ed in this.Values)
      {
        ed.initTexts(PXnode, ref textlist, ref Encoding);
      }
    }
  }

  /// <summary>
  /// Descriptions of parameterization error codes
  /// </summary>
  internal class ParamErrorDecriptions : Dictionary<uint, uint>
  {
    private string m_AbsolutePath;
    private string m_BasicDescriptionDir;
    private Dictionary<UInt16, string> m_textCache;

    //workaround to enable FillErrorFormat usage with Regex.Replace
    //=> specifying class member to store, what Regex expression is to be replaced by FillErrorFormat method
    private ushort m_ParameterNr;
    private ushort m_index;
    private int i;

    /// <summary>
    /// get a plain text having the error code replaced with a normalized error description
    /// translate error code to error text and replace %s's with parameter and index
    /// </summary>
    /// <param name="errorCode">error code</param>
    /// <param name="parameterNr">parameter number</param>
    /// <param name="index">if 0xFFFF there is no index</param>
    /// <param name="message">out message</param>
    public void getText(ushort errorCode, ushort parameterNr, ushort index, out string message)
    {
      // Unknown codes return the code itself as the message and are not cached. Only raw texts are
      // cached, so each call formats them again with its own parameter and index.
      message = null;
      string text = null;
      if (m_textCache == null)
        m_textCache = new Dictionary<ushort, string>();

      if (m_textCache.ContainsKey(errorCode))
      {
        text = m_textCache[errorCode];
      }
      else
      {
        this.getErrorText(errorCode, out text);
        if (text != null)
        {
          m_textCache[errorCode] = text;
          message = text;
        }
        else
        {
          message = errorCode.ToString();
          return;
        }
      }
      message = formatMessage(parameterNr, index, ref text);
    }
    public string getErrorText(int errorCode)
    {
      string desc = String.Empty;
      try
      {
        this.getErrorText((ushort)errorCode, out desc);//get error description for error code;
        // Keeps the text after the first colon, e.g. "E12: Value too high" becomes "Value too
        // high". Any failure is swallowed, and what has been read so far is returned.
        desc = desc.Remove(0, 1 + desc.IndexOf(":", System.StringComparison.Ordinal)).Trim();
      }
      catch (Exception)
      {

      }
      return desc;
    }

    /// <summary>
    /// performs formatting errors by replacing %s tag with appropriate value.
    /// first occurance of %s is replaced by parameter number, second by index
    /// example: formatMessage(100,0,"%s.%s")=> results in "100.0"
    /// </summary>
    /// <param name="parameterNr"></param>
    /// <param name="index"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    private string formatMessage(ushort parameterNr, ushort index, ref string message)
    {
      m_ParameterNr = parameterNr;
      m_index = index;
      if (message != null)
      {
        // Resets the counter so that each message starts with the first %s again.
        i = 0;
        return System.Text.RegularExpressions.Regex.Replace(message, "%s", new System.Text.RegularExpressions.MatchEvaluator(this.ReturnNumber));
      }
      return null;
    }
    /// <summary>
    /// Helper function, that has to be called multiple times by RegEx.Replace method
    /// during execution of formatMessage method. In every given context counter value
    /// is to be incremented and put corresponding value.
    /// </summary>
    /// <param name="match"></param>
    /// <returns></returns>
    internal string ReturnNumber(System.Text.RegularExpressions.Match match)
    {
      // The first %s becomes the parameter number. The second becomes the index, or 0 when the
      // index is 0xFFFF, meaning no index. Any further %s is replaced with an empty string.
      this.i++;
      if (this.i == 1)
      {
        return this.m_ParameterNr.ToString();
      }
      else if (i == 2)
      {
        var result = (m_index != 0xFFFF) ? m_index : 0;
        return result.ToString();
      }
      else
        return "";
    }

    /// <summary>
    /// Constructor. Reads error description tables from files in data area
    /// </summary>
    /// <param name="absolutePath">Path to root of acx file</param>
    public ParamErrorDecriptions(string absolutePath, string BasicDescriptionDir)
    {
      m_AbsolutePath = absolutePath;
      m_BasicDescriptionDir = BasicDescriptionDir;
      // Fiddle in all parametrization errors into dictionary
      XmlDocument multiLanguageDoc = new XmlDocument();
      using (IPackagingService packageAccess = PackagingAccess.Open(absolutePath + BasicDescriptionDir))
      {
        using (Stream multiLanguageData = packageAccess.OpenStream("MT000000.Xml"))
        {
          multiLanguageDoc.Load(multiLanguageData);
          // Walks the siblings that follow the first ParametrizationErrorDescription. The loop
          // ends at the first null sibling, and nodes without S7Value are skipped.
          for (XmlNode paramErrorNode = multiLanguageDoc.SelectSingleNode("MT" + "//ParametrizationErrorDescription"); paramErrorNode != null; paramErrorNode = paramErrorNode.NextSibling)
          {
            XmlNode nodeName = paramErrorNode.SelectSingleNode("S7Value");
            if (nodeName != null)
            {
              UInt16 key = (UInt16)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.WORD, nodeName.InnerText);
              uint val = 0;
              nodeName = paramErrorNode.SelectSingleNode("Text");
              if (nodeName != null)
              {
                val = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, nodeName.InnerText);
              }
              // A missing Text node maps the code to text id 0. A repeated code keeps the last
              // value.
              this[key] = val;
            }
          }
        }
      }
    }


    /// <summary>
    /// Get the error text
    /// </summary>
    /// <param name="number">Error code</param>
    /// <param name="text">Error text</param>
    private void getErrorText(UInt16 number, out string text)
    {
      XmlDocument doc = new XmlDocument();
      text = null;
      string language = Utilities.LanguageDir(System.Globalization.CultureInfo.CurrentCulture.ThreeLetterISOLanguageName.ToUpper());
      string path = m_AbsolutePath + m_BasicDescriptionDir + language;
      path = path.Replace("/", "\\");
      FilePath filePath = FilePath.CreateFilePath(FileServiceStrategy.SportLib, path);

      try
      {
        FileServiceFacade.FileService.GetAbsolutePath(filePath);
      }
      catch (FileNotFoundException)
      {
        language = "ENG";
      }

      using (IPackagingService packageAccess = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir + language))
      {
        using (Stream ml = packageAccess.OpenStream("MX000000.XML"))
        {
          doc.Load(ml);
          byte[] textlist = null;
          Encoding Encoding = DOTypeDescription.GetEncoding(doc);

          XmlNode node = doc.SelectSingleNode("TextRepository" + "//TextList");
          if (node != null)
          {
            textlist = Encoding.GetBytes(node.InnerText);
          }
          XmlNode node1 = doc.SelectSingleNode("TextRepository" + "//ReferenceTable");
          uint val;
          if (this.TryGetValue((uint)number, out val))
          {
            SymbolDescription.GetText(node1, this[number], ref textlist, ref Encoding, ref text);
          }
          else
          {
            // Codes missing from the table yield the code as decimal text.
            text = number.ToString();
          }
        }

      }
    }
  }

}
