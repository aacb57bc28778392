// Stand-in for the host framework: an SPS7 connection to a simulated drive: its variable controller answers variable containers from the drive's parameter table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace HostStandIn
{
    /// <summary>
    /// The drive's variable access over SPS7. A request holds NumberOfVariables address elements of 12 bytes
    /// (18, 10, 162, type, count, drive object, parameter, index; words high byte first); a write request then holds
    /// one value block per element. A value block is an access code (255: valid), the SPS7 data type, the data length
    /// (bits for bit strings and integers, bytes otherwise) and the values high byte first, padded to an even length;
    /// an element in error answers its access code and three zero bytes. A write answers one access code per element.
    /// </summary>
    public class Sps7Connection : StandInConnection, ISPS7Connection, IControlAndMonitor, IVariableController
    {
        /// <summary>Access codes of the answer.</summary>
        public const byte Valid = 255, AddressOutOfRange = 5, ObjectDoesNotExist = 10;
        private const byte Bool = 3, BitString = 4, Integer = 5, Float = 7;

        public Sps7Connection(ICoreObject target, OnlineConnectionModes mode, SimulatedDrive drive) : base(target, "SPS7", mode, null, drive) { }

        public int PduSize => 240;
        public IControlAndMonitor ControlAndMonitor => this;
        public IVariableController VariableController => this;
        public IOamVariableContainer VariableContainer => new Container();

        public int Read(ref IOamVariableContainer container)
        {
            if (State != OamConnectionState.Connected)
                return -1;
            lock (Drive)
                return Answer(container);
        }

        private int Answer(IOamVariableContainer container)
        {
            var result = new List<byte>();
            byte[] request = container.RawRequestBuffer;
            for (int element = 0; element < container.NumberOfVariables; element++)
            {
                int at = element * 12;
                ushort count = Word(request, at + 4), driveObject = Word(request, at + 6), number = Word(request, at + 8), index = Word(request, at + 10);
                Drive.Reading(driveObject, number, index);
                SimulatedDrive.Parameter parameter = Drive.Find(driveObject, number);
                if (parameter == null || index + count > parameter.Values.Length)
                {
                    result.AddRange(new byte[] { parameter == null ? ObjectDoesNotExist : AddressOutOfRange, 0, 0, 0 });
                    continue;
                }
                int size = Size(parameter.Type);
                byte type = parameter.Type == typeof(float) ? Float : parameter.Type == typeof(short) || parameter.Type == typeof(int) ? Integer : BitString;
                int length = type == Float ? size * count : size * count * 8;
                result.AddRange(new[] { Valid, type, (byte)(length >> 8), (byte)length });
                for (int i = 0; i < count; i++)
                    result.AddRange(Bytes(parameter.Values[index + i], size));
                if (result.Count % 2 == 1)
                    result.Add(0);
            }
            container.RawResultBuffer = result.ToArray();
            return 0;
        }

        public int Write(ref IOamVariableContainer container, bool confirmed)
        {
            if (State != OamConnectionState.Connected)
                return -1;
            lock (Drive)
                return Take(container);
        }

        private int Take(IOamVariableContainer container)
        {
            byte[] request = container.RawRequestBuffer;
            var result = new byte[container.NumberOfVariables];
            int value = container.NumberOfVariables * 12;
            for (int element = 0; element < container.NumberOfVariables; element++)
            {
                int at = element * 12;
                byte type = request[at + 3];
                ushort count = Word(request, at + 4), driveObject = Word(request, at + 6), number = Word(request, at + 8), index = Word(request, at + 10);
                int size = type <= 3 ? 1 : type <= 5 ? 2 : 4;
                SimulatedDrive.Parameter parameter = Drive.Find(driveObject, number);
                result[element] = parameter == null ? ObjectDoesNotExist : index + count > parameter.Values.Length ? AddressOutOfRange : Valid;
                for (int i = 0; i < count && result[element] == Valid; i++)
                    Drive.Write(driveObject, number, (ushort)(index + i), Value(request, value + 4 + i * size, type));
                value += 4 + size * count + size * count % 2;
            }
            container.RawResultBuffer = result;
            // An HSP0311 drive's online object answers the result of the last write of its data set 204 (the commissioning
            // interface p8000-p8010): 1 done, 0 failed.
            if (Target is CoreObject online && online.Attributes.ContainsKey("ErrorWriteDataSet204")
                && Enumerable.Range(0, container.NumberOfVariables).Any(e => Word(request, e * 12 + 8) >= 8000 && Word(request, e * 12 + 8) <= 8010))
                online.Attributes["ErrorWriteDataSet204"] = result.All(r => r == Valid) ? 1.0 : 0.0;
            return 0;
        }

        public IAsyncResult BeginRead(ref IOamVariableContainer container, bool confirmed, AsyncCallback callback, object state)
        {
            IOamVariableContainer request = container;
            return Answer(() => Read(ref request), callback, state);
        }

        public int EndRead(IAsyncResult asyncResult) => ((Done)asyncResult).Code;

        public IAsyncResult BeginWrite(ref IOamVariableContainer container, bool confirmed, AsyncCallback callback, object state)
        {
            IOamVariableContainer request = container;
            return Answer(() => Write(ref request, confirmed), callback, state);
        }

        public int EndWrite(IAsyncResult asyncResult) => ((Done)asyncResult).Code;

        /// <summary>The device answers later, on another thread, as a device on the network does; EndRead/EndWrite wait for it.</summary>
        private static IAsyncResult Answer(Func<int> request, AsyncCallback callback, object state)
        {
            var done = new Done { AsyncState = state };
            ThreadPool.QueueUserWorkItem(_ =>
            {
                done.Code = request();
                done.Complete();
                callback?.Invoke(done);
            });
            return done;
        }

        private static ushort Word(byte[] buffer, int at) => (ushort)((buffer[at] << 8) | buffer[at + 1]);

        private static int Size(Type type) =>
            type == typeof(byte) || type == typeof(sbyte) ? 1 : type == typeof(short) || type == typeof(ushort) ? 2 : 4;

        /// <summary>A value's bytes, high byte first.</summary>
        private static byte[] Bytes(object value, int size)
        {
            byte[] bytes = value is float f ? BitConverter.GetBytes(f) : BitConverter.GetBytes(Convert.ToInt64(value));
            byte[] wire = new byte[size];
            for (int i = 0; i < size; i++)
                wire[i] = bytes[size - 1 - i];
            return wire;
        }

        /// <summary>The value at an offset by the element's type code (BYTE/CHAR, WORD, INT, DWORD, DINT, REAL), high byte first.</summary>
        private static object Value(byte[] buffer, int at, byte type)
        {
            switch (type)
            {
                case 4: return Word(buffer, at);
                case 5: return (short)Word(buffer, at);
                case 6: return (uint)(Word(buffer, at) << 16 | Word(buffer, at + 2));
                case 7: return Word(buffer, at) << 16 | Word(buffer, at + 2);
                case 8: return BitConverter.ToSingle(BitConverter.GetBytes(Word(buffer, at) << 16 | Word(buffer, at + 2)), 0);
                default: return buffer[at];
            }
        }

        private sealed class Container : IOamVariableContainer
        {
            public int NumberOfVariables { get; set; }
            public byte[] RawRequestBuffer { get; set; }
            public byte[] RawResultBuffer { get; set; }
        }

        private sealed class Done : IAsyncResult
        {
            private int m_Code;
            private readonly ManualResetEvent m_Done = new ManualResetEvent(false);
            public int Code { get { m_Done.WaitOne(); return m_Code; } set { m_Code = value; } }
            public void Complete() { IsCompleted = true; m_Done.Set(); }
            public object AsyncState { get; set; }
            public bool IsCompleted { get; private set; }
            public bool CompletedSynchronously => false;
            public WaitHandle AsyncWaitHandle => m_Done;
        }
    }
}
