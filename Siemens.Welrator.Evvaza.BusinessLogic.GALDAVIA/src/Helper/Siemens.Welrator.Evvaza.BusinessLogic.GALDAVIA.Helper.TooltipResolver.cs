/*
 * Builds the hover tooltips for drive parameters and alarm messages in a grid. Each entry point
 * assembles a title string. When a help link is wanted, it calls GetTipInfoText, which wraps an
 * explanatory paragraph, an icon and an "oh-hlp:" link into cascading-tooltip XML and turns that
 * into a TipInfo. The explanatory text comes from one of three formatters, chosen by the symbol's
 * shape: bit field, enumeration or plain number. Link targets come from getParameterHelpFileName,
 * built from the drive object type and a numeric id. The icon is rendered once into a static
 * stream that later tooltips share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FormattedText.Model;
using System.IO;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper
{
    static class TooltipResolver
    {
        /// <summary>
        /// Holds the rendered help icon. It is created on the first GetTipInfoText call and reused
        /// by all later calls, so it is state shared by every tooltip this class builds.
        /// </summary>
        static MemoryStream ms;
        /// <summary>
        /// Returns null and leaves e untouched when errorCode is 0. Otherwise it writes the link
        /// tooltip and the text "caption: code" into e; caption "Alarm" with code 7 gives "Alarm:
        /// 7". It then returns a ToolTipInfo carrying the same text and link.
        /// </summary>
        public static ToolTipInfo getToolTipInfoForMessage(SymbolDescription sd, ref GridToolTipInfoEventArgs e, ushort errorCode, string captionForHeader)
        {
            if (errorCode == 0)
            {
                return null;
            }

            // The link targets the alarm help topic for the symbol's drive object type, keyed by
            // the error code, and carries no paragraph text.
            TipInfo link = GetTipInfoText(new MultiLanguageString("Text_LinkToolTipError", typeof(V90Resources)).ToString(), getParameterHelpFileName(sd.DOType, "alarm", errorCode), "");
            e.FixedFormattedTipInfo = link;
            e.ToolTipText = captionForHeader + ": " + errorCode;
            return new ToolTipInfo(e.ToolTipText) { CascadedTipInfo = link };
        }
        internal static TipInfo GetTipInfoText(string captionForLink, string helpFileName, string additionalText)
        {
            // additionalText passes through SecurityElement.Escape, so markup characters in
            // parameter text become entities, e.g. "a<b" becomes "a&lt;b".
            String strXml =
                @"<?xml version=""1.0"" encoding=""utf-16""?><CascadingTooltip xmlns=""http://www.siemens.com/Industry/2009/10/0/Automation/FormattedText"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" xmlns:html=""http://www.w3.org/1999/xhtml"" xmlns:fn=""http://www.w3.org/2005/xpath-functions""><body xmlns=""""><p>"
                + System.Security.SecurityElement.Escape(additionalText)
                + @"</p><p><img src=""file:///Resources/images/tooltip-icon-facts.ico"" />"
                + "<a href=\"" + helpFileName + "\">"
                + captionForLink
                + @"</a></p></body></CascadingTooltip>";


            var dictionaryBuilder = new Dictionary<string, Stream>();
            // The icon is saved into the stream only on first use; later calls put the same,
            // already filled stream into each new dictionary.
            if (ms == null)
            {
                ms = new MemoryStream();
                Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources.ICO_PE_Help_facts.Save(ms);
            }
            //The URL we put first needs to be equal to the srcimg in strXml
            dictionaryBuilder.Add("file:///Resources/images/tooltip-icon-facts.ico", ms);

            dictionaryBuilder.Add("HelpImageDictionary", null);

            // now the tooltip should be read
            var cascade = new CascadingToolTip();
            Siemens.Automation.Basics.FormattedText.Model.XmlSerializableExtensions.ReadXml(cascade, strXml);

            // and turned into a tipInfo
            return TipInfoFactory.CreateTipInfo(cascade, dictionaryBuilder);
        }
        /// <summary>
        /// Builds the default/range text for numeric parameters. Default 100, min 0, max 6000 and
        /// unit "rpm" give "&lt;default label&gt; 100rpm", then a new line with "&lt;range
        /// label&gt; 0 - 6000rpm"; the unit follows the number with no space.
        /// </summary>
        internal static string GetCascadeTextNum(SymbolDescription s, int index)
        {
            string defaulttxt = new MultiLanguageString("Text_DefaultValues", typeof(V90Resources)).ToString();
            string internalrangetxt = new MultiLanguageString("Text_IntervalValues", typeof(V90Resources)).ToString();
            string unit = s.Unit;
            // A null unit becomes empty, so nothing is appended after the numbers.
            unit = string.IsNullOrEmpty(unit) ? "" : unit;
           
            if (s.ArrayLength <= 1)
            {
                return defaulttxt + " " + s.DefaultValue + unit + Environment.NewLine + internalrangetxt + " "
                       + s.MinValue + " - " + s.MaxValue + unit; 
            }
            else
            {
                // For array parameters, DefaultValue must be an object[]. An index of -1 selects
                // element 0, and this branch appends no unit.
                return defaulttxt + " " + ((object[])s.DefaultValue)[(index == -1) ? 0 : index] + Environment.NewLine +
                       internalrangetxt + " " + s.MinValue + " - " + s.MaxValue; 
            }

        }
        /// <summary>
        /// Lists every enumeration entry as "Id: text" on its own line, then prefixes the default
        /// value and its matching text. Enumerations and EnumDescriptions are paired by position,
        /// so both must be in the same order and EnumDescriptions must be at least as long.
        /// </summary>
        internal static string GetCascadeTextEnum(SymbolDescription s)
        {
            string defaulttxt = new MultiLanguageString("Text_DefaultValues", typeof(V90Resources)).ToString();
            string internalrangetxt = new MultiLanguageString("Text_IntervalValues", typeof(V90Resources)).ToString();
            StringBuilder tooltipText = new StringBuilder();
            int i = 0;
            foreach (object item in s.Enumerations)
            {
                tooltipText.Append(s.EnumDescriptions[i].Id.ToString() + ": ");
                tooltipText.Append(item);
                tooltipText.Append(Environment.NewLine);
                i++;
            }
            
            int index;
            if (s.ArrayLength <= 1)
            {
                // The default is matched by Id after conversion to Int16. If no entry matches,
                // FindIndex yields -1 and the first enumeration text is shown instead.
                index =
                    s.EnumDescriptions.FindIndex(x => x.Id == Convert.ToInt16(s.DefaultValue));

                defaulttxt += " " + s.DefaultValue + ": ";
            }
            else
            {
                var defaultvalue = s.DefaultValue as object[];
                // For arrays only element 0 of the default is used. If DefaultValue is not an
                // object[], nothing matches and no default number is appended.
                index = s.EnumDescriptions.FindIndex(x => defaultvalue != null && x.Id == Convert.ToInt16(defaultvalue[0]));
                if (defaultvalue != null)
                    defaulttxt += " " + defaultvalue[0] + ": ";
            }

            return defaulttxt +
                   s.Enumerations[(index == -1) ? 0 : index] + Environment.NewLine +
                   internalrangetxt + Environment.NewLine + tooltipText;

        }
        /// <summary>
        /// Reads the default state of one bit through SymbolDescription.getBit and shows it with
        /// the localized true/false words; the range text is always the pair true, false.
        /// </summary>
        internal static string getCascadeTextBit(SymbolDescription s, int bitIndex)
        {
            string defaulttxt = new MultiLanguageString("Text_DefaultValues", typeof(V90Resources)).ToString();
            string internalrangetxt = new MultiLanguageString("Text_IntervalValues", typeof(V90Resources)).ToString();
            string truetxt = new MultiLanguageString("Text_ValueTrue", typeof(V90Resources)).ToString();
            string falsetxt = new MultiLanguageString("Text_ValueFalse", typeof(V90Resources)).ToString();
            bool defaultvalue = SymbolDescription.getBit(s.DefaultValue, bitIndex);
            return defaulttxt + " " + (defaultvalue ? truetxt : falsetxt) + Environment.NewLine + internalrangetxt + " " +
                   truetxt + ", " + falsetxt;
        }
        /// <summary>
        /// Joins the help file name and id into a help address, e.g. DOSERVO, "alarm", 7 gives
        /// "oh-hlp:HSP185V14621011ala/7".
        /// </summary>
        internal static string getParameterHelpFileName(DOType DOType, string FileType, int HelpID)
        {
            string HelpFileName = getHelpFileName(DOType, FileType);
            var temp = "oh-hlp:" + HelpFileName + "/" + HelpID.ToString();
            return temp;
        }
        /// <summary>
        /// Any FileType other than "parameter" selects the alarm suffix. Only DOSERVO and
        /// DOCONTROLUNIT get a name; any other type returns an empty string.
        /// </summary>
        internal static string getHelpFileName(DOType DOType, string FileType)
        {
            string fileTypeInternal = "";
            if (FileType == "parameter")
            {
                fileTypeInternal = "para";
            }
            else
            {
                fileTypeInternal = "ala";
            }
            string Name = "";
            if (DOType == DOType.DOSERVO)
            {
                Name = "HSP185V14621011" + fileTypeInternal;
            }
            else if (DOType == DOType.DOCONTROLUNIT)
            {
                Name = "HSP185V14621" + 600.ToString() + fileTypeInternal;
            }
            return Name;
        }

        /// <summary>
        /// The title starts with "r" for read-only or "p" for writable symbols, followed by the
        /// parameter number and name, e.g. writable 1083 named Speed gives "p1083 Speed". Default
        /// and range text is produced only for writable symbols. It appears only when
        /// IsHelpLinkRequired is set, because it travels inside the cascaded link tooltip.
        /// </summary>
        internal static ToolTipInfo GetToolTipForSymbolDescription(SymbolDescription s, int BitIndex, int ArrayIndex)
        {
            SymbolDescription Symboltemp = s;
            TipInfo linktext = null;

            string titletext = null, additionalText = null;

            if (Symboltemp.ReadOnly)
            {
                titletext += "r";
            }
            else
            {
                titletext += "p";
            }
            if (Symboltemp.Bits != null)
            {
                // For bit fields the bit index is always appended after a dot; the bit's own name
                // is added only when an index other than -1 is given.
                titletext += Symboltemp.ParameterNumber + "." + BitIndex;

                if (BitIndex != -1)
                {
                    // BitIndex indexes Bits directly, so it must lie within the Bits list here.
                    titletext += " " + Symboltemp.Name + ", " + Symboltemp.Bits[BitIndex].Name;
                }
                else
                {
                    titletext += " " + Symboltemp.Name;
                }
                if (!Symboltemp.ReadOnly)
                {
                    additionalText = getCascadeTextBit(s, BitIndex);
                }
            }
            else if (Symboltemp.Enumerations != null)
            {
                titletext += Symboltemp.ParameterNumber + " " + Symboltemp.Name;
                if (!Symboltemp.ReadOnly)
                {
                    additionalText = GetCascadeTextEnum(s);

                }

            }
            else
            {
                titletext += Symboltemp.ParameterNumber + " " + Symboltemp.Name;
                if (!Symboltemp.ReadOnly)
                {
                    additionalText = GetCascadeTextNum(s, ArrayIndex);
                }
            }
            // Without this flag linktext stays null, and the tooltip carries only the title.
            if (Symboltemp.IsHelpLinkRequired)
            {
                linktext = GetTipInfoText(new MultiLanguageString("Text_LinkToolTip", typeof(V90Resources)).ToString(), getParameterHelpFileName(Symboltemp.DOType, "parameter", Symboltemp.ParameterNumber), additionalText);
            }

            return new ToolTipInfo(titletext) { CascadedTipInfo = linktext };

        }
        /// <summary>
        /// Unlike the other builders, additionalText becomes the tooltip's title here, while the
        /// cascaded link carries an empty paragraph.
        /// </summary>
        internal static ToolTipInfo GetToolTip(string captionForLink, string helpFileName, string additionalText)
        {
            TipInfo link = GetTipInfoText(captionForLink, helpFileName, "");
            return new ToolTipInfo(additionalText) { CascadedTipInfo = link };
        }
    }
}
