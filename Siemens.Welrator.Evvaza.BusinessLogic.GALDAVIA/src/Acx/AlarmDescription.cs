using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.PackagingService;
using System.Globalization;
using System.Xml;
using System.IO;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using System.ComponentModel.Design;
using System.Resources;
using System.Text.RegularExpressions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
	    /// <summary> Diese Klasse dient zur Darstellung von STX Alarm Beschreibungen.  </summary>
	    class AlarmDescription
	    {	
	    /// <summary> Konstruktor.  </summary>
	    public AlarmDescription()
	    {
	    }
	    }



	    /// <summary>
	    /// Maps alarm numbers to descriptions and caches each alarm's text and additional info per
	    /// language, so the XML packages are read only once per alarm.
	    /// </summary>
	    class AlarmDescriptions : Dictionary<uint, AlarmDescription>
	    {	
	    /// <summary> The language. </summary>
	    string m_Language="";
	    
	    private string m_AbsolutePath;
	    private string m_BasicDescriptionDir;
	    private string m_OADescriptionDir;
	    private string m_DODerived;
	    private string m_DOClass;

	    /// <summary> The text cache. </summary>
	    Dictionary<UInt16, string> m_textCache;
	    Dictionary<UInt16, string> m_additionalCache;
	    
	    /// <summary> Returns the message text for a given message text resource string.  </summary>
	    /// <param name="number">"Number":  input message number. Example: 1000 << 16+ SRV0081,  </param>
	    /// <param name="message">"message":: selected message from specific xml file (FX) Example: "motor overspeed".   </param>
	    /// <param name="additionalInfo"> "0" ,  </param>
	    /// <param name="value">  </param>
	    /// <param name="floatValue">  </param>
	    public void getText(UInt16 number, int value, float floatValue, out string message, out string additionalInfo)
	    {
	            // sets the language-folder
	    string Language = Utilities.LanguageDir(CultureInfo.CurrentCulture.ThreeLetterISOLanguageName.ToUpper(CultureInfo.InvariantCulture));

			    // Loads the English pkg instead the current language-pkg if not existing
	    if (Language != m_Language)
	    {
		    // Dropping the text cache forces the additional-info cache to be rebuilt as well, so
		    // no text from the previous language is returned.
		    m_textCache = null;                
		    m_Language = Language;
            String absolutPath = m_AbsolutePath + m_BasicDescriptionDir + m_Language;
            absolutPath = absolutPath.Replace("/", "\\");
            FilePath fp = FilePath.CreateFilePath(FileServiceStrategy.SystemRelativeToCHWDirectory, absolutPath);
            try
            {
				    // This call is only used to test whether the language folder exists; a missing
				    // folder switches to the "ENG" texts.
				    FileServiceFacade.FileService.GetAbsolutePath(fp);
            }
            catch (FileNotFoundException)
            {
				    // m_Language now differs from Language, so every later call repeats this
				    // folder check while the language is missing.
				    m_Language = "ENG";
            }
	    }
	    
			    // initializes all output strings.
	    message = null;
	    additionalInfo = null;
        string unformattedAdditionalInfo = null;

        if (m_textCache == null)
        {
            m_textCache = new Dictionary<ushort, string>(10);
            m_additionalCache = new Dictionary<ushort, string>(10);
            
        }


        // A miss stores the result even when it is null, so an alarm missing from the files is
        // looked up only once per language.
        if (m_textCache.ContainsKey(number))
        {
            message = m_textCache[number];
            if (m_additionalCache.ContainsKey(number))
            {
                unformattedAdditionalInfo = m_additionalCache[number];
            }
        }
        else
        {
            getAlarmText(number, out message, out unformattedAdditionalInfo);
            m_textCache[number] = message;
            m_additionalCache[number] = unformattedAdditionalInfo;
        }

        // The cache keeps the template with its placeholders, because value and floatValue change
        // on every call.
        additionalInfo = formatAdditionalInfo(value, floatValue, ref unformattedAdditionalInfo);
    }

        private string formatAdditionalInfo(int value, float floatValue, ref string unformattedAdditionalInfo)
        {
            if (unformattedAdditionalInfo != null)
            {
                string formattedAdditionalInfo = unformattedAdditionalInfo;
                // A placeholder has the form "/n/%s%p%w" with an optional "$name$" suffix: s is
                // the byte shift, p the format letter and w the width in bits.
                Regex myRegex = new Regex(@"/([1-5])/(%[0-3])?%([A-Za-z]+)%([0-9]+)(\$(\w+)\$)?");

                foreach (Match match in myRegex.Matches(unformattedAdditionalInfo))
                {
                    try
                    {
                        int tempValue = value;
                        // For example, "/1/%1%u%8" gives the shift 1 byte (0 where it is left
                        // out), the prefix "u" and the width 8 bits.
                        // to get the "special" informations extracted from the match like: shift / prefix / unit / separator
                        int shift = match.Groups[2].Success ? System.Convert.ToInt16(match.Groups[2].Value.Substring(1)) : 0;
                        string prefix = match.Groups[3].Value;

                        int unit = 0;
                        // The "e" prefix carries no width, so unit stays 0 and the mask below
                        // clears the whole value.
                        if (prefix != "e")
                        {
                            unit = System.Convert.ToInt16(match.Groups[4].Value);
                        }

                        // resets match value (fan-function is 16 bit - so we shift the value)
                        tempValue >>= (shift * 8);

                        // to mask the value to the current measure unit
                        int maskULong = 0;
                        // This builds a mask of the lowest unit bits, for example unit 8 gives
                        // 0xFF; from unit 32 up the mask is all ones.
                        for (int i = 0; i < unit; i++)
                        {
                            maskULong = (maskULong << 1) + 1;
                        }
                        tempValue &= maskULong;

                        // "parses" the value and shows the hex/unsigned/signed value
                        switch (prefix)
                        {
                            case "u":
                                // After masking, the value is never negative unless unit is 32 or
                                // more; in that case ToUInt32 throws OverflowException.
                                formattedAdditionalInfo = formattedAdditionalInfo.Replace(match.ToString(), System.Convert.ToUInt32(tempValue).ToString("d"));
                                break;
                            case "d":
                                formattedAdditionalInfo = formattedAdditionalInfo.Replace(match.ToString(), tempValue.ToString("d"));
                                break;
                            case "x":
                                formattedAdditionalInfo = formattedAdditionalInfo.Replace(match.ToString(), tempValue.ToString("x"));
                                break;
                            case "y":
                                formattedAdditionalInfo = formattedAdditionalInfo.Replace(match.ToString(), System.Convert.ToString(tempValue, 2));
                                break;
                            case "f":
                                // The float is printed as it stands, not shifted or masked, and in
                                // the current culture format.
                                formattedAdditionalInfo = formattedAdditionalInfo.Replace(match.ToString(), System.Convert.ToString(floatValue));
                                break;
                            default:
                                formattedAdditionalInfo = formattedAdditionalInfo.Replace(match.ToString(), tempValue.ToString());
                                break;
                        }
                    }
                    catch (System.FormatException formatEx)
                    {
                        ExceptionHelper.handleException(formatEx);
                    }
                    catch (System.OverflowException overEx)
                    {
                        ExceptionHelper.handleException(overEx);
                    }
                    catch (System.ArgumentException argEx)
                    {
                        ExceptionHelper.handleException(argEx);
                    }
                }
                return formattedAdditionalInfo;
            }
            return null;
        }
    
    /// <summary> Initialisiert eine neue Instanz der AlarmDescriptions-Klasse, 	zudem liest sie die XML-File ein und legt die Alarm-Informationen im internen Speicher ab (CSDatas).  </summary>
    /// <param name="absolutePath">Parameter der den absoluten Pfad zu den Produktfiles enthält.</param>
    /// <param name="BasicDescriptionDir"> Parameter der den relativen Pfad zu den Produktfiles enthält.</param>
    /// <param name="OADescriptionDir">  </param>
    /// <param name="DODerived">  </param>
    /// <param name="DOClass">  </param>
    public AlarmDescriptions(string absolutePath, string BasicDescriptionDir, string OADescriptionDir, string DODerived, string DOClass)
    {
        m_AbsolutePath = absolutePath;
        m_BasicDescriptionDir = BasicDescriptionDir;
        m_OADescriptionDir = OADescriptionDir;
        m_DODerived = DODerived;
        m_DOClass = DOClass;
        
        // One document instance is reused for both files; each Load replaces its content.
        XmlDocument FDDoc = new XmlDocument ();
			    UInt32 DefaultAttributes  = 0;
			    UInt16 DefaultType        = 0;
			    UInt16 PossibleType       = 0;
			    UInt32 DefaultAcknowledge = 0;
			    UInt32 PossibleAcknowledge= 0;
			    UInt32 DefaultReaction    = 0;
			    UInt32 PossibleReaction   = 0;

			    // BasicDescription
	    using (IPackagingService pkg = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir))
	    {
		    // The file name is "FD" followed by the derived and class tags; the OA package below
		    // always uses "000" in place of the derived tag.
		    using (Stream FD = pkg.OpenStream("FD" + m_DODerived + m_DOClass + ".Xml"))
		    {		
			    // Both calls share the ref variables, so values from the OA file overwrite those
			    // from the basic file, and fields the OA file lacks keep the basic values.
			    DefaultServices(FDDoc,FD , ref DefaultAttributes, ref DefaultType, ref PossibleType, ref DefaultAcknowledge, ref PossibleAcknowledge, ref DefaultReaction, ref PossibleReaction);
		    }
	    }
	    
			    // OADescription
	    using (IPackagingService pkg = PackagingAccess.Open(m_AbsolutePath + m_OADescriptionDir))
	    {
		    using (Stream FD = pkg.OpenStream("FD000" + m_DOClass  + ".Xml"))
		    {
			    DefaultServices(FDDoc,FD , ref DefaultAttributes, ref DefaultType, ref PossibleType, ref DefaultAcknowledge, ref PossibleAcknowledge, ref DefaultReaction, ref PossibleReaction);
		    }
	    }
    }

    /// <summary> Default services.  </summary>
    /// <param name="fds"> Parameter der den .</param>
    /// <param name="s">  </param>
    /// <param name="defaultAttributes">  </param>
    /// <param name="defaultType">  </param>
    /// <param name="possibleType">  </param>
    /// <param name="defaultAcknowledge">  </param>
    /// <param name="possibleAcknowledge">  </param>
    /// <param name="defaultReaction">  </param>
    /// <param name="possibleReaction">  </param>

    private void DefaultServices(XmlDocument fds, Stream s, ref UInt32 defaultAttributes, ref UInt16 defaultType, ref UInt16 possibleType, ref UInt32 defaultAcknowledge, ref UInt32 possibleAcknowledge, ref UInt32 defaultReaction, ref UInt32 possibleReaction)
    {
        // Load reads the whole stream and throws XmlException on malformed XML, which reaches the
        // constructor's caller.
        fds.Load(s);
        XmlNode node;
        node = fds.SelectSingleNode("FD//Const//Attributes");
        if (node != null)
            defaultAttributes = (UInt32)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
        node=fds.SelectSingleNode("FD//Const//Type//Default");
        if(node!=null)
            defaultType = (UInt16)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.WORD, node.InnerText);
        node=fds.SelectSingleNode("FD//Const//Type//Possible");
        if(node!=null)
            possibleType = (ushort)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.WORD, node.InnerText);
        node=fds.SelectSingleNode("FD//Const//Acknowledge//Default");
        if(node!=null)
            defaultAcknowledge = (ushort)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.WORD, node.InnerText);
        node=fds.SelectSingleNode("FD//Const//Acknowledge//Possible");
        if(node!=null)
            possibleAcknowledge = (ushort)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.WORD, node.InnerText);
        node=fds.SelectSingleNode("FD//Const//Reaction//Default");
        if(node!=null)
            defaultReaction = (UInt32)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
        node=fds.SelectSingleNode("FD//Const//Reaction//Possible");
        if(node!=null)
            possibleReaction = (UInt32)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
        node=fds.SelectSingleNode("FD//Size");
        if(node!=null)
        {
            UInt16 size = (UInt16) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.WORD, node.InnerText);
        }
                
        
        node = fds.SelectSingleNode("FD//MessageDescription");
        // This loop only walks the siblings and keeps nothing.
        while(node!=null)
        {
            node = node.NextSibling;
        }
    }

    /// <summary> Initialisiert Alarm-informationen.  </summary>
    /// <param name="number"> Parameter der den .</param>
    /// <param name="text"> Parameter der den .</param>
    /// <param name="additionalInfo"> Parameter der den .</param>
    private void getAlarmText(UInt16 number, out string text, out string additionalInfo)
    {
        // Text-list bytes and the reference table come from the FX file in the language folder;
        // alarm numbers come from the FN file, which does not depend on language.
        XmlDocument FDDoc = new XmlDocument ();
        XmlDocument erg = new XmlDocument();
        
        text = null;
        additionalInfo = null;
        XmlNode node;
        byte[] textlist = null;
        Encoding Encoding;
        XmlNode FXnode;

        // BasicDescription
        using (IPackagingService pkg_FX = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir + m_Language))
        {
            using (Stream FX = pkg_FX.OpenStream("FX" + m_DODerived + m_DOClass + ".Xml"))
            {
                using (IPackagingService pkg_FN = PackagingAccess.Open(m_AbsolutePath + m_BasicDescriptionDir))
                {
                    using (Stream FN = pkg_FN.OpenStream("FN" + m_DODerived + m_DOClass + ".Xml"))
                    {
                        // Declares "Root-Path" in both XMLs
                        FDDoc.Load(FX);
                        erg.Load(FN);

                        // Create list with text-information                
                        FXnode = FDDoc.SelectSingleNode("TextRepository//ReferenceTable");
                        Encoding = DOTypeDescription.getEncoding(FDDoc);
                        node=FDDoc.SelectSingleNode("TextRepository//TextList");
                        if (node != null) textlist=Encoding.GetBytes(node.InnerText);

                        // gets the current alarm-number
                        string NNode_alarmnr = "FN//MessageNames[Number=" + number + "]";
                        XmlNode nr = erg.SelectSingleNode(NNode_alarmnr);
                        // gets the message information
                        if (nr != null)
                        {
                            // If no alarm matches, text keeps any earlier value, so a basic text
                            // stays set unless the OA file also lists the number.
                            getText(nr, FXnode, ref textlist, ref Encoding, out text, out additionalInfo);
                        }
                    }
                }
            }
        }
        
        // OADescription
        using (IPackagingService pkg_OA_FX = PackagingAccess.Open(m_AbsolutePath + m_OADescriptionDir + m_Language))
        {
            // The OA files are always opened, and an OA match overwrites the basic text and
            // additional info.
            using (Stream OA_FX = pkg_OA_FX.OpenStream("FX000" + m_DOClass  + ".Xml"))
            {
                using(IPackagingService pkg_OA_FN = PackagingAccess.Open(m_AbsolutePath + m_OADescriptionDir))
                {
                    using(Stream OA_FN = pkg_OA_FN.OpenStream("FN000" + m_DOClass  + ".Xml"))
                    {
                        FDDoc.Load(OA_FX);
                        erg.Load(OA_FN);

                        
                        // Create list with text-information
                        textlist = null;
                        Encoding = DOTypeDescription.getEncoding(FDDoc);
                        node=FDDoc.SelectSingleNode("TextRepository//TextList");
                        if (node != null) textlist=Encoding.GetBytes(node.InnerText);

                        // declares "Root-Path" in "OA-XMLs"
                        FXnode=FDDoc.SelectSingleNode("TextRepository//ReferenceTable");

                        // gets the current alarm-number
                        string NNode_alarmnr_OA = "FN//MessageNames[Number=" + number + "]";
                        XmlNode nr = erg.SelectSingleNode(NNode_alarmnr_OA);


                        // gets the message information
                        if (nr != null)
                        {
                            // getText sets every output to null first, so an OA match that lacks
                            // AdditionalInfo clears the basic additional info.
                            getText(nr, FXnode, ref textlist, ref Encoding, out text, out additionalInfo);
                        }
                    }
                }
            }
        }
    }
    
    /// <summary> Return alarm-informationen.  </summary>
    /// <param name="FNnode"> XmlNode fuer die Alarm-Zahl</param>
    /// <param name="FXnode"> XmlNode fuer die Referenz-Tabelle</param>
    /// <param name="textlist"> Alarm-texte</param>
    /// <param name="Encoding"> benutzt encoding</param>
    /// <param name="text"> Parameter der den Text des aktuellen Statusbits enthält.</param>
    /// <param name="additionalInfo"> Parameter der den Textbaustein enthält (zB: "Das Steuerungs... fehlt").</param>
    public void getText(XmlNode FNnode, XmlNode FXnode, ref byte[] textlist, ref Encoding Encoding, out string text, out string additionalInfo)
    {
        UInt32 textResKey_1 = 0;
        UInt32 textResKey_2 = 0;
        UInt32 textResKey_3 = 0;

        text = null;
        string shortText = null;
        additionalInfo = null;

        XmlNode node = FNnode.SelectSingleNode("Name");
        if (node != null)
        {
            textResKey_1 = (UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
            // Each of the three keys is read only if its element exists; otherwise its output
            // stays null.
            SymbolDescription.GetText(FXnode,textResKey_1 ,ref textlist, ref Encoding, ref text);
        }
        node = FNnode.SelectSingleNode("ShortName");
        if (node != null)
        {
            textResKey_2 = (UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
            // The short name is read but never returned.
            SymbolDescription.GetText(FXnode, textResKey_2,ref textlist, ref Encoding, ref shortText);
        }
        node=FNnode.SelectSingleNode("AdditionalInfo//Text");
        if (node != null)
        {
            textResKey_3 = (UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
            SymbolDescription.GetText(FXnode, textResKey_3, ref textlist, ref Encoding, ref additionalInfo);
        }
    }
    }
}
