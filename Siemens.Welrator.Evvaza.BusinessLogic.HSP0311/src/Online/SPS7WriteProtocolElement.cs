/*
 * Reads the fixed 12-byte header of one write element from a byte buffer as big-endian 16-bit
 * fields. The data length is at offset+4, the DO id at +6, the parameter number at +8 and the
 * index at +10. It then moves the caller's offset past the header so the next element can be read
 * in turn.
 */
using System;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
  class SPS7WriteProtocolElement
  {
    private const byte BITS_PER_BYTE = 8;
    private const byte STATIC_SPS7_PROTOCOL_WRITE_ELEMENT_SIZE = 12;
    private const byte VALID_ONLINE_ACCESS = 0xFF;
    
    internal SPS7WriteProtocolElement(byte[] buffer, ref int offset, DriveSpecificType dataType)
    {
      int dataLengthIndex = offset + 4;
      m_DataLengthInProtocolElement = buffer[dataLengthIndex];
      // The high byte is shifted up by 8 and the low byte added, e.g. bytes 0x01 and 0x2C give
      // 0x012C = 300.
      m_DataLengthInProtocolElement <<= BITS_PER_BYTE;
      m_DataLengthInProtocolElement += buffer[dataLengthIndex + 1];

      int doIdIndex = offset + 6;
      m_DOId = buffer[doIdIndex];
      m_DOId <<= BITS_PER_BYTE;
      m_DOId += buffer[doIdIndex + 1];

      int parameterNrIndex = offset + 8;
      m_ParameterNr = buffer[parameterNrIndex];
      m_ParameterNr <<= BITS_PER_BYTE;
      m_ParameterNr += buffer[ parameterNrIndex + 1];

      int indexIndex = offset + 10;
      m_Index = buffer[indexIndex];
      m_Index <<= BITS_PER_BYTE;
      m_Index += buffer[indexIndex + 1];
      
      // The offset moves by the header size only, not by Count, and the buffer must hold at least
      // offset+12 bytes or indexing throws.
      offset += STATIC_SPS7_PROTOCOL_WRITE_ELEMENT_SIZE;
    }

    internal ushort Count
    {
      get { return m_DataLengthInProtocolElement; }
    }

    internal ushort ParameterNr
    {
      get { return m_ParameterNr; }
    }

    internal ushort Index
    {
      get { return m_Index; }
    }

    ushort m_DataLengthInProtocolElement = 0;
    ushort m_DOId = 0;
    ushort m_ParameterNr = 0;
    ushort m_Index = 0;
  }
}
