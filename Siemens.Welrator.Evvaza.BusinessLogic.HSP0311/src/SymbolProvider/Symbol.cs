using System;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider
{
    /// <summary>
    /// Identifies a parameter instance by DO id, parameter number and array index, compared in that
    /// order.
    /// </summary>
    internal struct SymbolIdentification : IComparable
    {
        public ushort DOId;
        public ushort ParameterNumber;
        public ushort ArrayIndex;
        /// <summary>Number of array elements from ArrayIndex on.</summary>
        public ushort Count;
        /// <summary>The drive object type of the DO id.</summary>
        public DOType DOType { get { return (DOType)DOId; } }

        public SymbolIdentification(ushort instanceId, ushort parameterNr)
        {
            ParameterNumber = parameterNr;
            DOId = instanceId;
            // Index 0 addresses the first element, or the whole value of a non-array parameter.
            ArrayIndex = 0;
        }

        public SymbolIdentification(ushort instanceId, ushort parameterNr, ushort arrayIndex)
        {
            ParameterNumber = parameterNr;
            DOId = instanceId;
            ArrayIndex = arrayIndex;
        }

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            SymbolIdentification si = (SymbolIdentification)obj;
            if (DOId < si.DOId)
            {
                return -1;
            }
            else if (DOId > si.DOId)
            {
                return 1;
            }
            else
            {
                if (ParameterNumber < si.ParameterNumber)
                {
                    return -1;
                }
                else if (ParameterNumber > si.ParameterNumber)
                {
                    return 1;
                }
                else
                {
                    if (ArrayIndex < si.ArrayIndex)
                    {
                        return -1;
                    }
                    else if (ArrayIndex > si.ArrayIndex)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// Represents a drive parameter symbol together with its current value.
    /// </summary>
    internal class Symbol : IComparable
    {
        private SymbolDescription m_SD;
        private ushort m_ArrayIndex;
        private ushort m_DOId;
        private ushort m_Count;
        private byte m_LastAccessResult;
        private Symbols m_Symbols;
        private object m_value;
        private bool m_bOnline;

        /// <summary>
        /// Raised when the value of the symbol has changed.
        /// </summary>
        internal EventHandler ValueChangedEvent;

        /// <summary>
        /// Raised when the last access result reports an error.
        /// </summary>
        internal EventHandler AccessResultChanged;
    
        #region Properties

        /// <summary>
        /// Gets the symbols count.
        /// </summary>
        internal ushort Count
        {
            get { return m_Count; }
        }

        /// <summary>
        /// Gets the DO ID of a symbol.
        /// </summary>
        internal ushort DOId
        {
            get { return m_DOId; }
        }

        /// <summary>
        /// Gets the DO type of a symbol.
        /// </summary>
        internal DOType DOType
        {
            get { return m_SD.DOType; }
        }

        /// <summary>
        /// Gets the data type of a symbol.
        /// </summary>
        internal Acx.DriveSpecificType DataType
        {
            get { return m_SD.DataType; }
        }

        /// <summary>
        /// Gets the default value of the symbol.
        /// </summary>
        internal object DefaultValue
        {
            get { return m_SD.DefaultValue; }
        }

        /// <summary>
        /// Get or set last access result of this symbol.
        /// </summary>
        internal byte LastAccessResult
        {
            get { return (m_LastAccessResult); }
            set
            {
                if (value != m_LastAccessResult)
                {
                    // A change to a value other than 0 and 255 is stored only when an
                    // AccessResultChanged handler is attached; with no handler, such values fall
                    // through to the plain assignment below.
                    if ((AccessResultChanged != null) && (value != 0) && (value != 255))
                    {
                        m_LastAccessResult = value;

                        AccessResultChanged(this, null);
                    }
                    else if ((m_LastAccessResult == 0) && (value == 255))
                    {
                        m_LastAccessResult = value;

                        if (ValueChangedEvent != null)
                        {
                            ValueChangedEvent(this, null);
                        }
                    }
                    else
                    {
                        m_LastAccessResult = value;
                    }
                }
            }
        }


        /// <summary>
        /// Gets the symbol/parameter number.
        /// </summary>
        internal ushort ParameterNumber
        {
            get { return m_SD.ParameterNumber; }
        }

        /// <summary>
        /// Gets the symbol/parameter array index.
        /// </summary>
        internal ushort ArrayIndex
        {
            get { return m_ArrayIndex; }
        }

        /// <summary>
        /// Gets the symbol description identification.
        /// </summary>
        internal SymbolDescription SymbolDescription
        {
            get { return m_SD; }
        }

        /// <summary>
        /// Gets a value indicating if the symbol/the session is online.
        /// </summary>
        internal bool IsOnline
        {
            get { return m_bOnline; }
            set { m_bOnline = value; }
        }

        /// <summary>
        /// Gets or sets the symbols current values - either for a complete array or for a single symbol
        /// within the symbol array.
        /// </summary>
        /// <remarks>
        /// If a single symbol within a symbol index is requested the implementation will provide the default value.
        /// If the range of a DO with more than one symbol is requested the implementation will provide the values
        /// of each symbol within the symol range.
        /// E.g. symbol range 4 will always return an array of 4 elements.
        /// </remarks>
        internal object[] CurrentValues
        {
            get
            {

                // Online and read-only symbols return their stored value, possibly null; only
                // offline writable symbols get defaults.
                if (m_value != null)
                {
                    return m_value as object[];
                }
                else if (IsOnline == true)
                {
                    return m_value as object[];
                }
                else  if (m_SD.ReadOnly)
                {
                    return m_value as object[];
                }
                else
                {
                    // The defaults are copied so later edits to the array do not alter the
                    // description's default; this assumes DefaultValue is an object array,
                    // otherwise it throws.
                    m_value = new object[(m_SD.DefaultValue as object[]).Length];
                    (m_SD.DefaultValue as object[]).CopyTo((object[])m_value, 0);
                }
                return m_value as object[];
            }
            set
            {
                // The same store as CurrentValue: the array is converted element by element.
                CurrentValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the symbols current value.
        /// </summary>
        /// <remarks>
        /// If the symbol is a symbol array this value will be the default value.
        /// 
        /// Getter:
        /// If the symbol is a symbol array this value will be the default value.
        /// Setter:
        /// If the symbol is a symbol array and a single symbol will be set (symbol index > 0) the symbol index will
        /// determine which element within the array will be set.
        /// 
        /// </remarks>
        internal object CurrentValue
        {
            get
            {
                // The getter does not convert; offline writable symbols return the description
                // default itself, not a copy.
                if (m_value != null)
                {
                    return m_value;
                }
                else if (IsOnline == true)
                {
                    return m_value;
                }
                else if (m_SD.ReadOnly)
                {
                    return m_value;
                }
                else 
                {
                    return m_SD.DefaultValue;
                }
            }
            set
            {
                // Clearing always raises ValueChangedEvent, even if the value was already null.
                if (value == null)
                {
                    m_value = null;
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent(this, null);
                    }
                }
                else
                {
                    object newValue = ConvertTo(m_SD.DataType, value);
                    // An equal value is still pushed while online with access result 0, so
                    // listeners are refreshed after each successful read.
                    if (!Utilities.EqualValue(m_value, newValue) || ((m_LastAccessResult == 0) && IsOnline))
                    {
                        m_value = newValue;
                        if (ValueChangedEvent != null)
                        {
                            ValueChangedEvent(this, null);
                        }
                    }
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="Symbol"/> class.
        /// </summary>
        /// <param name="symbols">The owning symbol collection.</param>
        /// <param name="bIsOnline">if set to <c>true</c> the symbol is online, otherwise offline.</param>
        /// <param name="sD">The symbols description.</param>
        /// <param name="doId">The DO ID.</param>
        /// <param name="arrayIndex">The array index.</param>
        /// <param name="count">The symbols count.</param>
        internal Symbol(Symbols symbols, bool bIsOnline, SymbolDescription sD, ushort doId, ushort arrayIndex, ushort count)
        {
            m_Symbols = symbols;
            m_DOId = doId;
            m_Count = count;
            m_bOnline = bIsOnline;
            m_ArrayIndex = arrayIndex;
            m_SD = sD;
        }

        /// <summary>
        /// Commits the owning symbol collection.
        /// </summary>
        internal void Commit()
        {
            // Commits the whole owning collection; does nothing for a symbol without one.
            m_Symbols?.Commit();
        }

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            // A non-Symbol or null argument makes s null and the comparison throws
            // NullReferenceException.
            Symbol s = obj as Symbol;
            if (m_DOId < s.m_DOId)
            {
                return -1;
            }
            else if (m_DOId > s.m_DOId)
            {
                return 1;
            }
            else
            {
                if (ParameterNumber < s.ParameterNumber)
                {
                    return -1;
                }
                else if (ParameterNumber > s.ParameterNumber)
                {
                    return 1;
                }
                else
                {
                    if (m_ArrayIndex < s.m_ArrayIndex)
                    {
                        return -1;
                    }
                    else if (m_ArrayIndex > s.m_ArrayIndex)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }

        internal bool getBitValue(int index)
        {
            return SymbolDescription.getBit(m_value, index);
        }
        /// <summary>
        /// The text of the current value of an enumeration parameter, e.g. "[1] Text"; null without a value.
        /// </summary>
        internal string CurrentEnumValue()
        {
            return m_SD.GetEnumText(CurrentValue);
        }

        /// <summary>
        /// The current values of a string parameter as text: one character per element, up to the first 0.
        /// </summary>
        internal string ConvertToString()
        {
            object[] values = CurrentValues;
            if (values == null)
                return null;
            var text = new System.Text.StringBuilder();
            foreach (object value in values)
            {
                if (value == null || Convert.ToInt32(value) == 0)
                    break;
                text.Append((char)Convert.ToByte(value));
            }
            return text.ToString();
        }

        internal void initvalue(object o)
        {
            CurrentValue = o;
        }


      



    #endregion
    /// <summary>
    /// Scalars become the exact CLR type of the drive type, for example WORD 300 as ushort 300;
    /// Convert throws OverflowException for out-of-range input such as 70000 as WORD.
    /// </summary>
    internal static object ConvertTo(DriveSpecificType type, object o)
        {
            if (o == null)
            {
                return null;
            }
            else if (o.GetType() == typeof(object[]))
            {
                return CovertDriveSpecificDataType(type, o);
            }
            else
            {
                switch (type)
                {
                    case DriveSpecificType.CHAR:
                        return Convert.ToByte(o);
                    case DriveSpecificType.WORD:
                        return Convert.ToUInt16(o);
                    case DriveSpecificType.INT:
                        return Convert.ToInt16(o);
                    case DriveSpecificType.DWORD:
                        return Convert.ToUInt32(o);
                    case DriveSpecificType.DINT:
                        return Convert.ToInt32(o);
                    case DriveSpecificType.REAL:
                        return Convert.ToSingle(o);
                    default:
                        // Unknown drive types yield null, which the setters then store as a
                        // change.
                        return null;
                }
            }
        }

        private static object CovertDriveSpecificDataType(DriveSpecificType type, object o)
        {
            // Elements are converted in place, so the caller's array is modified and returned as
            // the new value.
            object[] arr = o as object[];
            for (int i = 0; i < arr.Length; i++)
            {
                switch (type)
                {
                    case DriveSpecificType.CHAR:
                        arr[i] = Convert.ToByte(arr[i]);
                        break;
                    case DriveSpecificType.WORD:
                        arr[i] = Convert.ToUInt16(arr[i]);
                        break;
                    case DriveSpecificType.INT:
                        arr[i] = Convert.ToInt16(arr[i]);
                        break;
                    case DriveSpecificType.DWORD:
                        arr[i] = Convert.ToUInt32(arr[i]);
                        break;
                    case DriveSpecificType.DINT:
                        arr[i] = Convert.ToInt32(arr[i]);
                        break;
                    case DriveSpecificType.REAL:
                        arr[i] = Convert.ToSingle(arr[i]);
                        break;
                    default:
                        // Every element of an unknown type becomes null.
                        arr[i] = null;
                        break;
                }
            }
            return arr;
        }
    }
}
