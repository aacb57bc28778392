/*
 * Builds and decodes the raw buffers for reading and writing drive parameters over an SPS7
 * connection, split so that each exchange fits a fixed PDU size. The read and write builders walk
 * the symbols in order and turn each into one or more 12-byte address elements. They start a new
 * variable container whenever the per-PDU byte budget runs out. Write containers put all address
 * elements first and all value elements after them. After the exchange, the interpret methods need
 * the same container list and the same symbol order, because they pair result elements with
 * symbols purely by position. SPS7ReadProtocolElement parses one value element of a read result
 * and advances a shared offset past it and its padding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System.Diagnostics;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online
{
    /// <summary>
    /// Holds only the PDU size, and every builder recomputes its budget from it, so one instance
    /// can serve any number of requests.
    /// </summary>
    class Requestbuffer
    {
        /// <summary>
        /// The budget per container is the PDU size minus both headers, e.g. 240 - 14 - 14 = 212
        /// bytes for address and value elements.
        /// </summary>
        private const ushort SPS7_RESPONSE_HEADER_SIZE = 14;
        private const ushort SPS7_REQUEST_HEADER_SIZE = 14;
        /// <summary>
        /// Size of the header in front of every value element: a status or access byte, a type byte
        /// and a two-byte length.
        /// </summary>
        private const byte STATIC_SPS7_PROTOCOL_ELEMENT_SIZE = 4;
        /// <summary>
        /// Size of one address element as built by GetAddressDataBuffer.
        /// </summary>
        private const byte STATIC_SPS7_PROTOCOL_REQUESTELEMENT_SIZE = 12;
        private const byte BITS_PER_BYTE = 8;

        private int m_PduSize;

        /// <summary>
        /// Writes word high byte first by swapping the two bytes BitConverter returns in host
        /// order; on a little-endian host 0x1234 becomes 0x12, 0x34. byteArray must hold at least
        /// two bytes.
        /// </summary>
        private void WordToByteArray(UInt16 word, byte[] byteArray)
        {
            byte[] ret = BitConverter.GetBytes(word);
            byteArray[0] = ret[1];
            byteArray[1] = ret[0];

        }

        /// <summary>
        /// pduSize is not checked here; a value below 28 makes the write builder return an empty
        /// list and the read builder return no containers either.
        /// </summary>
        internal Requestbuffer(int pduSize)
        {
            m_PduSize = pduSize;
        }

        /** Returns the mapped SPS7DataType for given DSDataType */
        private SPS7DataType GetSPS7DataType(DriveSpecificType dataType)
        {
            switch (dataType)
            {
                case DriveSpecificType.BYTE:
                case DriveSpecificType.CHAR:
                case DriveSpecificType.WORD:
                case DriveSpecificType.DWORD:

                    return SPS7DataType.BITSTRING;

                case DriveSpecificType.INT:
                case DriveSpecificType.DINT:

                    return SPS7DataType.INT;

                case DriveSpecificType.REAL:

                    return SPS7DataType.FLOAT;

                case DriveSpecificType.BOOL:

                    return SPS7DataType.BOOL;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns the byte size of one value, or 0 when the SPS7 type does not fit the drive type,
        /// e.g. (REAL, FLOAT) gives 4 but (DINT, FLOAT) gives 0. For BITSTRING and INT the size
        /// comes from the drive type alone, so (DWORD, INT) gives 4. A 0 makes
        /// SPS7ReadProtocolElement stop before reading any value.
        /// </summary>
        internal static UInt16 GetValueSize(DriveSpecificType dataType, SPS7DataType sps7DataType)
        {
            switch (sps7DataType)
            {
                case SPS7DataType.BOOL:
                    if (dataType == DriveSpecificType.BOOL)
                        return 1;
                    break;

                case SPS7DataType.BITSTRING:

                    return GetBitStringDataTypeValueSize(dataType);

                case SPS7DataType.INT:

                    return GetIntegerDataTypeValueSize(dataType);

                case SPS7DataType.FLOAT:
                    if (dataType == DriveSpecificType.REAL)
                        return 4;
                    break;

                case SPS7DataType.OCTETSTRING:
                    if (dataType == DriveSpecificType.CHAR ||
                      dataType == DriveSpecificType.BYTE)
                        return 1;
                    break;

                default:
                    return 0;
            }

            return 0;
        }

        /// <summary>
        /// Used for the SPS7 INT type; CHAR, BYTE and BOOL give 0.
        /// </summary>
        private static UInt16 GetIntegerDataTypeValueSize(DriveSpecificType dataType)
        {
            if (dataType == DriveSpecificType.INT ||
              dataType == DriveSpecificType.WORD)
                return 2;

            if (dataType == DriveSpecificType.DWORD ||
              dataType == DriveSpecificType.DINT)
                return 4;

            if (dataType == DriveSpecificType.REAL)
                return 4;

            return 0;
        }

        /// <summary>
        /// Used for BITSTRING; BOOL and any unlisted type give 0.
        /// </summary>
        private static UInt16 GetBitStringDataTypeValueSize(DriveSpecificType dataType)
        {
            if (dataType == DriveSpecificType.CHAR ||
              dataType == DriveSpecificType.BYTE)
                return 1;

            if (dataType == DriveSpecificType.WORD ||
              dataType == DriveSpecificType.INT)
                return 2;

            if (dataType == DriveSpecificType.DWORD ||
              dataType == DriveSpecificType.DINT)
                return 4;

            if (dataType == DriveSpecificType.REAL)
                return 4;

            return 0;
        }

        /// <summary>
        /// Builds one 12-byte address element: three fixed leading bytes, the type byte, then
        /// count, DOId, parameter number and sub-index, each two bytes high first. A parameter
        /// number above 65535 makes Convert.ToUInt16 throw OverflowException.
        /// </summary>
        private byte[] GetAddressDataBuffer(ushort DOId, uint paramterNr, int ArrayIndex, ushort Count, byte driveSpecificType)
        {
            byte[] countData = new byte[2];
            WordToByteArray(Count, countData);

            byte[] DOIdData = new byte[2];
            WordToByteArray(System.Convert.ToUInt16(DOId), DOIdData);

            byte[] paramNrData = new byte[2];
            WordToByteArray(System.Convert.ToUInt16(paramterNr), paramNrData);


            byte[] subIdxData = new byte[2];
            // An ArrayIndex of -1 is sent as sub-index 0, other negative values make
            // Convert.ToUInt32 throw OverflowException, and large indices are cut to their low 16
            // bits by the cast.
            UInt32 index = (ArrayIndex == -1) ? 0 : System.Convert.ToUInt32(ArrayIndex);
            WordToByteArray((UInt16)index, subIdxData);

            // A BOOL type code is written as the code one below it; the read builder passes 0
            // here, so only write elements carry the symbol's type.
            if (driveSpecificType == (byte)DriveSpecificType.BOOL)
                driveSpecificType--;

            byte[] retBuffer = new byte[12]{
        18,
        10,
        162,
        driveSpecificType,
        countData[0],
        countData[1],
        DOIdData[0],
        DOIdData[1],
        paramNrData[0],
        paramNrData[1],
        subIdxData[0],
        subIdxData[1]
      };

            return retBuffer;

        }

        /// <summary>
        /// Byte size of one value as budgeted by the read builder: 2 for INT and WORD, 1 for CHAR,
        /// BYTE and BOOL, and 4 for every other type, REAL, DINT and DWORD included.
        /// </summary>
        internal static UInt32 getPDUDataSize(DriveSpecificType driveSpecificType)
        {
            if (driveSpecificType == DriveSpecificType.INT
                || driveSpecificType == DriveSpecificType.WORD)
            {
                return 2;
            }
            else if (driveSpecificType == DriveSpecificType.CHAR
                || driveSpecificType == DriveSpecificType.BYTE || driveSpecificType == DriveSpecificType.BOOL)
            {
                return 1;
            }
            else
                return 4;
        }


        /// <summary>
        /// Splits the write of all symbols into containers that each fit the PDU budget. Each
        /// container's RawRequestBuffer holds its address elements first, then its value elements
        /// in the same order, and NumberOfVariables counts those pairs. A symbol whose values do
        /// not fit is split into several elements, possibly across containers. At least one
        /// container is returned whenever symbols is non-empty and the PDU size leaves room for
        /// both headers.
        /// </summary>
        internal IList<IOamVariableContainer> CreateWriteRequestVariableContainers(ref IList<Symbol> symbols, ISPS7Connection connection)
        {
            IList<IOamVariableContainer> vcs = new List<IOamVariableContainer>();
            if (symbols == null || symbols.Count == 0)
            {
                return vcs;
            }

            byte[] requestBuffer = new byte[0];
            byte[] valueBuffer = new byte[0];

            byte numberOfVariables = 0;

            int remainingSize = m_PduSize - SPS7_RESPONSE_HEADER_SIZE - SPS7_REQUEST_HEADER_SIZE;

            // A PDU smaller than the two headers yields no containers at all.
            if (remainingSize < 0)
            {
                return vcs;
            }

            foreach (Symbol symbol in symbols)
            {
                UInt16 DOId = symbol.DOId;
                UInt16 paramNr = symbol.ParameterNumber;
                int ArrayIndex = symbol.ArrayIndex;

                // requestedValueIndex is the position in the symbol's value array of the next
                // value to send and is advanced by GetValueBuffer; valueIndex holds the position
                // reached before the current element and feeds the address sub-index.
                int valueIndex = 0;
                int requestedValueIndex = 0;

                // A symbol without a current value writes its default value; if both are null and
                // Count is positive, GetValueBuffer throws NullReferenceException when it asks for
                // the value's type.
                object value = symbol.CurrentValue;
                if (value == null)
                    value = symbol.DefaultValue;

                // Each symbol starts at status 255, which InterpretWriteResponse overwrites with
                // the returned code for each element it reaches.
                symbol.LastAccessResult = 255;

                int count = symbol.Count;

                byte driveSpecificType = (byte)symbol.DataType;

                // Each pass either emits one element of up to count values or, when 24 bytes or
                // fewer remain, closes the current container and retries with a fresh budget;
                // count only falls in the first branch. Example with PDU size 240 and a DINT
                // symbol of 100 values: 212 - 12 = 200 leaves room for (200 - 4) / 4 = 49 values
                // and 0 bytes, so the next pass flushes. The next 49 fill a second container, and
                // the last 2 take 12 + 4 + 8 bytes in the final one.
                while (count > 0)
                {
                    if (remainingSize > 24)
                    {
                        remainingSize -= STATIC_SPS7_PROTOCOL_REQUESTELEMENT_SIZE;

                        int countOut = count;
                        // GetValueBuffer lowers countOut to what fits, subtracts the value element
                        // and its padding from remainingSize and advances requestedValueIndex by
                        // countOut.
                        byte[] wValueBuffer = GetValueBuffer(ref requestedValueIndex, ref countOut, symbol.DataType, ref value, ref remainingSize);
                        // The sub-index is the symbol's ArrayIndex plus the values already sent;
                        // Convert.ToInt16 throws OverflowException outside the Int16 range.
                        byte[] addressDataBuffer = GetAddressDataBuffer(DOId, paramNr,
                                    System.Convert.ToInt16(valueIndex + ArrayIndex), System.Convert.ToUInt16(countOut), driveSpecificType);


                        count -= countOut;
                        valueIndex = requestedValueIndex;
                        ++numberOfVariables;


                        // Each append copies both buffers into new arrays, so building a container
                        // costs time quadratic in its element count.
                        byte[] tmpReqBuffer = new byte[requestBuffer.Length + addressDataBuffer.Length];
                        requestBuffer.CopyTo(tmpReqBuffer, 0);
                        addressDataBuffer.CopyTo(tmpReqBuffer, requestBuffer.Length);
                        requestBuffer = tmpReqBuffer;

                        byte[] tmpValueBuffer = new byte[valueBuffer.Length + wValueBuffer.Length];
                        valueBuffer.CopyTo(tmpValueBuffer, 0);
                        wValueBuffer.CopyTo(tmpValueBuffer, valueBuffer.Length);
                        valueBuffer = tmpValueBuffer;
                    }
                    else
                    {
                        // Flushing closes the container with the elements gathered so far and
                        // restores the full budget; the symbol's remaining values are handled by
                        // the next pass of the while loop.
                        remainingSize = m_PduSize - SPS7_RESPONSE_HEADER_SIZE - SPS7_REQUEST_HEADER_SIZE;
                        IOamVariableContainer subVC = connection.ControlAndMonitor.VariableController.VariableContainer;
                        subVC.NumberOfVariables = numberOfVariables;
                        subVC.RawRequestBuffer = new byte[requestBuffer.Length + valueBuffer.Length];
                        requestBuffer.CopyTo(subVC.RawRequestBuffer, 0);
                        valueBuffer.CopyTo(subVC.RawRequestBuffer, requestBuffer.Length);
                        numberOfVariables = 0;
                        // A null RawResultBuffer marks the container as not yet answered;
                        // InterpretWriteResponse stops at the first container still in that state.
                        subVC.RawResultBuffer = null;
                        vcs.Add(subVC);
                        requestBuffer = new byte[0];
                        valueBuffer = new byte[0];
                    }
                }
            }

            // The last container is added even when it holds no elements, e.g. when every symbol
            // has Count 0.
            IOamVariableContainer vc = connection.ControlAndMonitor.VariableController.VariableContainer;
            vc.NumberOfVariables = numberOfVariables;
            vc.RawRequestBuffer = requestBuffer;
            vc.RawRequestBuffer = new byte[requestBuffer.Length + valueBuffer.Length];
            requestBuffer.CopyTo(vc.RawRequestBuffer, 0);
            valueBuffer.CopyTo(vc.RawRequestBuffer, requestBuffer.Length);
            vc.RawResultBuffer = null;
            vcs.Add(vc);

            return vcs;
        }

        /// <summary>
        /// Builds one value element for up to count values starting at valueIndex: a 4-byte header
        /// of status 255, SPS7 type and length, followed by the values. On return count holds the
        /// number actually packed, valueIndex is advanced by it, and remainingSize loses the
        /// header, the data and one padding byte when the data length is odd.
        /// </summary>
        private byte[] GetValueBuffer(ref int valueIndex, ref int count, DriveSpecificType dataType, ref object value, ref int remainingSize)
        {
            SPS7DataType sps7DataType = GetSPS7DataType(dataType);

            UInt16 valueSize = GetValueSize(dataType, sps7DataType);

            // If not all values fit, only as many as the budget allows are packed, e.g. 200 bytes
            // left for WORDs gives (200 - 4) / 2 = 98 values.
            int wCount = count;
            // Check Resultbuffer Size
            if (valueSize * wCount + STATIC_SPS7_PROTOCOL_ELEMENT_SIZE >
              remainingSize)
                wCount = (remainingSize - STATIC_SPS7_PROTOCOL_ELEMENT_SIZE) /
                          valueSize;

            count = wCount;

            // For 3 BYTE values this subtracts 3 + 4 + 1 = 8, the extra byte matching the padding
            // CreateValueBuffer adds.
            remainingSize = remainingSize - (valueSize * wCount +
                          STATIC_SPS7_PROTOCOL_ELEMENT_SIZE +
                          (valueSize * wCount) % 2);


            object[] arr;
            // Only a value whose runtime type is exactly object[] is treated as an array of
            // values; any other value, typed arrays such as int[] included, is wrapped as a single
            // element.
            if (value.GetType() == typeof(Object[]))
            {
                arr = value as Object[];
            }
            else
            {
                arr = new Object[1];
                arr[0] = value;
            }

            UInt16 length = 0;

            // For BITSTRING and INT the length field is in bits, for BOOL and FLOAT in bytes,
            // matching how SPS7ReadProtocolElement decodes it; e.g. 3 WORDs give 3 * 8 * 2 = 48,
            // sent as 0x00, 0x30, while 2 REALs give 8.
            if (sps7DataType == SPS7DataType.BITSTRING ||
              sps7DataType == SPS7DataType.INT)
            {
                length = (UInt16)(wCount * 8 * valueSize);
            }
            else
            {
                length = (UInt16)(wCount * valueSize);
            }

            byte[] lengthBuffer = new byte[2];

            WordToByteArray(length, lengthBuffer);

            byte[] retBufferHeader = new byte[]{
      255,
      (byte)sps7DataType,
      lengthBuffer[0],lengthBuffer[1]
    };


            byte[] retBufferValue = CreateValueBuffer(arr, valueIndex, dataType, wCount, valueSize);
            valueIndex += wCount;

            byte[] tmpRetBuffer = new byte[retBufferHeader.Length + retBufferValue.Length];
            retBufferHeader.CopyTo(tmpRetBuffer, 0);
            retBufferValue.CopyTo(tmpRetBuffer, retBufferHeader.Length);
            return tmpRetBuffer;
        }

        /// <summary>
        /// Writes count values starting at values[valueIndex], each high byte first. The buffer is
        /// rounded up to an even length, and the padding byte is left as 0. Except for REAL, BOOL,
        /// and BYTE (which also takes SByte), each value must be boxed as the exact CLR type the
        /// case unboxes. Otherwise the cast throws InvalidCastException.
        /// </summary>
        private byte[] CreateValueBuffer(object[] values, int valueIndex, DriveSpecificType dataType, int count, UInt16 valueSize)
        {
            // The extra byte for an odd total keeps every value element at an even length, as the
            // budget in GetValueBuffer assumes.
            byte[] valueBuffer = new byte[valueSize * count +
              (valueSize * count) % 2];


            switch (dataType)
            {
                case DriveSpecificType.BYTE:
                    for (int i = 0; i < count; i++)
                        new byte[] { values[i + valueIndex] is sbyte ? unchecked((byte)(sbyte)values[i + valueIndex]) : (byte)values[i + valueIndex] }.CopyTo(valueBuffer, i);
                    break;

                case DriveSpecificType.CHAR:
                    for (int i = 0; i < count; i++)
                        new byte[] { (byte)values[i + valueIndex] }.CopyTo(valueBuffer, i);
                    break;

                // GetReverseBuffer reads valueSize bytes from BitConverter's host-order output, so
                // valueSize must not exceed the width of the type; on a little-endian host the
                // reversal yields the high-byte-first order.
                case DriveSpecificType.WORD:
                    for (int i = 0; i < count; i++)
                        GetReverseBuffer(
                          System.BitConverter.GetBytes((UInt16)values[i + valueIndex]), 0, valueSize).
                          CopyTo(valueBuffer, i * valueSize);
                    break;

                case DriveSpecificType.INT:
                    for (int i = 0; i < count; i++)
                        GetReverseBuffer(
                          System.BitConverter.GetBytes((Int16)values[i + valueIndex]), 0, valueSize).
                          CopyTo(valueBuffer, i * valueSize);
                    break;

                case DriveSpecificType.DWORD:
                    for (int i = 0; i < count; i++)
                        GetReverseBuffer(
                          System.BitConverter.GetBytes((UInt32)values[i + valueIndex]), 0, valueSize).
                          CopyTo(valueBuffer, i * valueSize);
                    break;

                case DriveSpecificType.DINT:
                    for (int i = 0; i < count; i++)
                        GetReverseBuffer(
                          System.BitConverter.GetBytes((Int32)values[i + valueIndex]), 0, valueSize).
                          CopyTo(valueBuffer, i * valueSize);
                    break;

                // REAL goes through Convert.ToSingle, so any convertible numeric value such as a
                // double is accepted here, unlike the other multi-byte cases.
                case DriveSpecificType.REAL:
                    for (int i = 0; i < count; i++)
                        GetReverseBuffer(
                          System.BitConverter.GetBytes(System.Convert.ToSingle(values[i + valueIndex])), 0, valueSize).
                          CopyTo(valueBuffer, i * valueSize);
                    break;

                // BOOL writes one byte per value, 1 or 0; Convert.ToBoolean accepts bool, numeric
                // values where non-zero is true, and the strings True and False.
                case DriveSpecificType.BOOL:
                    for (int i = 0; i < count; i++)
                        valueBuffer[i] = System.Convert.ToBoolean(values[i + valueIndex]) ? (byte)1 : (byte)0;
                    break;

                default:
                    throw new NotSupportedException();
            }

            return valueBuffer;
        }

        /// <summary>
        /// Splits the read of all symbols, in the sorted list's order, into containers whose
        /// RawRequestBuffer holds only address elements. Each element's budget covers its address
        /// element plus the value element expected back, so the answer to each container also fits
        /// one PDU. A symbol that does not fit is continued at the start of a new container, which
        /// InterpretReadResponse relies on.
        /// </summary>
        internal IList<IOamVariableContainer> CreateReadRequestVariableContainers(ref SortedList<SymbolIdentification, Symbol> symbols, ISPS7Connection connection)
        {
            IList<IOamVariableContainer> vcs = new List<IOamVariableContainer>();
            // Unlike the write builder, an empty but non-null list still yields one container with
            // no elements.
            if (symbols == null)
            {
                return vcs;
            }
            byte[] requestBuffer = new byte[0];
            byte numberOfVariables = 0;
            int pduSize = SPS7_RESPONSE_HEADER_SIZE;

            int remainingSize = m_PduSize - SPS7_RESPONSE_HEADER_SIZE - SPS7_REQUEST_HEADER_SIZE;

            if (remainingSize < 0)
            {
                return vcs;
            }

            for (int i = 0; i < symbols.Values.Count; ++i)
            {
                Symbol symbol = symbols.Values[i];
                DriveSpecificType dataType = symbol.DataType;
                ushort count = symbol.Count;
                ushort paramNr = symbol.ParameterNumber;
                ushort DOId = symbol.DOId;

                // Status 0 stays on a symbol whose result element is never decoded, and on a
                // single-value symbol whose element carries access code 49.
                symbol.LastAccessResult = 0;

                int remainingCount = count;
                // valueIndex is the sub-index of the next address element; it starts at ArrayIndex
                // and grows by each element's count.
                int valueIndex = symbol.ArrayIndex;


                // During the loop remainingCount is used to represent the number of elements that are remaining to be requested
                while (remainingCount > 0)
                {
                    // Example with PDU size 240 and a WORD symbol of 150 values: 212 - 12 = 200
                    // gives (200 - 4) / 2 = 98 values and leaves 200 - 200 = 0. On the next pass 0
                    // - 12 = -12 gives -8, so the container is flushed. The budget reset to 212
                    // gives 104, clamped to the 52 still missing, and 212 - 108 = 104 bytes
                    // remain.
                    int sizeOfValueElement = (int)getPDUDataSize(dataType);


                    // Reserves the request address element for this element. The subtraction below
                    // reserves the response value header, so each element is budgeted with both
                    // before its data.
                    remainingSize -= STATIC_SPS7_PROTOCOL_REQUESTELEMENT_SIZE;

                    // check if another PDU response is needed
                    // Value size for actual element;
                    short physicalReadableElementCount = (short)((remainingSize - STATIC_SPS7_PROTOCOL_ELEMENT_SIZE) / sizeOfValueElement);

                    // !! If (-1) is reached then there could be remaining response values which was not requested and
                    // therefore can't be read with one PDU request !!
                    if (physicalReadableElementCount <= 0)
                    {
                        // A flush is only necessary if the variable itself is to big to be read with one PDU!!!
                        // No flush is needed because otherwise this method would not continue !!

                        IOamVariableContainer subVC = connection.ControlAndMonitor.VariableController.VariableContainer;
                        // The flushed container gets the address elements collected so far; the
                        // element being planned goes into the new one.
                        subVC.NumberOfVariables = numberOfVariables;
                        subVC.RawRequestBuffer = requestBuffer;
                        subVC.RawResultBuffer = null;

                        vcs.Add(subVC);
                        pduSize = SPS7_RESPONSE_HEADER_SIZE;
                        remainingSize = m_PduSize - SPS7_RESPONSE_HEADER_SIZE - SPS7_REQUEST_HEADER_SIZE;

                        // Create new Request Buffer
                        requestBuffer = new byte[0];
                        numberOfVariables = 0;

                        // Recalculate available PDU-Size for Values!
                        physicalReadableElementCount = (short)((remainingSize - STATIC_SPS7_PROTOCOL_ELEMENT_SIZE) / sizeOfValueElement);

                        // to avoid extension of remaining count in case physicalReadableElementCount is -1
                        physicalReadableElementCount = (short)Math.Min(physicalReadableElementCount, remainingCount);
                    }

                    // get number of remaining elements if numberOfReadableElementCount greater than 0
                    remainingCount = Math.Max(0, remainingCount - physicalReadableElementCount);
                    // For a symbol's first element remainingCount equals count, and after a flush
                    // the value was already clamped to remainingCount, so this limits each element
                    // to the values still missing.
                    physicalReadableElementCount = (short)Math.Min(physicalReadableElementCount, count);

                    // Calculate size of return value
                    int remainingPDU = STATIC_SPS7_PROTOCOL_ELEMENT_SIZE + (sizeOfValueElement * physicalReadableElementCount);
                    // paddingByte needed?
                    if ((remainingPDU % 2) == 1)
                        remainingPDU++;

                    // The padded value element is charged now, e.g. 4 header bytes plus 3 BYTE
                    // values give 7, rounded up to 8.
                    remainingSize -= remainingPDU;


                    // Reads send type byte 0, and an ArrayIndex of -1 becomes sub-index 0 in
                    // GetAddressDataBuffer.
                    byte[] requestAddressBuffer = GetAddressDataBuffer(DOId, paramNr, (short)valueIndex,
                        (UInt16)(physicalReadableElementCount), 0);

                    valueIndex += physicalReadableElementCount;

                    if ((pduSize < m_PduSize) && (remainingSize >= 0))
                    {
                        numberOfVariables += 1;

                        byte[] tmpReqBuffer = new byte[requestBuffer.Length + requestAddressBuffer.Length];
                        requestBuffer.CopyTo(tmpReqBuffer, 0);
                        requestAddressBuffer.CopyTo(tmpReqBuffer, requestBuffer.Length);
                        requestBuffer = tmpReqBuffer;
                    }
                    else if (remainingSize < 0)
                    {
                        Debug.Assert(false, "Remaining size < 0, should not happen!");
                    }
                }
            }
            // The final container is always added, even with no elements.
            IOamVariableContainer vc = connection.ControlAndMonitor.VariableController.VariableContainer;
            vc.NumberOfVariables = numberOfVariables;
            vc.RawRequestBuffer = requestBuffer;
            vc.RawResultBuffer = null;

            vcs.Add(vc);

            return vcs;
        }

        /// <summary>
        /// Returns size bytes from buffer starting at offset in reverse order, e.g. 01 02 03 04
        /// becomes 04 03 02 01; it throws IndexOutOfRangeException if offset + size exceeds the
        /// buffer.
        /// </summary>
        internal byte[] GetReverseBuffer(byte[] buffer, int offset, int size)
        {
            byte[] tmpBuffer = new byte[size];
            for (int i = 0; i < size; i++)
            {
                tmpBuffer[i] = buffer[offset + size - 1 - i];
            }
            return tmpBuffer;
        }

        /// <summary>
        /// Copies decoded results back into the symbols, pairing them purely by position, so
        /// symbols and containers must be those CreateReadRequestVariableContainers worked from,
        /// each container with its RawResultBuffer filled. A cursor walks each result buffer, and
        /// the next container is taken once it is used up or when a split array symbol continues.
        /// InvalidOperationException and OverflowException are passed to ExceptionHelper and end
        /// the decoding, leaving later symbols unchanged.
        /// </summary>
        internal void InterpretReadResponse(IList<IOamVariableContainer> vcs, SortedList<SymbolIdentification, Symbol> symbols)
        {
            try
            {
                IEnumerator<IOamVariableContainer> vcsEnum = vcs.GetEnumerator();
                // The enumerator starts before the first item, so it is advanced once before
                // Current is read.
                vcsEnum.MoveNext();

                int index = 0;
                IOamVariableContainer vc = vcsEnum.Current;

                foreach (Symbol symbol in symbols.Values)
                {
                    // Reaching the end of a result buffer means the next symbol's element starts
                    // the next container.
                    if (index >= vc.RawResultBuffer.Length)
                    {
                        vcsEnum.MoveNext();
                        vc = vcsEnum.Current;
                        index = 0;
                    }

                    // The constructor advances index past this element and its padding.
                    SPS7ReadProtocolElement readProtocolElement = new SPS7ReadProtocolElement(vc.RawResultBuffer, ref index, symbol.ParameterNumber, symbol.DataType);

                    // A valid element stores its first value and status 255. An error element with
                    // access code 49 leaves both CurrentValue and LastAccessResult as they were;
                    // any other code clears the value and stores the code.
                    if (symbol.Count == 1)
                    {
                        if (readProtocolElement.IsValid)
                        {
                            symbol.CurrentValue = readProtocolElement.GetValue(0);
                            symbol.LastAccessResult = 255;
                        }
                        else if (readProtocolElement.AccessCode != 49)
                        {
                            symbol.CurrentValue = null;
                            symbol.LastAccessResult = System.Convert.ToByte(readProtocolElement.AccessCode);
                        }
                    }
                    else
                    {
                        // An array symbol's values may arrive in several elements, one per
                        // container; each pass copies one element's values and, if values are
                        // still missing, parses the first element of the next container.
                        object[] valueArray = new object[symbol.Count];
                        int valueindex = 0;
                        symbol.LastAccessResult = 255;
                        do
                        {
                            if (readProtocolElement.IsValid)
                            {
                                for (int i = 0; i < readProtocolElement.Count; ++i)
                                {
                                    valueArray[valueindex++] = readProtocolElement.GetValue(i);
                                }
                            }
                            else
                            {
                                symbol.LastAccessResult = System.Convert.ToByte(readProtocolElement.AccessCode);
                                // An error element that is not the last one in its container
                                // means the symbol does not continue in the next container.
                                if (index < vc.RawResultBuffer.Length)
                                    break;
                            }

                            // A null Current after MoveNext ends this symbol and, through the
                            // check after the loop, stops the decoding of all further symbols.
                            if (valueindex < symbol.Count)
                            {
                                vcsEnum.MoveNext();
                                vc = vcsEnum.Current;
                                if (vc == null)
                                {
                                    break;
                                }

                                index = 0;
                                readProtocolElement = new SPS7ReadProtocolElement(vc.RawResultBuffer, ref index, symbol.ParameterNumber, symbol.DataType);
                            }
                        } while (valueindex < symbol.Count);
                        // The status keeps the code of any element that reported an error. The
                        // array is stored even if it is only partly filled.
                        symbol.CurrentValue = valueArray;
                    }

                    if (vc == null)
                    {
                        break;
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                ExceptionHelper.handleException(e);
            }
            catch (OverflowException e)
            {
                ExceptionHelper.handleException(e);
            }
        }

        /// <summary>
        /// Sets each symbol's LastAccessResult from the one-byte results of the write containers
        /// and raises one event per element, with message Error for any code other than 255 and
        /// Success for 255. Symbols and containers must be in the order
        /// CreateWriteRequestVariableContainers used, because each result byte is matched to the
        /// address element at the same position in RawRequestBuffer. Processing ends at the first
        /// container whose RawResultBuffer is null.
        /// </summary>
        internal void InterpretWriteResponse(IList<IOamVariableContainer> vcs, IList<Symbol> symbols,
            EventHandler<CommandEventArg> h)
        {
            try
            {
                // The symbol enumerator is shared by all containers, because one symbol's elements
                // can span several of them.
                IEnumerator<Symbol> symEnum = symbols.GetEnumerator();
                symEnum.MoveNext();

                // index counts the values of the current symbol covered so far, across containers.
                int index = 0;

                foreach (IOamVariableContainer requestVc in vcs)
                {
                    int requestIndex = 0;
                    int i = 0;

                    if (requestVc.RawResultBuffer == null)
                        return;

                    Symbol currentSymbol = symEnum.Current;

                    while (i < requestVc.RawResultBuffer.Length)
                    {
                        // Parses the next address element from the request buffer to learn how
                        // many values this result byte covers; requestIndex advances past it.
                        SPS7WriteProtocolElement pe = new SPS7WriteProtocolElement(requestVc.RawRequestBuffer, ref requestIndex);

                        byte errorCode = requestVc.RawResultBuffer[i++];
                        // A symbol split into several elements is overwritten once per element, so
                        // it ends with the code of its last element, and an event fires for each
                        // element.
                        currentSymbol.LastAccessResult = errorCode;

                        if (errorCode != 255)
                        {
                            handleEvent(h, errorCode, "Error", currentSymbol);
                        }
                        else
                        {
                            handleEvent(h, errorCode, "Success", currentSymbol);
                        }

                        index += pe.Count;
                        // Once all of the symbol's values are covered the next symbol is taken,
                        // e.g. a DINT symbol of 100 values split 49, 49 and 2 moves on after its
                        // third result byte.
                        if (index >= currentSymbol.Count)
                        {
                            currentSymbol.LastAccessResult = errorCode;
                            symEnum.MoveNext();
                            currentSymbol = symEnum.Current;
                            if (currentSymbol != null)
                                index = 0;
                        }
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                ExceptionHelper.handleException(e);
            }
        }
        /// <summary>
        /// Raises h with a null sender; nothing happens when no handler is given.
        /// </summary>
        internal void handleEvent(EventHandler<CommandEventArg> h, int errorCode, string message, Symbol symbol)
        {
            if (h != null)
                h(null, new CommandEventArg(message, errorCode, symbol));
        }

    }


    /// <summary>
    /// Decodes one value element of a read result: a 4-byte header of access code, SPS7 type and
    /// length, followed by the values and a padding byte when needed. The constructor moves the
    /// caller's offset to the start of the next element.
    /// </summary>
    class SPS7ReadProtocolElement
    {
        private const byte BITS_PER_BYTE = 8;
        // Parameter Length
        private const byte STATIC_SPS7_PROTOCOL_ELEMENT_SIZE = 4;
        /// <summary>
        /// Access code of an element that carries data; an element with any other code is parsed as
        /// a bare 4-byte header.
        /// </summary>
        private const byte VALID_ONLINE_ACCESS = 255;

        bool m_IsValid;
        ushort m_ValueSize;
        /// <summary>
        /// Raw length field: in bits for BITSTRING and INT, in bytes otherwise.
        /// </summary>
        ushort m_DataLengthInProtocolElement;
        ushort m_DataCountInProtocolElement;
        byte m_AccessCode;


        /// <summary>
        /// Decoded values in wire order, boxed as the CLR type ReadValue picks for the drive type.
        /// </summary>
        List<object> m_Values = new List<object>();

        internal SPS7ReadProtocolElement(byte[] buffer, ref int offset, ushort parameterNumber, DriveSpecificType dataType)
        {
            byte driveSpecificVariableAccessCode = buffer[offset];
            m_AccessCode = driveSpecificVariableAccessCode;
            if (driveSpecificVariableAccessCode != VALID_ONLINE_ACCESS)
            {
                m_IsValid = false;
                offset += STATIC_SPS7_PROTOCOL_ELEMENT_SIZE;
                return;
            }

            SPS7DataType sps7DataType = (SPS7DataType)buffer[offset + 1];

            // Update: Value length is returned in bits instead of bytes !!
            m_DataLengthInProtocolElement = buffer[offset + 2];
            // The two length bytes are combined high first, e.g. 0x00, 0x30 gives 48.
            m_DataLengthInProtocolElement <<= BITS_PER_BYTE;
            m_DataLengthInProtocolElement += buffer[offset + 3];

            offset += STATIC_SPS7_PROTOCOL_ELEMENT_SIZE;

            m_ValueSize = Requestbuffer.GetValueSize(dataType, sps7DataType);

            // A drive type and SPS7 type that do not match give size 0; the element then stays
            // invalid with no values, and offset has moved only past the header.
            if (m_ValueSize <= 0)
                return;

            // Examples: INT -> BITSTRING | UINT
            if ((sps7DataType == SPS7DataType.BITSTRING)
              || (sps7DataType == SPS7DataType.INT))
            {
                // E.g. WORD with 48 bits gives 48 / (8 * 2) = 3 values, while for BOOL and FLOAT
                // the length is in bytes, so 8 bytes of REAL give 2 values.
                m_DataCountInProtocolElement = (ushort)(m_DataLengthInProtocolElement / (BITS_PER_BYTE * m_ValueSize));
            }
            else
            {
                m_DataCountInProtocolElement = (ushort)(m_DataLengthInProtocolElement / m_ValueSize);
            }

            // all values can be added as objects of m_Value
            for (int i = 0; i < m_DataCountInProtocolElement; ++i)
            {
                // Each value is read at the running offset, which then moves past it; afterwards
                // an odd offset is rounded to the next even one, e.g. an element starting at 0
                // with 3 BYTE values ends at 7 and the next starts at 8.
                ReadValue(buffer, offset, dataType);

                offset += m_ValueSize;
            }

            // paddin-byte needed?
            offset += offset % 2;
            m_IsValid = true;
        }

        internal bool IsValid
        {
            get
            {
                return m_IsValid;
            }
        }

        /// <summary>
        /// Number of decoded values; 0 for an error element.
        /// </summary>
        internal int Count
        {
            get
            {
                return m_Values.Count;
            }
        }

        /// <summary>
        /// The element's raw first byte, 255 when the element is valid.
        /// </summary>
        internal UInt16 AccessCode
        {
            get
            {
                return m_AccessCode;
            }
        }

        /// <summary>
        /// Converts the value at offset into the CLR type for dataType: bool for BOOL with any
        /// non-zero byte true, sbyte for BYTE, byte for CHAR, and Int16, Int32, UInt16, UInt32 or
        /// float for INT, DINT, WORD, DWORD and REAL. Wire values are high byte first, so on a
        /// little-endian host the m_ValueSize bytes are reversed before BitConverter reads them.
        /// </summary>
        private void ReadValue(byte[] buffer, int offset, DriveSpecificType dataType)
        {
            object value = null;

            switch (dataType)
            {
                case DriveSpecificType.BOOL:
                    value = System.BitConverter.ToBoolean(buffer, offset);
                    break;
                case DriveSpecificType.BYTE:
                    value = ((System.SByte)buffer[offset]);
                    break;
                case DriveSpecificType.INT:
                    if (BitConverter.IsLittleEndian == false)
                        value = System.BitConverter.ToInt16(buffer, offset);
                    else
                        value = System.BitConverter.ToInt16(GetReverseBuffer(buffer, offset, m_ValueSize), 0);
                    break;
                case DriveSpecificType.DINT:
                    if (BitConverter.IsLittleEndian == false)
                        value = System.BitConverter.ToInt32(buffer, offset);
                    else
                        value = System.BitConverter.ToInt32(GetReverseBuffer(buffer, offset, m_ValueSize), 0);
                    break;
                case DriveSpecificType.CHAR:
                    value = (System.Byte)buffer[offset];
                    break;
                case DriveSpecificType.WORD:
                    if (BitConverter.IsLittleEndian == false)
                        value = System.BitConverter.ToUInt16(buffer, offset);
                    else
                        value = System.BitConverter.ToUInt16(GetReverseBuffer(buffer, offset, m_ValueSize), 0);
                    break;
                case DriveSpecificType.DWORD:
                    if (BitConverter.IsLittleEndian == false)
                        value = System.BitConverter.ToUInt32(buffer, offset);
                    else
                        value = System.BitConverter.ToUInt32(GetReverseBuffer(buffer, offset, m_ValueSize), 0);
                    break;
                case DriveSpecificType.REAL:
                    if (BitConverter.IsLittleEndian == false)
                        value = System.BitConverter.ToSingle(buffer, offset);
                    else
                        value = System.BitConverter.ToSingle(GetReverseBuffer(buffer, offset, m_ValueSize), 0);
                    break;
                default:
                    throw new NotSupportedException();
            }

            m_Values.Add(value);
        }

        /// <summary>
        /// Same byte reversal as Requestbuffer.GetReverseBuffer, reading size bytes from offset.
        /// </summary>
        internal byte[] GetReverseBuffer(byte[] buffer, int offset, int size)
        {
            byte[] tmpBuffer = new byte[size];
            for (int i = 0; i < size; i++)
            {
                tmpBuffer[i] = buffer[offset + size - 1 - i];
            }
            return tmpBuffer;
        }

        /// <summary>
        /// Returns the decoded value at valueIndex; an index at or beyond Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal object GetValue(int valueIndex)
        {
            return m_Values[valueIndex];
        }
    }
}
