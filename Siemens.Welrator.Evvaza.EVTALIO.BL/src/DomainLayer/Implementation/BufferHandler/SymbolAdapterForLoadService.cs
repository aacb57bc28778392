/*
 * Turns one symbol into the pieces of a drive request and splits large symbols into chunks.
 * IntializeSymbol fixes the symbol and, through UpdateItemsToWrite, a list of per-chunk index
 * counts. The request classes then read ParamNumber, Indices, Format, IndicesCount and
 * GetValueBuffer for the current chunk. Between chunks a caller calls IncrementOffset to add the
 * chunk's count to the handled total, then Next to move on while that total is short. Passing the
 * same unfinished symbol to IntializeSymbol again keeps this progress.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    class SymbolAdapterForLoadService
    {
        #region Private Member Variables

        /// <summary>
        /// Bytes of every value of the symbol, built once by InitialBuffer and sliced per chunk;
        /// null means not built yet.
        /// </summary>
        private byte[] m_valueBuffer;
        private ISymbol m_symbol;
        /// <summary>
        /// Index count of each chunk in order; the entries always add up to the symbol's
        /// IndicesCount.
        /// </summary>
        private IList<byte> m_itemsCountToProcess = new List<byte>();
        /// <summary>
        /// Indices sent in earlier chunks; it sets both the sub-index in Indices and the slice
        /// offset in GetValueBuffer.
        /// </summary>
        private ushort m_indicesHandled;
        private int m_currentIndexToProcess;
        #endregion

        #region Propertis

        /// <summary>
        /// Byte size of one value per format code; a code missing here makes ValueSize throw
        /// KeyNotFoundException.
        /// </summary>
        readonly Dictionary<int, int> m_valueSize = new Dictionary<int, int>
        {
            {2, 1}, {3, 2}, {4, 4}, {5, 1}, {6, 2}, {7, 4}, {8, 4},
            {10, 4}, {13, 2}, {52, 4}, {53, 4}, {54, 4}, {65, 1},
            {66, 2}, {67, 4}
        };

        public bool IsNextNeeded
        {
            get
            {
                // True until IncrementOffset has added up every index of the symbol.
                return m_indicesHandled != GetSymbol().IndicesCount;
            }
        }

        internal int MaxAllowedValueBufferSize
        {
            get
            {
                return 200;
            }
        }

        internal byte[] ParamNumber
        {
            get
            {
                // The number is cut to 16 bits and reversed, so on a little-endian host 922
                // (0x039A) goes out as 03 9A.
                return GetReverseBuffer(BitConverter.GetBytes((UInt16)GetSymbol().ParamNumber), 0, ParamNumberSize);
            }
        }

        public int IndicesBufferSize
        {
            get
            {
                return 2;
            }
        }

        internal int ParamNumberSize
        {
            get
            {
                return 2;
            }
        }

        internal int ValueSize
        {
            get
            {
                return m_valueSize[Format];
            }
        }

        internal byte IndicesCount
        {
            get
            {
                return m_itemsCountToProcess[m_currentIndexToProcess];
            }
        }

        internal int IndicesHandled
        {
            get
            {
                return m_indicesHandled;
            }
        }

        internal byte[] Indices
        {
            get
            {
                // Example: a sub-index of 0 with 50 indices already handled gives 50, sent as the
                // reversed first two bytes, 00 32 on a little-endian host.
                var subIndex = m_symbol.AdditionalAttributes.PROFIDRIVE_SubIndex + m_indicesHandled;
                byte[] indexBytes = BitConverter.GetBytes(subIndex);
                byte[] indicesBytes = GetReverseBuffer(indexBytes, 0, IndicesBufferSize);
                return indicesBytes;
            }
        }

        internal int ValueBufferSize
        {
            get
            {
                // Padded to an even length, for example three 1-byte values take 4 bytes.
                int size = m_itemsCountToProcess[m_currentIndexToProcess] * ValueSize;
                if (size % 2 != 0)
                {
                    size++;
                }
                return size;
            }
        }

        internal byte Format
        {
            get
            {
                // checked makes a format attribute above 255 throw OverflowException instead of
                // wrapping.
                return checked((byte)GetSymbol().AdditionalAttributes.PROFIDRIVE_Format);
            }
        }

        #endregion

        public ISymbol GetSymbol()
        {
            return m_symbol;
        }

        public void IntializeSymbol(ISymbol value)
        {
            // Resets only when the symbol changes or all its indices are handled; the || skips
            // IsNextNeeded for a different symbol, so the still-null symbol is not read on a first
            // call.
            if ((m_symbol != value) || IsNextNeeded == false)
            {
                m_symbol = value;
                m_valueBuffer = null;
                m_indicesHandled = 0;
                m_currentIndexToProcess = 0;
                m_itemsCountToProcess.Clear();
                UpdateItemsToWrite();
            }
        }

        #region Private Methods

        internal object[] GetCurrentValue()
        {
            object[] valueArray;
            // A plain item gives a one-element array; an ITEM_ARRAY symbol holds sub-symbols whose
            // current values are collected in list order.
            if (GetSymbol().SymbolType != SymbolType.ITEM_ARRAY)
            {
                valueArray = new object[] { GetSymbol().CurrentValue };
            }
            else
            {
                IList<ISymbol> arraySymbolList = (IList<ISymbol>)GetSymbol().CurrentValue;
                valueArray = new object[arraySymbolList.Count];
                int index = 0;
                foreach (var subSymbol in arraySymbolList)
                {
                    valueArray[index++] = subSymbol.CurrentValue;
                }
            }

            return valueArray;
        }
        #endregion

        #region Public methods

        public bool Next()
        {
            bool next = false;
            // IncrementOffset has to run first, since this test uses the handled total; after the
            // last chunk it returns false and leaves the position unchanged.
            if (IsNextNeeded)
            {
                m_currentIndexToProcess++;
                next = true;
            }
            return next;
        }

        public void IncrementOffset()
        {
            // Adds the current chunk's count, for example 50 after the first of chunks 50, 50, 20.
            m_indicesHandled += m_itemsCountToProcess[m_currentIndexToProcess];
        }

        internal byte[] GetValueBuffer()
        {
            if (m_valueBuffer == null)
            {
                InitialBuffer();
            }

            // A single chunk sends the whole cached buffer, which is already padded.
            if (m_itemsCountToProcess.Count == 1)
            {
                return m_valueBuffer;
            }

            // Otherwise the slice starts after the handled values, for example bytes 200 to 399
            // for the second chunk of 4-byte values split 50, 50, 20.
            int size = m_itemsCountToProcess[m_currentIndexToProcess] * ValueSize;
            byte[] currentBuffer = CreateValueBuffer(size);
            Buffer.BlockCopy(m_valueBuffer, m_indicesHandled * ValueSize, currentBuffer, 0, size);

            return currentBuffer;
        }

        private byte[] CreateValueBuffer(int bufferSize)
        {
            if (bufferSize % 2 != 0)
            {
                bufferSize++;
            }
            return new byte[bufferSize];
        }

        private void InitialBuffer()
        {
            // Encodes all values of the symbol at once; each is parsed from its ToString text, and
            // multi-byte values are reversed so they go out most significant byte first on a
            // little-endian host.
            var valueArray = GetCurrentValue();
            var count = valueArray.Length;
            int bufferSize = count * ValueSize;
            this.m_valueBuffer = CreateValueBuffer(bufferSize);
            int offset = 0;

            switch (Format)
            {
                case 2: // Integer8
                    for (var index = 0; index < count; index++)
                    {
                        // Parsed as sbyte and stored as one byte, so -1 becomes 0xFF.
                        short value = sbyte.Parse(valueArray[index].ToString());
                        m_valueBuffer[offset] = (byte)value;
                        offset += ValueSize;
                    }
                    break;

                case 3: // Integer16
                case 66:
                    for (var index = 0; index < count; index++)
                    {
                        short value = short.Parse(valueArray[index].ToString());
                        GetReverseBuffer(BitConverter.GetBytes(value), 0, ValueSize).CopyTo(m_valueBuffer, offset);
                        offset += ValueSize;
                    }
                    break;

                case 4: // Integer32
                case 67:
                    for (var index = 0; index < count; index++)
                    {
                        Int32 value = int.Parse(valueArray[index].ToString());
                        GetReverseBuffer(BitConverter.GetBytes(value), 0, ValueSize).CopyTo(m_valueBuffer, offset);
                        offset += ValueSize;
                    }
                    break;

                case 6: // Unsigned16
                case 13: // V2
                    for (var index = 0; index < count; index++)
                    {
                        UInt16 value = UInt16.Parse(valueArray[index].ToString());
                        GetReverseBuffer(BitConverter.GetBytes(value), 0, ValueSize).CopyTo(m_valueBuffer, offset);
                        offset += ValueSize;
                    }
                    break;

                case 7: // Unsigned32
                    for (var index = 0; index < count; index++)
                    {
                        UInt32 value = UInt32.Parse(valueArray[index].ToString());
                        GetReverseBuffer(BitConverter.GetBytes(value), 0, ValueSize).CopyTo(m_valueBuffer, offset);
                        offset += ValueSize;
                    }
                    break;

                case 8: // Float
                    {
                        for (var index = 0; index < count; index++)
                        {
                            // Float text is parsed with the invariant culture, so a decimal point
                            // is expected whatever the machine settings.
                            float value = float.Parse(valueArray[index].ToString(),
                                System.Globalization.CultureInfo.InvariantCulture);
                            GetReverseBuffer(BitConverter.GetBytes(value), 0, ValueSize).CopyTo(m_valueBuffer, offset);
                            offset += ValueSize;
                        }
                        break;
                    }

                case 5: // Binary
                case 65: // Data
                    {
                        for (var index = 0; index < count; index++)
                        {
                            m_valueBuffer[offset] = byte.Parse(valueArray[index].ToString());
                            offset += ValueSize;
                        }
                        break;
                    }

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns size bytes starting at offset in reverse order, in a new array.
        /// </summary>
        internal byte[] GetReverseBuffer(byte[] buffer, int offset, int size)
        {
            byte[] buffer2 = new byte[size];
            for (int i = 0; i < size; i++)
            {
                buffer2[i] = buffer[offset + size - 1 - i];
            }

            return buffer2;
        }

        public void UpdateItemsToWrite()
        {
            int indicesCount = GetSymbol().IndicesCount;
            // Symbols under the 200-byte cap form one chunk, for example ten 4-byte values (40
            // bytes) give [10].
            if ((indicesCount * ValueSize) < MaxAllowedValueBufferSize)
            {
                m_itemsCountToProcess.Add((byte)indicesCount);
            }
            else
            {
                // Larger ones are split into chunks of 200 / ValueSize indices: 120 4-byte values
                // give itemcount 50 and the list [50, 50, 20], while exactly 200 bytes gives [50].
                byte itemcount = (byte)(MaxAllowedValueBufferSize / ValueSize);
                int alreadyProcessed = 0;
                do
                {
                    this.m_itemsCountToProcess.Add(itemcount);
                    alreadyProcessed += itemcount;
                    if (itemcount > (indicesCount - alreadyProcessed))
                    {
                        // Clips the next chunk to what is left; the loop then ends once the total
                        // is reached.
                        itemcount = (byte)(indicesCount - alreadyProcessed);
                    }
                } while (alreadyProcessed < indicesCount);
            }
        }
        #endregion
    }
}
