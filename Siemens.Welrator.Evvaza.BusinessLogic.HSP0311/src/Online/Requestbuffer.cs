using System;
using System.Collections.Generic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
    /// <summary>
    /// Builds the SPS7 variable requests for drive parameters and interprets the answers. A request holds one 12-byte
    /// address element per symbol (18, 10, 162, type, count, DO id, parameter number, array index; words high byte
    /// first); a write request then holds one value block per symbol: access code 255, SPS7 data type, data length (bits
    /// for bit strings and integers, bytes otherwise) and the values high byte first, padded to an even length. A read
    /// answers one such value block per element (an element in error: its access code and three bytes), a write one
    /// access code per element; 255 is success. The symbols of one request go into as many containers as the PDU needs.
    /// </summary>
    class Requestbuffer
    {
        private const int HEADERS_SIZE = 28; // the SPS7 request and response headers of a PDU
        private const byte VALID_ONLINE_ACCESS = 255;
        private readonly int m_PduSize;

        internal Requestbuffer(int pduSize)
        {
            m_PduSize = pduSize;
        }

        internal static SPS7DataType GetSPS7DataType(DriveSpecificType dataType)
        {
            switch (dataType)
            {
                case DriveSpecificType.BOOL: return SPS7DataType.BOOL;
                case DriveSpecificType.INT:
                case DriveSpecificType.DINT: return SPS7DataType.INT;
                case DriveSpecificType.REAL: return SPS7DataType.FLOAT;
                default: return SPS7DataType.BITSTRING;
            }
        }

        internal static int GetValueSize(DriveSpecificType dataType)
        {
            switch (dataType)
            {
                case DriveSpecificType.BOOL:
                case DriveSpecificType.BYTE:
                case DriveSpecificType.CHAR: return 1;
                case DriveSpecificType.WORD:
                case DriveSpecificType.INT: return 2;
                default: return 4;
            }
        }

        /// <summary>Read containers: the address elements of the symbols, as many per container as their answers fit the PDU.</summary>
        internal IList<IOamVariableContainer> CreateReadRequestVariableContainers(IList<Symbol> symbols, ISPS7Connection connection)
        {
            var vcs = new List<IOamVariableContainer>();
            var request = new List<byte>();
            int count = 0, answerSize = 0;
            foreach (Symbol symbol in symbols)
            {
                int size = 4 + GetValueSize(symbol.DataType) * symbol.Count;
                size += size % 2;
                if (count > 0 && (answerSize + size > m_PduSize - HEADERS_SIZE || request.Count + 12 > m_PduSize - HEADERS_SIZE))
                {
                    vcs.Add(Container(connection, count, request));
                    request = new List<byte>();
                    count = answerSize = 0;
                }
                symbol.LastAccessResult = 0;
                request.AddRange(Address(symbol, 0));
                answerSize += size;
                count++;
            }
            vcs.Add(Container(connection, count, request));
            return vcs;
        }

        /// <summary>Write containers: the address elements, then the value blocks of the symbols' current (else default) values.</summary>
        internal IList<IOamVariableContainer> CreateWriteRequestVariableContainers(IList<Symbol> symbols, ISPS7Connection connection)
        {
            var vcs = new List<IOamVariableContainer>();
            var addresses = new List<byte>();
            var values = new List<byte>();
            int count = 0;
            foreach (Symbol symbol in symbols)
            {
                byte[] value = Values(symbol);
                if (count > 0 && addresses.Count + values.Count + 12 + value.Length > m_PduSize - HEADERS_SIZE)
                {
                    addresses.AddRange(values);
                    vcs.Add(Container(connection, count, addresses));
                    addresses = new List<byte>();
                    values = new List<byte>();
                    count = 0;
                }
                byte type = (byte)symbol.DataType;
                // BOOL is sent as the type code one below its own.
                addresses.AddRange(Address(symbol, symbol.DataType == DriveSpecificType.BOOL ? (byte)(type - 1) : type));
                values.AddRange(value);
                count++;
            }
            addresses.AddRange(values);
            vcs.Add(Container(connection, count, addresses));
            return vcs;
        }

        private static IOamVariableContainer Container(ISPS7Connection connection, int count, List<byte> request)
        {
            IOamVariableContainer vc = connection.ControlAndMonitor.VariableController.VariableContainer;
            vc.NumberOfVariables = count;
            vc.RawRequestBuffer = request.ToArray();
            vc.RawResultBuffer = null;
            return vc;
        }

        private static byte[] Address(Symbol symbol, byte type)
        {
            return new byte[] { 18, 10, 162, type, (byte)(symbol.Count >> 8), (byte)symbol.Count, (byte)(symbol.DOId >> 8), (byte)symbol.DOId,
                (byte)(symbol.ParameterNumber >> 8), (byte)symbol.ParameterNumber, (byte)(symbol.ArrayIndex >> 8), (byte)symbol.ArrayIndex };
        }

        /// <summary>The value block of a symbol; a value must be a single value or an Object[] of Count values.</summary>
        private static byte[] Values(Symbol symbol)
        {
            object value = symbol.CurrentValue ?? symbol.DefaultValue;
            object[] values = value as object[] ?? new object[] { value };
            int size = GetValueSize(symbol.DataType);
            SPS7DataType sps7DataType = GetSPS7DataType(symbol.DataType);
            int length = sps7DataType == SPS7DataType.BITSTRING || sps7DataType == SPS7DataType.INT ? symbol.Count * size * 8 : symbol.Count * size;
            var block = new List<byte> { VALID_ONLINE_ACCESS, (byte)sps7DataType, (byte)(length >> 8), (byte)length };
            for (int i = 0; i < symbol.Count; i++)
            {
                byte[] bytes = symbol.DataType == DriveSpecificType.REAL
                    ? BitConverter.GetBytes(Convert.ToSingle(values[i]))
                    : BitConverter.GetBytes(Convert.ToInt64(values[i]));
                for (int b = size - 1; b >= 0; b--)
                    block.Add(bytes[b]);
            }
            if (block.Count % 2 == 1)
                block.Add(0);
            return block.ToArray();
        }

        /// <summary>Gives each symbol the values of its answer block (a single value or an Object[]), or its access code.</summary>
        internal void InterpretReadResponse(IList<IOamVariableContainer> vcs, IList<Symbol> symbols)
        {
            int next = 0;
            foreach (IOamVariableContainer vc in vcs)
            {
                int offset = 0;
                for (int element = 0; element < vc.NumberOfVariables && vc.RawResultBuffer != null; element++)
                {
                    Symbol symbol = symbols[next++];
                    byte[] buffer = vc.RawResultBuffer;
                    if (buffer[offset] != VALID_ONLINE_ACCESS)
                    {
                        symbol.LastAccessResult = buffer[offset];
                        offset += 4;
                        continue;
                    }
                    var sps7DataType = (SPS7DataType)buffer[offset + 1];
                    int length = buffer[offset + 2] << 8 | buffer[offset + 3];
                    int size = GetValueSize(symbol.DataType);
                    int count = sps7DataType == SPS7DataType.BITSTRING || sps7DataType == SPS7DataType.INT ? length / (8 * size) : length / size;
                    offset += 4;
                    var values = new object[count];
                    for (int i = 0; i < count; i++, offset += size)
                        values[i] = ReadValue(buffer, offset, symbol.DataType);
                    offset += offset % 2;
                    symbol.CurrentValue = symbol.Count == 1 ? values[0] : values;
                    symbol.LastAccessResult = VALID_ONLINE_ACCESS;
                }
            }
        }

        private static object ReadValue(byte[] buffer, int offset, DriveSpecificType dataType)
        {
            int size = GetValueSize(dataType);
            byte[] value = new byte[size];
            for (int i = 0; i < size; i++)
                value[i] = buffer[offset + size - 1 - i];
            switch (dataType)
            {
                case DriveSpecificType.BOOL: return value[0] != 0;
                case DriveSpecificType.BYTE: return (sbyte)value[0];
                case DriveSpecificType.CHAR: return value[0];
                case DriveSpecificType.WORD: return BitConverter.ToUInt16(value, 0);
                case DriveSpecificType.INT: return BitConverter.ToInt16(value, 0);
                case DriveSpecificType.DWORD: return BitConverter.ToUInt32(value, 0);
                case DriveSpecificType.DINT: return BitConverter.ToInt32(value, 0);
                case DriveSpecificType.REAL: return BitConverter.ToSingle(value, 0);
                default: throw new NotSupportedException();
            }
        }

        /// <summary>Gives each symbol the access code the device answered for its element, matched through the request's elements.</summary>
        internal void InterpretWriteResponse(IList<IOamVariableContainer> vcs, IList<Symbol> symbols, EventHandler<CommandEventArg> handler)
        {
            int next = 0;
            foreach (IOamVariableContainer vc in vcs)
            {
                int offset = 0;
                for (int element = 0; element < vc.NumberOfVariables && vc.RawResultBuffer != null; element++)
                {
                    Symbol symbol = symbols[next++];
                    var written = new SPS7WriteProtocolElement(vc.RawRequestBuffer, ref offset, symbol.DataType);
                    byte code = written.ParameterNr == symbol.ParameterNumber && written.Index == symbol.ArrayIndex ? vc.RawResultBuffer[element] : (byte)0;
                    symbol.LastAccessResult = code;
                    handler?.Invoke(null, new CommandEventArg(code == VALID_ONLINE_ACCESS ? "Success" : "Error", code, symbol));
                }
            }
        }
    }
}
