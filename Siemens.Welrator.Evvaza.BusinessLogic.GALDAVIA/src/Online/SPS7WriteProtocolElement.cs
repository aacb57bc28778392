using System;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online
{
    /// <summary>
    /// Decodes the fixed 12-byte header of one write element in an SPS7 protocol buffer. Multi-byte
    /// fields are big-endian, high byte first. Bytes offset+0 to offset+2 are not read here.
    /// </summary>
    class SPS7WriteProtocolElement
    {
        private const byte BITS_PER_BYTE = 8; // Count of bits per byte.
        // Size of static value in SPS7 protocol kApi for one write element.
        private const byte STATIC_SPS7_PROTOCOL_WRITE_ELEMENT_SIZE = 12; // appended byte are without data
        /// <summary>
        /// Element count.
        /// </summary>
        private UInt16 m_DataLengthInProtocolElement = 0;
        /// <summary>
        /// Drive Object Id.
        /// </summary>
        private UInt16 m_DOId = 0;
        /// <summary>
        /// Element Offset.
        /// </summary>
        private UInt16 m_ParameterNr = 0;
        /// <summary>
        /// Element Index.
        /// </summary>
        private UInt16 m_Index = 0;

        private SPS7DataType m_sps7DataType;

        /// <summary>
        /// Reads buffer[offset+3] through buffer[offset+11], so the caller must ensure at least 12
        /// bytes remain from offset, or an IndexOutOfRangeException is thrown. On return, offset is
        /// advanced by exactly 12, to the element's payload or the next element.
        /// </summary>
        internal SPS7WriteProtocolElement(byte[] buffer, ref int offset)
        {
            m_sps7DataType = SPS7DataType.NONE;

            // The raw byte is cast without validation, so an unknown code yields an undefined
            // SPS7DataType value rather than an error.
            m_sps7DataType = (SPS7DataType)buffer[offset + 3];

            // Example: bytes 0x01, 0x02 give (0x01 << 8) + 0x02 = 258. Each 16-bit field below is
            // assembled the same way.
            m_DataLengthInProtocolElement = buffer[offset + 4];
            m_DataLengthInProtocolElement <<= BITS_PER_BYTE;
            m_DataLengthInProtocolElement += buffer[offset + 5];

            m_DOId = buffer[offset + 6];
            m_DOId <<= BITS_PER_BYTE;
            m_DOId += buffer[offset + 7];

            m_ParameterNr = buffer[offset + 8];
            m_ParameterNr <<= BITS_PER_BYTE;
            m_ParameterNr += buffer[offset + 9];

            m_Index = buffer[offset + 10];
            m_Index <<= BITS_PER_BYTE;
            m_Index += buffer[offset + 11];

            // Only header bytes are consumed here; any data bytes that follow are not skipped.
            offset = offset + STATIC_SPS7_PROTOCOL_WRITE_ELEMENT_SIZE;
        }

        /// <summary>
        /// Returns the length of the element, i.e. the number of data.
        /// </summary>
        internal UInt16 Count
        {
            get { return m_DataLengthInProtocolElement; }
        }

        /// <summary>
        /// Returns the numerical value of the parameter number.
        /// </summary>
        internal UInt16 ParameterNr
        {
            get { return m_ParameterNr; }
        }

        /// <summary>
        /// Returns numerical value of the SPS7 datatype.
        /// </summary>
        internal SPS7DataType SPS7DataType
        {
            get { return m_sps7DataType; }
        }

        /// <summary>
        /// Returns numerical value of the array index.
        /// </summary>
        internal UInt16 Index
        {
            get { return m_Index; }
        }
    }

    class CommandEventArg : EventArgs
    {
        private string m_Message;
        private int m_ErrorCode;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_Symbol;

        internal string Message
        {
            get
            {
                return m_Message;
            }
        }

        internal int Errorcode
        {
            get
            {
                return m_ErrorCode;
            }
        }

        internal Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol Symbol
        {
            get
            {
                return m_Symbol;
            }
        }

        internal CommandEventArg(string message, int errorCode, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol symbol)
        {
            m_Message = message;
            m_ErrorCode = errorCode;
            m_Symbol = symbol;
        }
    }
}
