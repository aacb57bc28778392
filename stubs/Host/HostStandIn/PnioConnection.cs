// Stand-in for the host framework: a PROFINET IO connection to a simulated drive: data set 47 carries PROFIdrive parameter requests and their answers.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace HostStandIn
{
    /// <summary>
    /// The drive's PROFIdrive parameter access: a request written to data set 47 is answered by the next read of it.
    /// A request is a header (reference, request id 1 read / 2 change, drive object, number of parameters), one address
    /// per parameter (attribute 16 = value, number of elements, parameter number, first subindex; words high byte first)
    /// and, for a change, one value block per parameter (format, number of values, the values high byte first, padded to an
    /// even length). A read answer repeats the header and gives one value block per parameter (unpadded), or for a parameter
    /// in error format 0x44, one value and the error number with its two bytes of additional information; a change answer
    /// is the header alone, or with request id | 0x80 a block per parameter (0x40 0 when done, else the error block).
    /// </summary>
    public class PnioConnection : StandInConnection, IPnioConnection, IOamPnioDataSetControl
    {
        /// <summary>The data set of the parameter access and the PROFIdrive error numbers the drive answers.</summary>
        public const int ParameterDataSet = 47;
        public const ushort NoSuchParameter = 0, NoSuchSubindex = 2;
        private const byte Error = 0x44;

        /// <summary>Bytes per value of each PROFIdrive format (bit sequence V2 and word 16 bits, double word 32).</summary>
        private static readonly Dictionary<byte, int> s_Size = new Dictionary<byte, int>
        {
            { 2, 1 }, { 3, 2 }, { 4, 4 }, { 5, 1 }, { 6, 2 }, { 7, 4 }, { 8, 4 }, { 10, 2 }, { 13, 2 }, { 65, 1 }, { 66, 2 }, { 67, 4 }
        };

        private byte[] m_Answer;

        public PnioConnection(ICoreObject target, OnlineConnectionModes mode, object specificData, SimulatedDrive drive) : base(target, "Pnio", mode, specificData, drive) { }

        public IOamPnioDataSetControl Dataset => this;

        public int WriteRaw(int slot, int subslot, int index, byte[] data, out byte[] errorInfo)
        {
            errorInfo = null;
            if (State != OamConnectionState.Connected || index != ParameterDataSet || slot != (Drive.Slot ?? slot))
            {
                // invalid index, or invalid slot where no drive sits in the slot asked for
                errorInfo = new byte[] { 0xDE, (byte)(slot != (Drive.Slot ?? slot) ? 0xB2 : 0xB0), 0, 0 };
                return -1;
            }
            lock (Drive)
                m_Answer = Answer(data);
            return 0;
        }

        public int ReadRaw(int slot, int subslot, int index, byte[] data, out long dataLength, out byte[] errorInfo)
        {
            errorInfo = null;
            dataLength = 0;
            if (State != OamConnectionState.Connected || index != ParameterDataSet || m_Answer == null)
            {
                errorInfo = new byte[] { 0xDE, 0xB5, 0, 0 };
                return -1;
            }
            Array.Copy(m_Answer, data, Math.Min(m_Answer.Length, data.Length));
            dataLength = m_Answer.Length;
            m_Answer = null;
            return 0;
        }

        private byte[] Answer(byte[] request)
        {
            byte requestId = request[1], driveObject = request[2], count = request[3];
            bool change = requestId == 2;
            int value = 4 + 6 * count;
            var blocks = new List<byte>();
            bool failed = false;
            for (int p = 0; p < count; p++)
            {
                int at = 4 + 6 * p;
                byte elements = request[at + 1];
                ushort number = Word(request, at + 2), subindex = Word(request, at + 4);
                SimulatedDrive.Parameter parameter = Drive.Find(driveObject, number);
                ushort? error = parameter == null ? NoSuchParameter : subindex + elements > parameter.Values.Length ? NoSuchSubindex : (ushort?)null;
                if (change)
                {
                    byte format = request[value];
                    int size = s_Size[format];
                    for (int i = 0; i < elements && error == null; i++)
                        Drive.Write(driveObject, number, (ushort)(subindex + i), Decode(request, value + 2 + i * size, format));
                    value += 2 + elements * size + elements * size % 2;
                }
                failed |= error != null;
                if (error != null)
                    blocks.AddRange(new byte[] { Error, 1, (byte)(error >> 8), (byte)error, 0, 0 });
                else if (change)
                    blocks.AddRange(new byte[] { 0x40, 0 });
                else
                {
                    byte format = Format(parameter);
                    blocks.AddRange(new[] { format, elements });
                    for (int i = 0; i < elements; i++)
                        blocks.AddRange(Encode(parameter.Values[subindex + i], format));
                }
            }
            var answer = new List<byte> { request[0], (byte)(failed ? requestId | 0x80 : requestId), driveObject, count };
            if (!change || failed)
                answer.AddRange(blocks);
            return answer.ToArray();
        }

        /// <summary>The parameter's format: the description's, else the one of its value type.</summary>
        private static byte Format(SimulatedDrive.Parameter parameter) =>
            parameter.Format != 0 ? parameter.Format
            : parameter.Type == typeof(float) ? (byte)8 : parameter.Type == typeof(uint) ? (byte)7 : parameter.Type == typeof(int) ? (byte)4
            : parameter.Type == typeof(short) ? (byte)3 : parameter.Type == typeof(byte) ? (byte)5 : parameter.Type == typeof(sbyte) ? (byte)2 : (byte)6;

        private static ushort Word(byte[] buffer, int at) => (ushort)((buffer[at] << 8) | buffer[at + 1]);

        /// <summary>A value in the format's size, high byte first (a float by its bits).</summary>
        private static byte[] Encode(object value, byte format)
        {
            int size = s_Size[format];
            byte[] bytes = value is float f ? BitConverter.GetBytes(f) : BitConverter.GetBytes(Convert.ToInt64(value));
            return Enumerable.Range(0, size).Select(i => bytes[size - 1 - i]).ToArray();
        }

        private static object Decode(byte[] buffer, int at, byte format)
        {
            int size = s_Size[format];
            long raw = 0;
            for (int i = 0; i < size; i++)
                raw = raw << 8 | buffer[at + i];
            switch (format)
            {
                case 8: return BitConverter.ToSingle(BitConverter.GetBytes((int)raw), 0);
                case 2: return (sbyte)raw;
                case 3: case 66: return (short)raw;
                case 4: case 67: return (int)raw;
                default: return raw;
            }
        }
    }
}
