using System;
using System.Linq;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    /// <summary>
    /// Class which retrieves the data values from the response buffer
    /// </summary>
    class ResponseBufferParser
    {
        #region Protected Properties
        public byte[] Buffer { get; }

        public long BufferLength { get; }

        public int CurrentSymbolAddress { get; set; }

        public int Format { get; set; }

        public int IndicesCount { get; set; }

        public int HeaderSize { get; set; } = 4;
        #endregion

        #region Constructors

        /// <summary>
        /// Cinstructor which intitalizes buffer and its length
        /// </summary>
        public ResponseBufferParser(byte[] responseBuffer, long responseBufferLength)
        {
            Buffer = responseBuffer;
            BufferLength = responseBufferLength;
            CurrentSymbolAddress = HeaderSize;
            // Reads the format and count of the first block straight after the header.
            Initilaize();
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Initializes buffer parser
        /// </summary>
        public void Initilaize()
        {
            Format = Buffer[CurrentSymbolAddress];
            IndicesCount = Buffer[CurrentSymbolAddress + 1];
        }

        /// <summary>
        /// checks whether read operation is error or not
        /// </summary>
        public bool IsValid()
        {
            var isValid = true;

            // if the format is error
            if (Format == 0x44)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Get parameter values from the buffer
        /// </summary>
        public object[] GetValues()
        {
            var values = new object[IndicesCount];
            // Values start after the format and count bytes.
            int offset = CurrentSymbolAddress + 2;
            for (var index = 0; index < IndicesCount; index++)
            {
                int length = GetDataTypeSize();
                values[index] = GetDataValue(offset);
                offset += length;
            }

            return values;
        }

        /// <summary>
        /// GoTo to the next represents next read value from the buffer
        /// </summary>
        public void Next()
        {
            int len = GetDataTypeSize();
            // Moves past the current block, for example 2 + 3 * 4 = 14 bytes for three 4-byte
            // values; values of odd length are followed by a padding byte, for example 2 + 3 + 1
            // for three 1-byte values. Initilaize has to run again afterwards to read the next
            // block's format and count.
            CurrentSymbolAddress += 2 /* Fromat and indices */ + (IndicesCount * len) + (IndicesCount * len) % 2;
        }
        #endregion
        #region Private Methods
        private int GetDataTypeSize()
        {
            int size = 0;
            switch (Format)
            {
                case 2: // I8
                case 5: // B
                case 65:
                    size = 1;
                    break;

                case 3: // I16
                case 6: // U16
                case 10: // OS
                case 13: // V2
                case 66:
                    size = 2;
                    break;

                case 4: // I32
                case 7: // U32
                case 8: // FL
                case 67:
                // Size 4 is listed for format 68, but GetDataValue throws for it.
                case 68:
                    size = 4;
                    break;

                default:
                    throw new NotSupportedException();
            }        
            return size;
        }

        
        private object GetDataValue(int offset)
        {
            object value = null;

            switch (Format)
            {
                case 2: // I8
                    value = (sbyte)Buffer[offset];
                    break;

                case 3: // I16
                case 66:
                    // The buffer is big-endian, so bytes are reversed for BitConverter on a
                    // little-endian host.
                    value = BitConverter.ToInt16(GetReverseBuffer(offset, sizeof(Int16)), 0);
                    break;

                case 4: // I32
                    value = BitConverter.ToInt32(GetReverseBuffer(offset, sizeof(Int32)), 0);
                    break;

                case 5: // B
                case 65:
                    value = Buffer[offset];
                    break;

                case 6: // U16
                case 13: // V2
                    value = BitConverter.ToUInt16(GetReverseBuffer(offset, sizeof(UInt16)), 0);
                    break;

                case 7: // U32
                    value = BitConverter.ToUInt32(GetReverseBuffer(offset, sizeof(UInt32)), 0);
                    break;

                case 8: // FL
                    {
                        value = BitConverter.ToSingle(GetReverseBuffer(offset, sizeof(Single)), 0);
                        break;
                    }

                case 10: // OS
                    // Octet strings are kept in their original byte order.
                    value = GetOctetBuffer(offset, sizeof(UInt16));
                    break;

                case 67:
                    value = BitConverter.ToInt32(GetReverseBuffer(offset, sizeof(Int32)), 0);
                    break;

                default:
                    throw new NotSupportedException();
            }

            return value;
        }

        internal byte[] GetReverseBuffer(int offset, int size)
        {
            byte[] buffer = new byte[size];
            for (int i = 0; i < size; i++)
            {
                buffer[i] = this.Buffer[offset + size - 1 - i];
            }

            return buffer;
        }

        internal byte[] GetOctetBuffer(int offset, int size)
        {
            byte[] buffer = new byte[size];
            for (int i = 0; i < size; i++)
            {
                buffer[i] = this.Buffer[offset + i];
            }

            return buffer;
        }
        #endregion
    }
}
