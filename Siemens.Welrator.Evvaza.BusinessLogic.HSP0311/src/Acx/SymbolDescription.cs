/*
 * Builds the description of one drive parameter from the package's XML. The constructor starts
 * from the Const defaults and lets the PD node's DisplayType, DriveAccessLevel and
 * InternalAttributes override them; fill then reads the data type, array length, attributes, unit
 * id, bit mask, range and enum with their default values. Texts come in separate calls: initTexts,
 * initUnitTexts and initParamHelpTexts take a reference number from a PN, MT or PH node, and
 * GetText cuts the text out of a byte text list. initTexts depends on the bit field, array and
 * enum state that fill has set. The static helpers convert the package's strings and test or set
 * single bits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
    /// <summary>
    /// Description of one drive parameter, read from the parameter description package (PD file),
    /// with its texts (PN/PX), unit (MT/MX) and help text (PH/PY).
    /// </summary>
    internal class SymbolDescription
    {
        private UInt16 m_parameterNr;
        private string m_UnitIdText;
        private string m_ShortName;
        private string m_Name;
        private string m_DialogName;
        private string m_HelpText;
        private string m_Unit;
        private bool m_IsBitField;
        /// <summary>
        /// Starts as the Const default and is replaced by the PD node's DataType in EvalutePd; an
        /// unknown type name gives NONE, for which ConvertWithInvariantCultureTo returns null.
        /// </summary>
        private DriveSpecificType m_internalType;
        private DOType m_DOType;
        private DisplayType m_DisplayType;
        private DriveAccessLevel m_AccessLevel;

        private object m_DefaultValue;
        /// <summary>
        /// Set only by initTexts, and only when fill found a bit mask; it is null before that and
        /// for all other parameters.
        /// </summary>
        private BitFieldDescriptions m_BitFieldDescriptions;
        /// <summary>
        /// Set only by initTexts for arrays (length above 1).
        /// </summary>
        private ArrayElementDescriptions m_ArrayElementDescriptions;
        /// <summary>
        /// Created by fill when the PD node has an enum; IsEnum also needs at least one value in
        /// it.
        /// </summary>
        private EnumDescriptions m_EnumDescriptions;
        /// <summary>
        /// 0 when the package gives no ArrayLength; only values above 1 count as an array in
        /// IsArray, ReadDefaultValue and initTexts.
        /// </summary>
        private int m_ArrayLength;

        /// <summary>
        /// Bit 0 marks a read-only parameter (see ReadOnly); a PD entry replaces the Const default
        /// in EvalutePd.
        /// </summary>
        internal UInt32 m_Attributes1;
        internal UInt32 m_Attributes2;
        internal UInt32 m_InternalAttributes;

        /// <summary>
        /// From the PD node of a parameter; the other arguments are the defaults of the Const section
        /// that the node's own entries override.
        /// </summary>
        public SymbolDescription(XmlNode PDnode, DOType doType, UInt16 parameterNr, DriveSpecificType defaultType, DisplayType defaultDisplayType,
            UInt32 defaultAttributes1, UInt32 defaultAttributes2, UInt32 defaultInternalAttributes, DriveAccessLevel defaultAccessLevel)
        {
            m_parameterNr = parameterNr;
            m_internalType = defaultType;
            m_DisplayType = defaultDisplayType;
            m_Attributes1 = defaultAttributes1;
            m_Attributes2 = defaultAttributes2;
            m_InternalAttributes = defaultInternalAttributes;
            m_AccessLevel = defaultAccessLevel;
            m_DOType = doType;
            // The display type, access level and internal attributes are read here, while the data
            // type, array length and attributes are read in EvalutePd; either way, the node's own
            // entry overrides the Const default.
            XmlNode node = PDnode.SelectSingleNode("DisplayType");
            if (node != null)
                m_DisplayType = getDisplayType(node.InnerText);
            node = PDnode.SelectSingleNode("DriveAccessLevel");
            if (node != null)
                m_AccessLevel = getAccessLevel(node.InnerText);
            node = PDnode.SelectSingleNode("InternalAttributes");
            if (node != null)
                m_InternalAttributes = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
            // Runs last, after the other fields have their defaults.
            fill(PDnode);
        }

        internal UInt16 ParameterNumber { get { return m_parameterNr; } }
        internal DOType DOType { get { return m_DOType; } }
        internal String Name { get { return m_Name; } }
        internal String ShortName { get { return m_ShortName; } }
        internal String Unit { get { return m_Unit; } }
        internal String HelpText { get { return m_HelpText; } }
        internal DisplayType DisplayType { get { return m_DisplayType; } }
        internal DriveAccessLevel AccessLevel { get { return m_AccessLevel; } }

        /// <summary>The name shown in dialogs: the dialog name where the package gives one, else the name.</summary>
        internal String DialogName
        {
            get
            {
                if (!String.IsNullOrEmpty(m_DialogName))
                    return m_DialogName.Trim();
                return String.IsNullOrEmpty(m_Name) ? String.Empty : m_Name.Trim();
            }
        }

        internal bool IsBitField { get { return m_IsBitField; } }
        internal bool IsArray { get { return m_ArrayLength > 1; } }
        internal bool IsString { get { return m_DisplayType == DisplayType.STRING; } }
        internal bool IsEnum { get { return m_EnumDescriptions != null && m_EnumDescriptions.Count > 0; } }
        internal DriveSpecificType DataType { get { return m_internalType; } }

        /// <summary>
        /// Only bit 0 is tested: for example, 0x5 is read-only and 0x4 is not.
        /// </summary>
        internal bool ReadOnly { get { return (m_Attributes1 & 0x1) == 0x1; } }

        internal EnumDescriptions EnumDescriptions { get { return m_EnumDescriptions; } }
        internal int ArrayLength { get { return m_ArrayLength; } }
        internal object DefaultValue { get { return m_DefaultValue; } }
        internal BitFieldDescriptions Bits { get { return m_BitFieldDescriptions; } }
        internal ArrayElementDescriptions ArrayElements { get { return m_ArrayElementDescriptions; } }

        /// <summary>
        /// The parameter's number as the drive shows it, e.g. "p2200", "r947[3]" or "p722.1":
        /// r for a read-only parameter, then the array index and the bit where given (not negative).
        /// </summary>
        internal string GetNumberName(int arrayIndex, int bitIndex)
        {
            // Negative indices leave their part out; both can be given together, for example
            // arrayIndex 0 and bitIndex 1 on writable parameter 722 give "p722[0].1".
            string name = (ReadOnly ? "r" : "p") + m_parameterNr.ToString();
            if (arrayIndex >= 0)
                name += "[" + arrayIndex.ToString() + "]";
            if (bitIndex >= 0)
                name += "." + bitIndex.ToString();
            return name;
        }

        /// <summary>The text of an enumeration value, e.g. "[1] Text"; the value itself when it is not listed.</summary>
        internal string GetEnumText(object value)
        {
            if (value == null)
                return null;
            // A null value returns null before this point; Convert.ToInt32 throws for a value that
            // is not numeric or is out of int range.
            int id = Convert.ToInt32(value);
            EnumDescription description;
            if (m_EnumDescriptions != null && m_EnumDescriptions.TryGetValue(id, out description))
                return description.ToString();
            // An unlisted value gives only the bracketed number, so 7 gives "[7]".
            return "[" + id.ToString() + "]";
        }

        internal void fill(XmlNode PDnode)
        {
            // EvalutePd reads the data type and array length first, because the default values
            // below are converted with them.
            XmlNode node = EvalutePd(PDnode);

            // A bit mask takes precedence, so a range default is only read for parameters without
            // one. The panels take the limits from the property adapters, not from here.
            if (node != null)
            {
                SetDefaultValue(node);
            }
            else
            {
                // no bit mask -> valid values optional
                node = PDnode.SelectSingleNode("ValidValues//Range");
                if (node != null)
                {
                    ReadDefaultValue(node);
                }
            }

            // The enum is read whether or not a bit mask or range was found; when the enum node
            // has a DefaultValue, that value replaces any default read before.
            node = PDnode.SelectSingleNode("ValidValues//Enum");
            if (node != null)
            {
                XmlNodeList nodeList = node.SelectNodes("Value");
                m_EnumDescriptions = new EnumDescriptions();
                foreach (XmlNode XmlNode in nodeList)
                {
                    // Each Value becomes a key holding an EnumDescription of the same number; a
                    // repeated value replaces the earlier entry. Texts are added later by
                    // initTexts.
                    int Enumtokan = (int)ConvertWithInvariantCultureTo(DriveSpecificType.DINT, XmlNode.InnerText);
                    m_EnumDescriptions[Enumtokan] = new EnumDescription(Enumtokan);
                }
                ReadDefaultValue(node);
            }
        }

        /// <summary>
        /// Reads the DefaultValue of a BitMask, Range or Enum node. For an array it reads
        /// consecutive DefaultValue siblings; when they run out, the first default fills the
        /// remaining slots, e.g. defaults 1 and 2 with length 4 give 1, 2, 1, 1.
        /// </summary>
        private void ReadDefaultValue(XmlNode validValues)
        {
            XmlNode defaultValueNode = validValues.SelectSingleNode("DefaultValue");
            // An array length of 0 or 1 both mean a scalar default; without a DefaultValue node,
            // the scalar default stays as it was.
            if (m_ArrayLength <= 1)
            {
                if (defaultValueNode != null)
                {
                    m_DefaultValue = ConvertWithInvariantCultureTo(m_internalType, defaultValueNode.InnerText);
                }
            }
            else
            {
                object[] defaultValue = new object[m_ArrayLength];
                XmlNode node = defaultValueNode;
                for (int i = 0; i < m_ArrayLength; i++)
                {
                    if (node != null)
                    {
                        defaultValue[i] = ConvertWithInvariantCultureTo(m_internalType, node.InnerText);
                        node = node.NextSibling;
                    }
                    else
                    {
                        defaultValue[i] = ConvertWithInvariantCultureTo(m_internalType, defaultValueNode.InnerText);
                    }
                }
                m_DefaultValue = defaultValue;
            }
        }

        // in case that we have a bitfield parameter
        private void SetDefaultValue(XmlNode pd)
        {
            // set bit field property
            m_IsBitField = true;

            ReadDefaultValue(pd);
        }

        /// <summary>
        /// Evaluate the parameter description node in the xml file.
        /// This function check the existence of Bit Field
        /// </summary>
        /// <param name="PDnode">The PD node.</param>
        /// <returns></returns>
        private XmlNode EvalutePd(XmlNode PDnode)
        {

            //DataType
            XmlNode node = PDnode.SelectSingleNode("DataType");
            // Unknown DataType strings give NONE.
            if (node != null)
            {
                m_internalType = getDriveSpecificType(node.InnerText);
            }

            node = PDnode.SelectSingleNode("ArrayLength");
            if (node != null)
                m_ArrayLength = (int)ConvertWithInvariantCultureTo(DriveSpecificType.DINT, node.InnerText);

            node = PDnode.SelectSingleNode("Attributes1");
            if (node != null)
                m_Attributes1 = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);

            node = PDnode.SelectSingleNode("Attributes2");
            if (node != null)
                m_Attributes2 = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);

            node = PDnode.SelectSingleNode("Unit");
            if (node != null)
                m_UnitIdText = node.InnerText;

            // Whether this node exists decides, in fill, between the bit-field default and the
            // range default.
            node = PDnode.SelectSingleNode("ValidValues//BitMask");
            return node;
        }

        //textlist from PROFIdrive-Module-0
        internal void initTexts(XmlNode PNnode, XmlNode PXnode, ref Byte[] textlist, ref System.Text.Encoding Encoding)
        {
            UInt32 Name = 0;
            UInt32 ShortName = 0;

            XmlNode node = PNnode.SelectSingleNode("Name");
            if (node != null)
            {
                Name = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
                // A reference of 0 makes GetText return at once, so the name stays as it was.
                GetText(PXnode, Name, ref textlist, ref Encoding, ref m_Name);
            }

            node = PNnode.SelectSingleNode("ShortName");
            if (node != null)
            {
                ShortName = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
                GetText(PXnode, ShortName, ref textlist, ref Encoding, ref m_ShortName);
            }

            node = PNnode.SelectSingleNode("DialogName");
            if (node != null)
            {
                UInt32 dialogName = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
                GetText(PXnode, dialogName, ref textlist, ref Encoding, ref m_DialogName);
            }

            // The element descriptions are built from the PN node and rely on the bit field flag,
            // array length and enum keys that fill set from the PD node.
            if (m_IsBitField == true)
            {
                m_BitFieldDescriptions = InitBitMask(PNnode);
                m_BitFieldDescriptions.initTexts(PXnode, ref textlist, ref Encoding);
            }
            if (m_ArrayLength > 1)
            {
                m_ArrayElementDescriptions = InitArrayElementDescriptions(PNnode);
                m_ArrayElementDescriptions.initTexts(PXnode, ref textlist, ref Encoding);
            }
            if (m_EnumDescriptions != null)
            {
                // The enum keys come from fill; here they get their PN data and then their texts.
                InitEnums(m_EnumDescriptions, PNnode);
                m_EnumDescriptions.initTexts(PXnode, ref textlist, ref Encoding);
            }
        }

        //textlist of Unit from PROFIdrive-Module-0

        public void initUnitTexts(XmlNode MTNode, XmlNode MXnode, ref Byte[] textlist, ref System.Text.Encoding Encoding)
        {
            // A parameter without a Unit entry keeps a null unit.
            if (this.m_UnitIdText != null)
            {
                // An unknown unit gives id 0, for which GetText leaves m_Unit unchanged.
                UInt32 unitId = getUnitId(MTNode, this.m_UnitIdText);
                GetText(MXnode, unitId, ref textlist, ref Encoding, ref this.m_Unit);
            }
        }

        /// <summary>Help text of the parameter from the PH file, resolved in the PY text list.</summary>
        internal void initParamHelpTexts(XmlNode PHnode, XmlNode PYnode, ref Byte[] textlist, ref System.Text.Encoding Encoding)
        {
            XmlNode node = PHnode.SelectSingleNode("Text");
            if (node != null)
            {
                UInt32 help = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
                GetText(PYnode, help, ref textlist, ref Encoding, ref m_HelpText);
            }
        }

        private void InitEnums(EnumDescriptions enumDescriptions, XmlNode PNnode)
        {
            enumDescriptions.initEnumDescriptions(PNnode);
        }

        private BitFieldDescriptions InitBitMask(XmlNode PNnode)
        {
            return new BitFieldDescriptions(PNnode);
        }

        private ArrayElementDescriptions InitArrayElementDescriptions(XmlNode PNnode)
        {
            return new ArrayElementDescriptions(PNnode);
        }

        public static void GetText(XmlNode PXNode, UInt32 reference, ref Byte[] textlist, ref System.Text.Encoding Encoding, ref string text)
        {
            // Reference 0 means no text, and the ref string is left as it is.
            if (reference == 0)
                return;

            string text1 = null;


            // XPath positions start at 1, so reference 5 selects the fifth Reference child of the
            // PX node.
            string search1 = "./Reference[" + reference.ToString() + "]";

            // Search for the reference element containing the search1 string
            XmlNode node1 = PXNode.SelectSingleNode(search1);
            if (node1 != null)
            {
                // The element after a Reference holds its start offset in the byte list; Reference
                // and offset elements alternate.
                XmlNode node2 = node1.NextSibling;
                UInt32 offset1 = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node2.InnerText);
                // It was discovered that offset can be -1 instead of 0, so we're checking for it here
                if (offset1 == UInt32.MaxValue)
                {
                    return;
                }

                // Calculation of the end of the text ( in fact, the start of the next text )
                UInt32 offset2 = (UInt32)textlist.Length;

                // The end is the next entry's offset, skipping entries whose offset is -1
                // (UInt32.MaxValue); after the last entry it is the length of the list. Example:
                // offsets 10, -1 and 25 give the first entry bytes 10 to 24, which is 15 bytes.
                do
                {
                    node1 = node2.NextSibling;
                    if (node1 != null)
                    {
                        node2 = node1.NextSibling;
                        offset2 = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node2.InnerText);
                    }
                    else
                    {
                        offset2 = (UInt32)textlist.Length;
                    }
                } while (offset2 == UInt32.MaxValue);

                try
                {
                    // The passed encoding decides how the bytes become characters; a range outside
                    // the list, including an end below the start, throws
                    // ArgumentOutOfRangeException and leaves the text unchanged.
                    text1 = Encoding.GetString(textlist, (int)offset1, (int)(offset2 - offset1));
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }

            if (text1 != null)
            {
                text = text1;
            }

        }

        /// <summary>
        /// gets the CYVETRA unit Id from the DU MT file for a given unit string
        /// </summary>
        /// <param name="MTnode"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private UInt32 getUnitId(XmlNode MTnode, string unit)
        {
            // Matches the UnitDescription whose Unit child equals the unit text.
            string search1 = "./UnitDescription[Unit=\"" + unit + "\"]";
            XmlNode node1 = MTnode.SelectSingleNode(search1);

            if (node1 != null)
            {
                node1 = node1.SelectSingleNode("Symbol");
            }
            if (node1 != null)
            {
                return (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node1.InnerText);
            }
            else
            {
                // 0 stands for no unit and makes GetText return at once.
                return 0;
            }
        }




        /// <summary>
        /// Tests one bit of any value Convert.ToUInt32 accepts, so getBit(5, 2) is true; C# uses
        /// only the low five bits of a 32-bit shift count, so index 32 tests bit 0.
        /// </summary>
        internal static bool getBit(object o, int bitIndex)
        {
            UInt32 mask;
            mask = (UInt32)1 << (ushort)bitIndex;
            return (Convert.ToUInt32(o) & mask) != 0;
        }
        /// <summary>
        /// Returns a boxed UInt32, whatever type was passed in: setBit((ushort)4, 0, true) gives
        /// 5u.
        /// </summary>
        internal static object setBit(object o, int bitIndex, bool value)
        {
            UInt32 mask = Convert.ToUInt32(o);
            UInt32 bit = (UInt32)1 << (ushort)bitIndex;
            if (value)
            {
                return (mask | bit);
            }
            else
            {
                // XOR with all ones turns the single bit into a mask that keeps every other bit.
                bit = UInt32.MaxValue ^ bit;
                return (mask & bit);
            }
        }

        /// <summary>
        /// Integer types are parsed by Convert with the current culture; REAL uses a
        /// NumberFormatInfo whose decimal separator is ".", so "1.5" gives 1.5f. NONE, BOOL, BYTE
        /// and STRING have no case and give null, as does an overflow; a format error is not caught
        /// here and reaches the caller.
        /// </summary>
        public static object ConvertWithInvariantCultureTo(DriveSpecificType type, string text)
        {
            try
            {
                switch (type)
                {
                    // CHAR is an unsigned byte and matches the package's UInt8 in
                    // getDriveSpecificType.
                    case DriveSpecificType.CHAR: return Convert.ToByte(text);
                    case DriveSpecificType.WORD: return Convert.ToUInt16(text);
                    case DriveSpecificType.INT: return Convert.ToInt16(text);
                    case DriveSpecificType.DWORD: return Convert.ToUInt32(text);
                    case DriveSpecificType.DINT: return Convert.ToInt32(text);
                    case DriveSpecificType.REAL:
                        {
                            var nfi = new System.Globalization.NumberFormatInfo();
                            nfi.NumberDecimalSeparator = ".";
                            return Convert.ToSingle(text, nfi);
                        }
                }
                return null;
            }
            catch (OverflowException e)
            {
                                return null;
            }
        }

        /// <summary>
        /// Any string not listed, including "BOP_ACCESS_NONE", gives BOP_ACCESS_NONE.
        /// </summary>
        public static DriveAccessLevel getAccessLevel(string acxType)
        {
            switch (acxType)
            {
                case "NO_BOP_ACCESS": return DriveAccessLevel.NO_BOP_ACCESS;
                case "BOP_ACCESS_L1": return DriveAccessLevel.BOP_ACCESS_L1;
                case "BOP_ACCESS_L2": return DriveAccessLevel.BOP_ACCESS_L2;
                case "BOP_ACCESS_L3": return DriveAccessLevel.BOP_ACCESS_L3;
                case "BOP_ACCESS_L4": return DriveAccessLevel.BOP_ACCESS_L4;
                case "BOP_ACCESS_FACTORY": return DriveAccessLevel.BOP_ACCESS_FACTORY;
                case "HIDDEN_MACRO": return DriveAccessLevel.HIDDEN_MACRO;
                case "HIDDEN_DEFAULT": return DriveAccessLevel.HIDDEN_DEFAULT;

            }
            return DriveAccessLevel.BOP_ACCESS_NONE;
        }
        /// <summary>
        /// Never returns BOOL, BYTE or STRING; any type name not listed gives NONE.
        /// </summary>
        public static DriveSpecificType getDriveSpecificType(string acxType)
        {
            switch (acxType)
            {
                case "UInt8": return DriveSpecificType.CHAR;
                case "UInt16": return DriveSpecificType.WORD;
                case "Int16": return DriveSpecificType.INT;
                case "UInt32": return DriveSpecificType.DWORD;
                case "Int32": return DriveSpecificType.DINT;
                case "Float32": return DriveSpecificType.REAL;
            }
            return DriveSpecificType.NONE;
        }
        /// <summary>
        /// The package's "ASCII" maps to STRING, which makes IsString true.
        /// </summary>
        public static DisplayType getDisplayType(string acxType)
        {
            switch (acxType)
            {
                case "BICO": return DisplayType.BICO;
                case "Binary": return DisplayType.Binary;
                case "Decimal": return DisplayType.Decimal;
                case "HEX": return DisplayType.HEX;
                case "ASCII": return DisplayType.STRING;
                case "Asterisk": return DisplayType.ASTERISK;
            }
            return DisplayType.NONE;
        }
    }
}
