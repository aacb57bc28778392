using System;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider
{
    /// <summary>
    /// Orders descriptions by DO type, parameter number, array index and then count; BitIndex is
    /// ignored, so entries differing only in bit compare equal.
    /// </summary>
    internal struct SymbolDescriptionIdentification : IComparable
    {
        public DOType DOType;
        public ushort ParameterNumber;
        public short ArrayIndex;
        public ushort Count;
        public int BitIndex;

        /// <summary>
        /// A bit index of -1 marks a description of the whole parameter rather than one bit.
        /// </summary>
        public SymbolDescriptionIdentification(DOType doType, ushort parameterNr, short arrayIndex, ushort count)
            : this(doType, parameterNr, arrayIndex, count, -1)
        { }

        public SymbolDescriptionIdentification(DOType doType, ushort parameterNr, short arrayIndex, ushort count, int bitIndex)
        {
            ParameterNumber = parameterNr;
            ArrayIndex = arrayIndex;
            DOType = doType;
            Count = count;
            BitIndex = bitIndex;
        }

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            // An unboxing cast; comparing with any other type throws InvalidCastException.
            SymbolDescriptionIdentification si = (SymbolDescriptionIdentification)obj;
            if (DOType < si.DOType)
            {
                return -1;
            }
            else if (DOType > si.DOType)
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
                    else
                    {
                        if (Count < si.Count)
                        {
                            return -1;
                        }
                        else if (Count > si.Count)
                        {
                            return 1;
                        }
                    }
                }
            }
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// Identifies a parameter instance by DO id, parameter number and array index, compared in that
    /// order.
    /// </summary>
    internal struct SymbolIdentification : IComparable
    {
        public ushort DOId;
        public ushort ParameterNumber;
        public ushort ArrayIndex;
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
    /// BitIndex is ignored in comparison, so two bits of the same parameter element sort as equal.
    /// </summary>
    internal struct TraceableSymbolIdentification : IComparable
    {
        public ushort DOId;
        public ushort ParameterNumber;
        public short ArrayIndex;
        public int BitIndex;
        /// <summary>
        /// -1 means no single bit is addressed.
        /// </summary>
        public TraceableSymbolIdentification(ushort dOId, ushort parameterNr, short arrayIndex)
            : this(dOId, parameterNr, arrayIndex,-1)
        { }

        public TraceableSymbolIdentification(ushort dOId, ushort parameterNr, short arrayIndex,int bitIndex)
        {
            ParameterNumber = parameterNr;
            ArrayIndex = arrayIndex;
            DOId = dOId;
            BitIndex = bitIndex;
        }

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            TraceableSymbolIdentification si = (TraceableSymbolIdentification)obj;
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
        /// <summary>Values of <see cref="LastAccessResult"/>: 255 is a successful access.</summary>
        internal static class SymbolAccessResult
        {
            internal const byte Success = 255;
        }

        private SymbolDescription m_SD;
        private ushort m_ArrayIndex;
        private ushort m_DOId;
        private ushort m_Count;
        private byte m_LastAccessResult;
        private int m_ReadRef;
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
        /// Returns the last write action on this symbol should be considered
        /// as TODO command.
        /// </summary>
        internal static bool IsControlModeChanged { get; set; }

       /// <summary>
        /// Returns true if the attribute is a TODO parameter
        /// </summary>
        internal static bool IsToDoparameter { get; set; }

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
        /// Resets SymbolDecription default value.
        /// </summary>
        /// <param name="newDefaultValue">New drive default value.</param>
        internal void ResetParam(ushort newDefaultValue)
        {
            m_SD.ResetDefaultValue(newDefaultValue);
        }

        /// <summary>
        /// Gets the minimum value of the symbol.
        /// </summary>
        public object MinValue
        {
            get { return m_SD.MinValue; }
        }

        /// <summary>
        /// Gets the maximum value of the symbol.
        /// </summary>
        public object MaxValue
        {
            get { return m_SD.MaxValue; }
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
                    if (!Utilities.EqualValue(m_value, newValue) || ((m_LastAccessResult == 0) && IsOnline))
                    {
                        UpdateDoChangedParameter();
                        m_value = newValue;
                        if (ValueChangedEvent != null)
                        {
                            ValueChangedEvent(this, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each match adds an entry, so repeated writes add the same identification again; the
        /// static flag set here is shared by all symbols.
        /// </summary>
        private void UpdateDoChangedParameter()
        {
            foreach (var l in Symbols.TodoParameters)
            {
                if (ParameterNumber == l.ParameterNumber && m_Symbols != null)
                {
                    // Recorded with array index 0, whatever element was written.
                    m_Symbols.ListOfParamaterChanged.Add(new SymbolIdentification(m_DOId, m_SD.ParameterNumber));
                    IsToDoparameter = true;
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
        internal Symbol(Symbols symbols, bool bIsOnline, SymbolDescription sD, ushort doId, ushort arrayIndex, int count)
        {
            m_Symbols = symbols;
            m_DOId = doId;
            m_Count = (ushort)count;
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
        /// The bit is set on the stored value only, not the default, and the result goes through
        /// CurrentValue so conversion and change events apply.
        /// </summary>
        internal void setBitValue(int index, bool value)
        {
            CurrentValue = SymbolDescription.setBit(m_value, index, value);
        }
        internal void initvalue(object o)
        {
            CurrentValue = o;
        }

        /// <summary>
        /// Reference count of active reads; no bounds are enforced, so unbalanced releases go
        /// negative.
        /// </summary>
        internal int AddRead ()
        {
          return ++m_ReadRef;
        }

        internal int ReleaseRead()
        {
          return --m_ReadRef;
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

        /// <summary>
        /// Returns true if this symbol is in read only mode.
        /// </summary>
        /// <returns></returns>
        internal bool IsReadOnly(DriveState DriveState)
        {
            // Read-only in the description wins over every state, online or offline.
            if (m_SD.ReadOnly == true)
            {
                return true;
            }
            // Offline, any writable symbol may be edited regardless of drive state.
            if (m_bOnline == false)
            {
                return false;
            }
            bool bReadOnly = false;
            if (m_SD.WriteInRun == false)
            {
                // Only parameters not writable in run are locked, and only while the Running flag
                // is set.
                if ((DriveState.Running & DriveState) == DriveState.Running)
                {
                    bReadOnly = true;
                }
                else
                {
                    bReadOnly = false;
                }
            }
            return bReadOnly;
        }
    }
}
