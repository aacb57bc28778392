/*
 * Builds the description of one drive parameter from XML nodes. A parameter-description node
 * supplies the data type, array length, attribute words, unit id, valid values (bit mask, range or
 * enumeration) and default values. A name node plus a byte text list supply the display texts. The
 * XML constructor calls fill, which runs EvalutePd first so the data type and array length are
 * known before any default is converted. initTexts must follow, since it reads the bit-field,
 * array and enumeration state that fill set. initUnitTexts resolves the unit text through a
 * separate unit table, and static helpers convert XML text to typed values, give per-type limits
 * and test or set bits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
    /// <summary>
    /// This class represents the symbol for a parameter symbol within a HwSubModul
    /// </summary>
    internal class SymbolDescription
    {
        #region private members

        private UInt16 m_parameterNr;
        /// <summary>
        /// Unit string read from the Unit node in EvalutePd; initUnitTexts only resolves a unit
        /// text when this is non-null.
        /// </summary>
        private string m_UnitIdText;
        private string m_ShortName;
        private string m_Name;
        private string m_Unit;
        private bool m_IsBitField;
        /// <summary>
        /// Starts as the type passed to the constructor and is replaced by the DataType node when
        /// present; every conversion of min, max and default values uses it.
        /// </summary>
        private DriveSpecificType m_internalType;
        private DOType m_DOType;

        /// <summary>
        /// Min and max stay null for bit-field parameters, because fill only sets them when no
        /// BitMask node exists.
        /// </summary>
        private object m_MinValue;
        private object m_MaxValue;
        /// <summary>
        /// Holds a single converted value, or an object array with ArrayLength entries when
        /// ArrayLength is greater than 1.
        /// </summary>
        private object m_DefaultValue;
        private BitFieldDescriptions m_BitFieldDescriptions;
        private ArrayElementDescriptions m_ArrayElementDescriptions;
        private EnumDescriptions m_EnumDescriptions;

        private int m_ArrayLength;
        /// <summary>
        /// Attribute words read from the Attributes1 and Attributes2 nodes; the flag properties
        /// below each test bits of them.
        /// </summary>
        internal UInt32 m_Attributes1;
        internal UInt32 m_Attributes2;

        #endregion

        /// <summary>
        /// Defaults to true; nothing in this class changes it.
        /// </summary>
        internal bool IsHelpLinkRequired { get; set; } = true;

        #region internal properties

        /// <summary>
        /// Set from the DynArray node in EvalutePd; stays 0 when that node is missing.
        /// </summary>
        internal int DynArraryParmeter { get; private set; }

        /// <summary>
        /// Gets the DS 47 Parameter Number
        /// </summary>
        internal UInt16 ParameterNumber { get { return m_parameterNr; } }

        internal DOType DOType { get { return m_DOType; } }

        internal String Name { get { return m_Name; } }
        internal String ShortName { get { return m_ShortName; } }
        internal String Unit { get { return m_Unit; } }

        /// <summary>
        /// Combines number and name, e.g. parameter 12 named Speed gives "12: Speed"; before
        /// initTexts has set a name it gives "12: ".
        /// </summary>
        internal String HelpText { get { return m_parameterNr.ToString() + ": " + m_Name; } }

        internal bool IsBitField { get { return m_IsBitField; } }

        /// <summary>
        /// Localized name of the data type, with a bit suffix and an enumeration suffix appended
        /// independently, so both can appear together.
        /// </summary>
        internal string DataTypeString
        {
            get
            {
                string s;

                switch (m_internalType)
                {
                    case DriveSpecificType.BOOL:
                        s = new MultiLanguageString("Text_BOOL", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.BYTE:
                        s = new MultiLanguageString("Text_BYTE", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.CHAR:
                        s = new MultiLanguageString("Text_CHAR", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.DINT:
                        s = new MultiLanguageString("Text_DINT", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.DWORD:
                        s = new MultiLanguageString("Text_DWORD", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.INT:
                        s = new MultiLanguageString("Text_INT", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.NONE:
                        s = new MultiLanguageString("Text_NONE", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.REAL:
                        s = new MultiLanguageString("Text_REAL", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.STRING:
                        s = new MultiLanguageString("Text_STRING", typeof(Resources.V90Resources)).ToString();
                        break;
                    case DriveSpecificType.WORD:
                        s = new MultiLanguageString("Text_WORD", typeof(Resources.V90Resources)).ToString();
                        break;
                    // Values not listed above fall back to the NONE text.
                    default:
                        s = new MultiLanguageString("Text_NONE", typeof(Resources.V90Resources)).ToString();
                        break;
                }

                // Bits is only set by initTexts, so before that call the bit suffix is not added
                // even for a bit-field parameter.
                if (Bits != null)
                {
                    s += new MultiLanguageString("Text_BIT_ENUMERATED", typeof(Resources.V90Resources)).ToString();
                }

                if (this.EnumDescriptions != null)
                {
                    s += new MultiLanguageString("Text_ENUMERATED", typeof(Resources.V90Resources)).ToString();
                }

                return s;
            }
        }
        internal DriveSpecificType DataType { get { return m_internalType; } }

        /// <summary>
        /// Gives the enumeration list as a non-generic IList, or null when fill found no Enum node.
        /// </summary>
        internal System.Collections.IList Enumerations
        {
            get
            {
                if (m_EnumDescriptions != null)
                {
                    return m_EnumDescriptions;
                }
                else
                {
                    return null;
                }
            }
        }

        //symbol attribute values

        internal UInt32 DigitsAfterDot { get { return (m_Attributes2 & 0x700) >> 8; } }
        /// <summary>
        /// Each flag tests one bit: ReadOnly is bit 0 of Attributes1, which constructor 1 sets for
        /// read-only arrays; DigitsAfterDot above takes bits 8 to 10 of Attributes2 and shifts them
        /// down, e.g. 0x0300 gives 3.
        /// </summary>
        internal bool ReadOnly { get { return (m_Attributes1 & 0x1) == 0x1; } }
        internal bool OnlySet0 { get { return (m_Attributes1 & 0x2) == 0x2; } }
        internal bool IsMacro { get { return (m_Attributes1 & 0x8) == 0x8; } }
        internal bool NeedsReset { get { return (m_Attributes1 & 0x100) == 0x100; } }
        /// <summary>
        /// WriteInRun and WriteInIbn test the two top bits of Attributes2, bit 30 and bit 31.
        /// </summary>
        internal bool WriteInRun { get { return (m_Attributes2 & 0x40000000) == 0x40000000; } }
        internal bool WriteInIbn { get { return (m_Attributes2 & 0x80000000) == 0x80000000; } }

        // derived properties

        internal EnumDescriptions EnumDescriptions
        {
            get { return m_EnumDescriptions; }
            set { m_EnumDescriptions = value; }
        }
        /// <summary>
        /// ArrayLength is settable, but the defaults built in fill use the value present at that
        /// time.
        /// </summary>
        internal int ArrayLength
        {
            get { return m_ArrayLength; }
            set { m_ArrayLength = value; }
        }
        internal object DefaultValue { get { return m_DefaultValue; } }
        /// <summary>
        /// Bits and ArrayElements stay null until initTexts creates them.
        /// </summary>
        internal BitFieldDescriptions Bits { get { return m_BitFieldDescriptions; } }
        internal ArrayElementDescriptions ArrayElements { get { return m_ArrayElementDescriptions; } }

        /// <summary>
        /// sets a new default value for this symbol description
        /// this is practically the reset to factory default operation
        /// </summary>
        /// <param name="newDefaultValue"></param>
        internal void ResetDefaultValue(ushort newDefaultValue)
        {
            // The stored default becomes a boxed ushort whatever DataType is, replacing any
            // converted value or array.
            m_DefaultValue = newDefaultValue;
        }

        #endregion

        #region public properties

        public object MinValue { get { return m_MinValue; } }
        public object MaxValue { get { return m_MaxValue; } }
        #endregion

        #region constructors

        #region constructor 1
        //for octet string arrays.
        public SymbolDescription(DOType doType, UInt16 parameterNr, DriveSpecificType dataType, int arrayLength, bool readOnly)
        {
            // No XML is read here, so ranges, defaults and texts stay unset.
            m_parameterNr = parameterNr;
            m_internalType = dataType;
            m_ArrayLength = arrayLength;
            m_DOType = doType;
            // The attribute words start at 0, so this increment sets only bit 0, the bit ReadOnly
            // tests.
            if (readOnly)
                m_Attributes1++; //write protection
        }
        #endregion

        #region constructor 2
        //from xml
        public SymbolDescription(XmlNode PDnode, DOType doType, UInt16 parameterNr, DriveSpecificType defaultType, UInt32 defaultAttributes1, UInt32 defaultAttributes2)
        {
            // The passed type and attribute words are only defaults: fill overwrites each one
            // whose node exists in PDnode.
            m_parameterNr = parameterNr;
            m_internalType = defaultType;
            m_Attributes1 = defaultAttributes1;
            m_Attributes2 = defaultAttributes2;
            m_DOType = doType;
            fill(PDnode);
        }
        #endregion

        /// <summary>
        /// Reads valid values in priority order: a BitMask node marks a bit field and supplies the
        /// default; otherwise a Range node supplies min, max and default; otherwise the full range
        /// of the type is used. An Enum node is handled afterwards in every case.
        /// </summary>
        internal void fill(XmlNode PDnode)
        {
            // EvalutePd must run first, because it sets the data type and array length that every
            // conversion below depends on.
            XmlNode node = EvalutePd(PDnode);

            if (node != null)
            {
                SetDefaultValue(node);
            }
            else
            {
                // no bit mask -> valid values optional
                node = PDnode.SelectSingleNode("ValidValues//Range");
                // Without a Range node no default is set here; only an Enum default below can
                // supply one.
                if (node != null)
                {
                    InitRangeMask(node);
                }
                else
                {
                    // no range defined -> use typical range
                    m_MinValue = getMinValue(m_internalType);
                    m_MaxValue = getMaxValue(m_internalType);
                }
            }

            // The // step searches all descendants of ValidValues, so an Enum nested deeper is
            // found too.
            node = PDnode.SelectSingleNode("ValidValues//Enum");
            if (node != null)
            {
                XmlNodeList nodeList = node.SelectNodes("Value");
                m_EnumDescriptions = new EnumDescriptions();
                foreach (XmlNode XmlNode in nodeList)
                {
                    // Each Value is parsed as a 32-bit signed integer regardless of the
                    // parameter's data type.
                    int Enumtokan = (int)ConvertWithInvariantCultureTo(DriveSpecificType.DINT, XmlNode.InnerText);
                    m_EnumDescriptions.Add(new EnumDescription(Enumtokan));
                }
                // A DefaultValue inside Enum replaces any default set from the bit mask or range
                // above; when it is missing, the earlier default stays.
                if (m_ArrayLength <= 1)
                {
                    node = node.SelectSingleNode("DefaultValue");
                    if (node != null)
                    {
                        m_DefaultValue = ConvertWithInvariantCultureTo(m_internalType, node.InnerText);
                    }
                }
                else
                {
                    object[] defaultValue = new object[m_ArrayLength];
                    XmlNode defaultValueNode = node.SelectSingleNode("DefaultValue");
                    node = defaultValueNode;
                    // Array defaults take the first DefaultValue node and the siblings after it in
                    // order; once siblings run out, the remaining entries repeat the first node's
                    // text, e.g. ArrayLength 3 with two values 1 and 2 gives [1, 2, 1].
                    for (int i = 0; i < m_ArrayLength; i++)
                    {
                        if (node != null)
                        {
                            defaultValue[i] = ConvertWithInvariantCultureTo(m_internalType, node.InnerText);
                            // NextSibling is taken regardless of its element name.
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
        }

        // in case that we have a bitfield parameter
        private void SetDefaultValue(XmlNode pd)
        {
            // set bit field property
            m_IsBitField = true;

            // Receives the BitMask node rather than the whole description, and applies the same
            // single or array default rule as fill to its DefaultValue children.
            if (m_ArrayLength <= 1)
            {
                pd = pd.SelectSingleNode("DefaultValue");
                if (pd != null)
                {
                    m_DefaultValue = ConvertWithInvariantCultureTo(m_internalType, pd.InnerText);
                }
            }
            else
            {
                object[] defaultValue = new object[m_ArrayLength];
                XmlNode defaultValueNode = pd.SelectSingleNode("DefaultValue");
                pd = defaultValueNode;
                for (int i = 0; i < m_ArrayLength; i++)
                {
                    if (pd != null)
                    {
                        defaultValue[i] = ConvertWithInvariantCultureTo(m_internalType, pd.InnerText);
                        pd = pd.NextSibling;
                    }
                    else
                    {
                        defaultValue[i] = ConvertWithInvariantCultureTo(m_internalType, defaultValueNode.InnerText);
                    }
                }
                m_DefaultValue = defaultValue;
            }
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
            // Unknown DataType texts map to NONE, for which the conversions below return null.
            if (node != null)
            {
                m_internalType = getDriveSpecificType(node.InnerText);
            }

            node = PDnode.SelectSingleNode("ArrayLength");
            if (node != null)
                m_ArrayLength = (int)ConvertWithInvariantCultureTo(DriveSpecificType.DINT, node.InnerText);

            node = PDnode.SelectSingleNode("DynArray");
            if (node != null)
                DynArraryParmeter = (int)ConvertWithInvariantCultureTo(DriveSpecificType.DINT, node.InnerText);

            node = PDnode.SelectSingleNode("Attributes1");
            // Attribute words are parsed as decimal text and replace the constructor defaults.
            if (node != null)
                m_Attributes1 = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);

            node = PDnode.SelectSingleNode("Attributes2");
            if (node != null)
                m_Attributes2 = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);

            node = PDnode.SelectSingleNode("Unit");
            if (node != null)
                m_UnitIdText = node.InnerText;

            // Returns the BitMask node, or null when there is none, which fill uses to choose the
            // bit-field path.
            node = PDnode.SelectSingleNode("ValidValues//BitMask");
            return node;
        }

        //textlist from PROFIdrive-Module-0
        internal void initTexts(XmlNode PNnode, XmlNode PXnode, ref Byte[] textlist, ref System.Text.Encoding Encoding)
        {
            // Name and ShortName nodes hold references into the text table under PXnode; a
            // reference of 0 means no text, and GetText then leaves the field unchanged.
            UInt32 Name = 0;
            UInt32 ShortName = 0;

            XmlNode node = PNnode.SelectSingleNode("Name");
            if (node != null)
            {
                Name = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
                GetText(PXnode, Name, ref textlist, ref Encoding, ref m_Name);
            }

            node = PNnode.SelectSingleNode("ShortName");
            if (node != null)
            {
                ShortName = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node.InnerText);
                GetText(PXnode, ShortName, ref textlist, ref Encoding, ref m_ShortName);
            }

            // Each sub-description is built from the name node and resolves its own texts from the
            // same byte list, so these steps depend on fill having set the bit-field flag, array
            // length and enumeration list.
            if (m_IsBitField == true)
            {
                m_BitFieldDescriptions = InitBitMask(PNnode);
                m_BitFieldDescriptions.initTexts(PXnode, ref textlist, ref Encoding);
            }
            // Array element descriptions are only built when ArrayLength is above 1.
            if (m_ArrayLength > 1)
            {
                m_ArrayElementDescriptions = InitArrayElementDescriptions(PNnode);
                m_ArrayElementDescriptions.initTexts(PXnode, ref textlist, ref Encoding);
            }
            if (m_EnumDescriptions != null)
            {
                InitEnums(m_EnumDescriptions, PNnode);
                m_EnumDescriptions.initTexts(PXnode, ref textlist, ref Encoding);
            }
        }

        //textlist of Unit from PROFIdrive-Module-0

        public void initUnitTexts(XmlNode MTNode, XmlNode MXnode, ref Byte[] textlist, ref System.Text.Encoding Encoding)
        {
            if (this.m_UnitIdText != null)
            {
                // getUnitId returns 0 when no matching unit exists, and GetText returns early on
                // 0, so Unit then stays null.
                UInt32 unitId = getUnitId(MTNode, this.m_UnitIdText);
                GetText(MXnode, unitId, ref textlist, ref Encoding, ref this.m_Unit);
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

        /// <summary>
        /// Receives the Range node; a missing MinValue or MaxValue falls back to the type limit on
        /// its own, e.g. only MinValue 10 on an INT gives min 10 and max 32767.
        /// </summary>
        private void InitRangeMask(XmlNode PDnode)
        {
            XmlNode node = PDnode.SelectSingleNode("MinValue");
            if (node != null)
            {
                m_MinValue = ConvertWithInvariantCultureTo(m_internalType, node.InnerText);
            }
            else
            {
                m_MinValue = getMinValue(m_internalType);
            }
            node = PDnode.SelectSingleNode("MaxValue");
            if (node != null)
            {
                m_MaxValue = ConvertWithInvariantCultureTo(m_internalType, node.InnerText);
            }
            else
            {
                m_MaxValue = getMaxValue(m_internalType);
            }
            // Defaults follow the same single or array rule as in fill, read from children of the
            // Range node.
            if (m_ArrayLength <= 1)
            {
                node = PDnode.SelectSingleNode("DefaultValue");
                if (node != null)
                {
                    m_DefaultValue = ConvertWithInvariantCultureTo(m_internalType, node.InnerText);
                }
            }
            else
            {
                object[] defaultValue = new object[m_ArrayLength];
                XmlNode defaultValueNode = PDnode.SelectSingleNode("DefaultValue");
                node = defaultValueNode;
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

        /// <summary>
        /// Takes the reference-th Reference child of PXNode (XPath positions start at 1) and uses
        /// the offset in the element after it as the start in textlist. The end is the offset after
        /// the next Reference, skipping entries whose offset is UInt32.MaxValue, or the list length
        /// after the last entry. The bytes in between are decoded with the given encoding, e.g.
        /// offsets 40 and 52 decode bytes 40 to 51, and text is only overwritten when decoding
        /// succeeds.
        /// </summary>
        public static void GetText(XmlNode PXNode, UInt32 reference, ref Byte[] textlist, ref System.Text.Encoding Encoding, ref string text)
        {
            if (reference == 0)
                return;

            string text1 = null;


            string search1 = "./Reference[" + reference.ToString() + "]";

            // Search for the reference element containing the search1 string
            XmlNode node1 = PXNode.SelectSingleNode(search1);
            if (node1 != null)
            {
                XmlNode node2 = node1.NextSibling;
                UInt32 offset1 = (UInt32)ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, node2.InnerText);
                // It was discovered that offset can be -1 instead of 0, so we're checking for it here
                if (offset1 == UInt32.MaxValue)
                {
                    return;
                }

                // Calculation of the end of the text ( in fact, the start of the next text )
                UInt32 offset2 = (UInt32)textlist.Length;

                // Walks pairs forward: the next sibling is taken as the next reference and the one
                // after it as its offset, repeating while that offset is UInt32.MaxValue.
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

                // A range outside textlist throws ArgumentOutOfRangeException, which is caught so
                // text keeps its previous value.
                try
                {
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
            // The unit string is placed inside double quotes in the XPath to match a
            // UnitDescription whose Unit child equals it; that element's Symbol child gives the
            // id.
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
                // 0 signals that no unit was found, and GetText treats it as no text.
                return 0;
            }
        }

        #endregion

        #region public helper methods

        /// <summary>
        /// Returns the lowest value of each numeric type boxed in that type, except REAL, which
        /// uses decimal.MinValue; types without a case give null.
        /// </summary>
        public static object getMinValue(DriveSpecificType type)
        {
            switch (type)
            {
                case DriveSpecificType.CHAR: return Convert.ToByte((byte)0);
                case DriveSpecificType.WORD: return Convert.ToUInt16((ushort)0);
                case DriveSpecificType.INT: return Convert.ToInt16((short)System.Int16.MinValue);
                case DriveSpecificType.DWORD: return Convert.ToUInt32((uint)0);
                case DriveSpecificType.DINT: return Convert.ToInt32((int)System.Int32.MinValue);
                case DriveSpecificType.REAL: return Convert.ToDecimal(decimal.MinValue);

            }
            return null;
        }
        /// <summary>
        /// Mirrors getMinValue, e.g. WORD gives 65535 and INT 32767; REAL uses decimal.MaxValue and
        /// types without a case give null.
        /// </summary>
        public static object getMaxValue(DriveSpecificType type)
        {
            switch (type)
            {
                case DriveSpecificType.CHAR: return Convert.ToByte((byte)0xFF);
                case DriveSpecificType.WORD: return Convert.ToUInt16((ushort)0xFFFF);
                case DriveSpecificType.INT: return Convert.ToInt16((short)0x7FFF);
                case DriveSpecificType.DWORD: return Convert.ToUInt32((uint)UInt32.MaxValue);
                case DriveSpecificType.DINT: return Convert.ToInt32((int)System.Int32.MaxValue);
                case DriveSpecificType.REAL: return Convert.ToDecimal(decimal.MaxValue);

            }
            return null;
        }
        /// <summary>
        /// Converts o to UInt32 and tests one bit, e.g. o = 5 and bitIndex 2 give mask 4 and true.
        /// </summary>
        internal static bool getBit(object o, int bitIndex)
        {
            UInt32 mask;
            mask = (UInt32)1 << (ushort)bitIndex;
            return (Convert.ToUInt32(o) & mask) != 0;
        }
        /// <summary>
        /// Returns a boxed UInt32 whatever the type of o; clearing XORs the bit out of an all-ones
        /// mask, e.g. clearing bit 0 of 5 gives 4.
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
                bit = UInt32.MaxValue ^ bit;
                return (mask & bit);
            }
        }

        /// <summary>
        /// Parses text for the given type, using the current culture for REAL; format and overflow
        /// errors are passed to ExceptionHelper and give null, as do types without a case.
        /// </summary>
        internal static object ConvertTo(DriveSpecificType type, string text)
        {
            try
            {
                switch (type)
                {
                    case DriveSpecificType.CHAR: return Convert.ToByte(text);
                    case DriveSpecificType.WORD: return Convert.ToUInt16(text);
                    case DriveSpecificType.INT: return Convert.ToInt16(text);
                    case DriveSpecificType.DWORD: return Convert.ToUInt32(text);
                    case DriveSpecificType.DINT: return Convert.ToInt32(text);
                    case DriveSpecificType.REAL: return Convert.ToSingle(text);
                }
                return null;
            }
            catch (FormatException e)
            {
                ExceptionHelper.handleException(e);
                return null;
            }
            catch (OverflowException e)
            {
                ExceptionHelper.handleException(e);
                return null;
            }
        }
        /// <summary>
        /// Uses the same type mapping, but REAL is parsed with "." as the decimal separator
        /// whatever the machine culture, e.g. "1.5" gives 1.5f. Only OverflowException is handled
        /// and yields null; a FormatException is not caught here.
        /// </summary>
        public static object ConvertWithInvariantCultureTo(DriveSpecificType type, string text)
        {
            try
            {
                switch (type)
                {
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
                ExceptionHelper.handleException(e);
                return null;
            }
        }

        /// <summary>
        /// Matches the exact, case-sensitive names; any other string gives BOP_ACCESS_NONE.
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
        /// Maps the type names used in DataType nodes; unknown names give NONE, and BOOL, BYTE and
        /// STRING are never produced here.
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
        /// ASCII maps to STRING and Asterisk to ASTERISK; anything else gives NONE.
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
        #endregion
    }
}
