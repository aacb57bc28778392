/*
 * Maps parametrization error numbers to text ids and turns an error number into a readable
 * message. The constructor reads MT000000.Xml once. getText takes a message template from a
 * per-instance cache or, on a miss, loads it through getAlarmText from MX000000.XML in the
 * language folder. formatMessage then fills the template's %s placeholders with the parameter
 * number and index. formatMessage and ReturnNumber share the fields m_ParameterNr, m_index and i,
 * so each format call resets the counter before it starts.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using System.IO;
using System.Text;
using Siemens.Automation.Basics.PackagingService;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{

    /// <summary>
    /// Keys are S7Value error numbers; values are text ids into the reference table of the message
    /// file.
    /// </summary>
    internal class ParametrizationErrorDecriptions : Dictionary<uint, uint>
    {
        public void getText(UInt16 number, UInt16 parameterNr, UInt16 index, out string message)
        {
            message = null;
            string messageTemplate = null;
            // The cache is created on first use and keeps one template per error number.
            if (m_textCache == null)
            {
                this.m_textCache = new Dictionary<UInt16, string>(10);
            }
            if (this.m_textCache.ContainsKey(number))
            {
                messageTemplate = this.m_textCache[number];
            }
            else
            {
                // For a number missing from the map, getAlarmText returns the number itself as
                // text, so that case is cached and formatted too. A null template only comes back
                // when GetText leaves the text null; then the bare number is returned without
                // caching.
                this.getAlarmText(number, out messageTemplate);
                if (messageTemplate != null)
                {
                    this.m_textCache[number] = messageTemplate;
                    message = messageTemplate;
                }
                else
                {
                    message = number.ToString();
                    return;
                }


            }
            // For the template "Parameter %s index %s" with parameterNr 50 and index 3, the result
            // is "Parameter 50 index 3". An index of 65535 is shown as 0.
            message = formatMessage(parameterNr, index, ref messageTemplate);
        }

        public ParametrizationErrorDecriptions(string absolutePath, string BasicDescriptionDir)
        {
            this.m_AbsolutePath = absolutePath;
            this.m_BasicDescriptionDir = BasicDescriptionDir;
            string conditionHeader = "MT//ParametrizationErrorDescription";
            XmlDocument MTxmldoc = new XmlDocument();
            using (IPackagingService ip = PackagingAccess.Open(absolutePath + BasicDescriptionDir))
            using (Stream s = ip.OpenStream("MT000000.Xml"))
            {
                MTxmldoc.Load(s);
                // Walks from the first ParametrizationErrorDescription through all of its
                // following siblings, whatever their names. Nodes without an S7Value child are
                // skipped.
                for (XmlNode node = MTxmldoc.SelectSingleNode(conditionHeader); node != null; node = node.NextSibling)
                {
                    XmlNode S7ValueNode = node.SelectSingleNode("S7Value");
                    if (S7ValueNode != null)
                    {
                        UInt16 value = (UInt16)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.WORD, S7ValueNode.InnerText);
                        // A missing Text node leaves text id 0, and a repeated S7Value keeps the
                        // last text id.
                        uint text = 0;
                        XmlNode textNode = node.SelectSingleNode("Text");
                        if (textNode != null)
                        {
                            text = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, textNode.InnerText);
                        }
                        this[value] = text;
                    }
                }
            }
        }

        private string formatMessage(UInt16 parameterNr, UInt16 index, ref string message)
        {
            this.m_ParameterNr = parameterNr;
            this.m_index = index;
            if (message != null)
            {
                // Resets the shared counter so that the first %s of this message receives the
                // parameter number.
                this.i = 0;
                return System.Text.RegularExpressions.Regex.Replace(message, "%s", new System.Text.RegularExpressions.MatchEvaluator(this.ReturnNumber));

            }

            return null;

        }

        /// <summary>
        /// Regex.Replace calls this once per %s match, in order. The first call returns the
        /// parameter number, the second the index (with 65535 shown as 0), and any later call an
        /// empty string.
        /// </summary>
        internal string ReturnNumber(System.Text.RegularExpressions.Match match)
        {
            this.i++;
            if (this.i == 1)
            {
                return this.m_ParameterNr.ToString();
            }
            if (this.i == 2)
            {
                int j = (this.m_index != 65535) ? this.m_index : 0;
                return j.ToString();
            }
            return "";
        }

        private void getAlarmText(ushort number, out string text)
        {
            XmlDocument MXxmldoc = new XmlDocument();
            string language = null;
            text = null;
            language = Utilities.LanguageDir(System.Globalization.CultureInfo.CurrentCulture.ThreeLetterISOLanguageName.ToUpper(System.Globalization.CultureInfo.InvariantCulture));
            string fullModulPath = this.m_AbsolutePath + this.m_BasicDescriptionDir + language;
            // Backslashes are used only for the FileService existence check; the package below is
            // opened with the forward-slash path.
            fullModulPath = fullModulPath.Replace("/", "\\");
            Siemens.Automation.Basics.FileService.FilePath modulFilePath = Siemens.Automation.Basics.FileService.FilePath.CreateFilePath(Siemens.Automation.Basics.FileService.FileServiceStrategy.eDefault, fullModulPath);
            try
            {
                //folder not there -> use english
                Siemens.Automation.Basics.FileService.FileServiceFacade.FileService.GetAbsolutePath(modulFilePath);
            }
            catch (FileNotFoundException)
            {
                language = "ENG";
            }
            using (IPackagingService ip = PackagingAccess.Open(this.m_AbsolutePath + this.m_BasicDescriptionDir + language))
            using (Stream s = ip.OpenStream("MX000000.XML"))
            {
                MXxmldoc.Load(s);
                byte[] textlist = null;
                // The encoding comes from the MX document and turns the TextList content into the
                // byte array that GetText reads texts from.
                System.Text.Encoding Encoding = DOTypeDescription.getEncoding(MXxmldoc);
                XmlNode PXnode = MXxmldoc.SelectSingleNode("TextRepository//TextList");
                if (PXnode != null)
                {
                    textlist = Encoding.GetBytes(PXnode.InnerText);
                }
                XmlNode referenceTableNode = MXxmldoc.SelectSingleNode("TextRepository//ReferenceTable");
                uint index;
                // Known numbers are resolved through the reference table using their text id;
                // unknown ones fall back to the number itself.
                if (this.TryGetValue(number, out index))
                {
                    SymbolDescription.GetText(referenceTableNode, this[number], ref textlist, ref Encoding, ref text);
                }
                else
                {
                    text = number.ToString();
                }



            }
        }

        private Dictionary<UInt16, string> m_textCache;
        private string m_AbsolutePath;
        private string m_BasicDescriptionDir;
        private UInt16 m_ParameterNr;
        private UInt16 m_index;
        private int i;
    }
}
