using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.PackagingService;
using System.Xml;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
	    /// <summary>
	    /// Beschreibungsklasse für ein Bitfeld eines Parameters
	    /// </summary>
	    class BitFieldDescription
	    {
		    /// <summary>
		    /// Each Id stays 0 when its XML element is missing, and initTexts then looks up text
		    /// for key 0.
		    /// </summary>
		    UInt32 m_NameId;
		    UInt32 m_ShortNameId;
		    UInt32 m_UnsetId;
		    UInt32 m_SetId;
		    string m_Name;
		    string m_ShortName;
		    string m_Unset;
		    string m_Set;

		    internal string Name
		    {
			    get
			    {
				    return m_Name;
			    }
		    }

		    internal string ShortName
		    {
			    get
			    {
				    return m_ShortName;
			    }
		    }

		    internal string Unset
		    {
			    get
			    {
				    return m_Unset;
			    }
		    }

		    internal string set
		    {
			    get
			    {
				    return m_Set;
			    }
		    }

		    /// <summary>
		    /// Constructor for the class BitFieldDescription. 
		    /// </summary>
		    /// <param name="PNnode">XmlNode containing the description. Structure of XmlNode:
		    /// <BitField>
		    ///		<BitPos>1</BitPos>
		    ///		<Name>1000</Name>
		    ///		<ShortName>2000</ShortName>
		    ///		<Unset>3000</Unset>
		    ///		<Set>4000</Set>
		    /// </BitField>
		    /// </param>
		    internal BitFieldDescription(XmlNode PNnode)
		    {
			    XmlNode node=PNnode.SelectSingleNode("Name");
			    if(node!=null)
				    {
				    m_NameId=(UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
			    }
			    node=PNnode.SelectSingleNode("ShortName");
			    if(node!=null)
			    {
				    m_ShortNameId=(UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
			    }
			    node=PNnode.SelectSingleNode("Unset");
			    if(node!=null)
			    {
				    m_UnsetId=(UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
			    }
			    node=PNnode.SelectSingleNode("Set");
			    if(node!=null)
			    {
				    m_SetId=(UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
			    }
		    }

		    /// <summary>
		    /// Falls Texte per XMLDokument vorhanden sind. lies sie diese aus. fuer derzeit derzeit.
		    /// </summary>
		    /// <param name="PXnode">Text in XML</param>
		    /// <param name="textlist">Bytes der Textliste</param>
		    /// <param name="Encoding">Enkodierung der Textliste</param>
            internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
		    {
			    // initTexts must run after the constructor has read the Ids; until then every text
			    // property is null.
			    SymbolDescription.GetText(PXnode, m_ShortNameId    ,ref textlist, ref Encoding, ref m_ShortName);
			    SymbolDescription.GetText(PXnode, m_NameId, ref textlist, ref Encoding, ref m_Name);
			    SymbolDescription.GetText(PXnode, m_UnsetId, ref textlist, ref Encoding, ref m_Unset);
			    SymbolDescription.GetText(PXnode, m_SetId, ref textlist, ref Encoding, ref m_Set);
		    }
	    }

	    /// <summary>
	    /// Beschreibungsklasse für ein Array beinhaltet Indiecs fuer Variable Arrays
	    /// </summary>
	    class ArrayElementDescription
	    {
		    UInt32 m_NameId;
		    UInt32 m_ShortNameId;
		    string m_Name;
		    string m_ShortName;

		    /// <summary>
		    /// Getting name of description textfile 
		    /// </summary>
		    /// <value></value>
		    internal string Name
		    {
			    get
			    {
				    return m_Name;
			    }
		    }

		    /// <summary>
		    /// getting short name of description textfile
		    /// </summary>
		    /// <value></value>
		    internal string ShortName
		    {
			    get
			    {
				    return m_ShortName;
			    }
		    }

		    /// <summary>
		    /// Constructor of class
		    /// </summary>
            /// <param name="PNnode">XmlNode containing the description. Structure of XmlNode:
            /// <Index>
            ///		<Number>15000</Number>
            ///		<Name>16005</Name>
            ///		<ShortName>17005</ShortName>
            /// </Index>
            /// </param>
            internal ArrayElementDescription(XmlNode PNnode)
		    {
			    XmlNode node=PNnode.SelectSingleNode("Name");
			    if(node!=null)
			    {
				    m_NameId=(UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
			    }
                node = PNnode.SelectSingleNode("ShortName");
			    if(node!=null)
			    {
				    m_ShortNameId=(UInt32) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
			    }
		    }

		    /// <summary>
		    /// Reads the texts of the array element from the text list.
		    /// </summary>
		    /// <param name="PXnode">Text still in XML</param>
		    /// <param name="textlist">Bytes of the text list</param>
            /// <param name="Encoding">Encoding of the text list</param>
            internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
		    {
			    SymbolDescription.GetText(PXnode, m_ShortNameId    ,ref textlist, ref Encoding, ref m_ShortName);
			    SymbolDescription.GetText(PXnode, m_NameId, ref textlist, ref Encoding, ref m_Name);
		    }
	    } 
    
	    /// <summary>
	    /// A dictionary containing bit positions and corresponding bit field descriptions
	    /// </summary>
	    class BitFieldDescriptions : Dictionary<int, BitFieldDescription>
	    {
		    /// <summary>
		    /// Constructor gets list of descriptions from xml.
		    /// </summary>
		    ///<param name="PNnode">XmlNode containing the description. Structure of XmlNode:
		    ///For example:
		    ///	<BitField>
		    ///		<BitPos>1</BitPos>
		    ///		<Name>1000</Name>
		    ///		<ShortName>2000</ShortName>
		    ///		<Unset>3000</Unset>
		    ///		<Set>4000</Set>
		    /// </BitField>
		    /// </param>
		    internal BitFieldDescriptions(XmlNode PNnode)
		    {
			    // Entries are keyed by BitPos; a repeated position overwrites the earlier entry,
			    // and BitField nodes without a BitPos are skipped.
			    foreach (XmlNode bf in PNnode.SelectNodes("BitField"))
			    {				
				    XmlNode node=bf.SelectSingleNode("BitPos");
				    if (node != null)
				    {					    
					    int BitPos = (int) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DINT, node.InnerText);
					    this[BitPos] = new BitFieldDescription(bf);
				    }				
			    }
		    }

		    /// <summary>
		    /// Initialize the texts of names e.g. in english
		    /// </summary>
		    /// <param name="PXnode">Text still in XML</param>
		    /// <param name="textlist">Bytes of the text list</param>
            /// <param name="Encoding">Encoding of the text list</param>
            internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
		    {
			    foreach (BitFieldDescription bfd in Values)
			    {
				    bfd.initTexts(PXnode, ref textlist, ref Encoding);
			    }
		    }

	    }

	    /// <summary>
	    /// A dictionary containing parameter numbers and corresponding ArrayElement-Beschreibung
	    /// </summary>
	    class ArrayElementDescriptions : Dictionary<int, ArrayElementDescription>
	    {
		    /// <summary>
		    /// constructor for the class
		    /// </summary>
		    ///<param name="PNnode">XmlNode containing the description. Structure of XmlNode:
		    ///For Example:
		    ///	<Index>
		    ///		<Number>12000</Number>
		    ///		<Name>13000</Name>
		    ///		<ShortName>14000</ShortName>
		    /// </Index>
		    /// </param>
		    internal ArrayElementDescriptions(XmlNode PNnode)
		    {
			    // Entries are keyed by the Number value, not by their order; a repeated number
			    // overwrites the earlier entry.
			    foreach (XmlNode bf in PNnode.SelectNodes("Index"))
			    {				
				    XmlNode node=bf.SelectSingleNode("Number");
				    if (node != null)
				    {					    
					    int  ArrayNumber = (int) SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DINT, node.InnerText);
					    this[ArrayNumber] = new ArrayElementDescription(bf);
				    }				
			    }
		    }

		    /// <summary>
		    /// Initializes the texts of all array elements.
		    /// </summary>
		    /// <param name="PXnode">Xmltext of description</param>
		    /// <param name="textlist">Bytes of the text list</param>
            /// <param name="Encoding">Encoding of the text list</param>
            internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
		    {
			    foreach (ArrayElementDescription aed in Values)
			    {
				    aed.initTexts(PXnode, ref textlist, ref Encoding);
			    }
		    }
	    } 
}
