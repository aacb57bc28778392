/*
 * Reads a recorded trace from a device in blocks through symbol reads and writes the samples into
 * an ITraceRecord's sample provider. StartReadTrace first reads the trigger, timestamp, pretrigger
 * and sample-count symbols synchronously. It then maps each configured signal, in ascending
 * SignalId order, to a traceable symbol and one block-read Symbol. These block reads use fixed
 * float or integer recorded-signal descriptions chosen by position, and the method starts an async
 * read. DataReceived runs on every value change. Once the whole batch has values,
 * TraceSampleWriteValue copies the block into per-signal buffers and writes those samples. The
 * reader then either chains the next block from the advanced m_CurrentIndex or writes the sample
 * base. ReadParameterData unpacks packed bytes, half-words and single bits from the raw buffers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Logics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.TechTrace.Editor.Interfaces.Sampling;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.TraceHandling
{
    internal class SampleReader
    {
        private ITraceRecord m_Record;
        private TraceConfigurationContainer m_Configurationcontainer;
        private ISymbols m_Symbols;

        /// <summary>
        /// The block-read symbols of the current batch, one per mapped signal and in the same order
        /// as m_SignalIds. Each batch replaces the list.
        /// </summary>
        private List<Symbol> m_RecordedCurrentSignalsToRead;

        /// <summary>
        /// Keyed by SignalId, each entry holds a raw buffer sized to the sample count plus the
        /// decoding data.
        /// </summary>
        private Dictionary<int, ReadParameterData> m_ValuesDictionary = new Dictionary<int, ReadParameterData>(8);
        /// <summary>
        /// These arrays are indexed by mapping position, and with a capacity of eight at most eight
        /// signals can be mapped.
        /// </summary>
        private int[] m_SignalIds = new int[8];
        private TraceConfigurationSignalTypeCode[] m_DataTypes = new TraceConfigurationSignalTypeCode[8];

        /// <summary>
        /// The SignalIds in the order the sample provider expects values inside each sample.
        /// </summary>
        private int[] m_SignalsInWriteOrder;

        private uint m_NumberofSamples;
        /// <summary>
        /// m_CurrentIndex is the first sample of the current block, and m_NextCurrentIndex is the
        /// start of the following block.
        /// </summary>
        private ushort m_CurrentIndex;
        private ushort m_NextCurrentIndex;
        private decimal m_Cycle;
        /// <summary>
        /// The block length per symbol read. StartReadTrace replaces this value, and DataReceived
        /// shrinks it for the last block and sets it to 0 when done.
        /// </summary>
        private ushort m_ElementsToRead = 5;
        /// <summary>
        /// The mapping position selects the entry, so the j-th mapped signal reads the j-th buffer
        /// of its data kind.
        /// </summary>
        private SymbolDescription[] m_RecordedFloatSignalSD = new SymbolDescription[8];
        private SymbolDescription[] m_RecordedIntSignalSD = new SymbolDescription[8];

        private Int16 m_TriggerIndex;
        private DateTime m_AbsTimestampInNanoSecSince1970;
        private Symbol m_TracePretriggerSymbol;
        private TraceDeviceJobLogic m_JobLogic;

        /// <summary>
        /// This is the total number of elements per read shared by all signals. The block length is
        /// this value divided by the signal count.
        /// </summary>
        private const Int32 maxSymbolsToRead = 50;

        internal ISymbolReader SymbolReader {
            get {
                // The cast gives null when m_Symbols does not implement ISymbolReader.
                return this.m_Symbols as ISymbolReader;
            }
        }

        internal SampleReader(TraceDeviceJobLogic jobLogic, ITraceRecord record, TraceConfigurationContainer configurationcontainer, ISymbols Symbols)
        {
            this.m_Symbols = Symbols;
            this.m_Configurationcontainer = configurationcontainer;
            this.m_Record = record;

            this.m_JobLogic = jobLogic;

            // The pretrigger symbol is read in StartReadTrace, and its first value later offsets
            // the sample base timestamp.
            this.m_TracePretriggerSymbol = Symbols.getSymbol(1, 4722);

            this.m_CurrentIndex = this.m_NextCurrentIndex = 0;



            // Order matters, because CheckSdValue picks the entry by the signal's mapping
            // position.
            m_RecordedFloatSignalSD[0] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4740];  //0.CONTROL_DX;
            m_RecordedFloatSignalSD[1] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4741];  //0.CONTROL_DY;
            m_RecordedFloatSignalSD[2] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4742];  //0.CONTROL_X_3ACT;
            m_RecordedFloatSignalSD[3] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4743];  //0.CONTROL_Y_3ACT;
            m_RecordedFloatSignalSD[4] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4744];  //0.CONTROL_X1_3ACT;
            m_RecordedFloatSignalSD[5] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4745];  //0.CONTROL_Y1_3ACT;
            m_RecordedFloatSignalSD[6] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4746];  //0.CONTROL_X2_3ACT;
            m_RecordedFloatSignalSD[7] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4747];  //0.CONTROL_Y2_3ACT;


            m_RecordedIntSignalSD[0] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4760];  //0.STAT_MESS_1;
            m_RecordedIntSignalSD[1] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4761];  //0.STAT_MESS_2;
            m_RecordedIntSignalSD[2] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4762];  //0.STAT_MESS_3;
            m_RecordedIntSignalSD[3] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4763];  //0.STAT_MESS_4;
            m_RecordedIntSignalSD[4] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4764];  //0.STAT_MESS_5;
            m_RecordedIntSignalSD[5] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4765];  //0.STAT_MESS_6;
            m_RecordedIntSignalSD[6] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4766];  //0.STAT_MESS_7;
            m_RecordedIntSignalSD[7] = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4767];  //0.STAT_MESS_8;

        }

        internal void StartReadTrace()
        {
            // A fresh dictionary per start keeps SignalIds from a previous run from colliding in
            // Dictionary.Add.
            this.m_ValuesDictionary = new Dictionary<Int32, ReadParameterData>(8);
            this.m_Cycle = this.m_Configurationcontainer.TriggerCycle;
            int j = 0;

            // With no signals nothing is read, which also keeps the division by the signal count
            // below from hitting zero.
            if (this.m_Record.Signals.Count() == 0)
                return;

            // Get Timestamp
            Symbol TimeStamp = this.m_Symbols.getSymbol(1, 4797);
            SymbolReader.readSync(TimeStamp);

            //Get Trigger
            Symbol TriggerNumber = m_Symbols.getSymbol(1, 4719);
            SymbolReader.readSync(TriggerNumber);
            SymbolReader.readSync(this.m_TracePretriggerSymbol);
            // The trigger index is taken from the first element, and only when the read delivered
            // values.
            if (TriggerNumber.CurrentValues != null)
                m_TriggerIndex = Convert.ToInt16(TriggerNumber.CurrentValues[0]);

            //Compute Timestamp
            DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            if (TimeStamp.CurrentValues != null)
            {
                double milliseconds = Convert.ToDouble(TimeStamp.CurrentValues[0]);
                double days = Convert.ToDouble(TimeStamp.CurrentValues[1]);
                // The date is built as the epoch plus milliseconds plus days. ToUniversalTime
                // treats this unspecified-kind date as local and shifts it by the local offset.
                // Subtracting the epoch ticks leaves the elapsed time since 1970 stored as ticks
                // of 100 ns, which later code multiplies by 100 to get nanoseconds.
                date = date.AddMilliseconds(milliseconds);
                date = date.AddDays(days);
                date = date.ToUniversalTime();
                m_AbsTimestampInNanoSecSince1970 = new DateTime(date.Ticks - (new DateTime(1970, 1, 1, 0, 0, 0).Ticks));
            }

            //Get Samples Count
            Symbol SamplesCount = this.m_Symbols.getSymbol(1, 4729);
            SymbolReader.readSync(SamplesCount);
            if (SamplesCount.CurrentValues != null)
            {
                ITraceSampleProvider SampleProvider = this.m_Record.SampleProvider;
                this.m_NumberofSamples = (uint)SamplesCount.CurrentValues[0];
                // With 3 signals and 1000 samples, each symbol reads min(50/3=16, 1000) = 16
                // elements per block. With only 10 samples it reads 10.
                this.m_ElementsToRead = (ushort)Math.Min((maxSymbolsToRead / (m_Record.Signals.Count())), this.m_NumberofSamples);

                SampleProvider.SampleLimit = this.m_NumberofSamples;

                this.m_SignalsInWriteOrder = SampleProvider.SignalIds.ToArray();

                this.m_RecordedCurrentSignalsToRead = new List<Symbol>(8);

                // This writer is only used to reset the provider and is disposed before any
                // samples arrive.
                using (ITraceSampleWriter SampleWriter = SampleProvider.CreateWriter())
                {
                    SampleWriter.Reset();

                    // Ascending SignalId order keeps m_SignalIds, m_DataTypes and the read-symbol
                    // list aligned by position, which TraceSampleWriteValue relies on.
                    foreach (ITraceConfigurationSignal SignalInfo in this.m_Record.Signals.OrderBy(rs => rs.SignalId))
                    {
                        UInt16 DODomain, SymbolID;
                        Int16 bit, index;

                        // Signals whose address cannot be decoded are skipped and do not advance
                        // j.
                        if (TraceDeviceStrategyGALDAVIA.getSignalParametersFromAdress(m_Symbols.TraceableSymbols, SignalInfo.Address, out DODomain, out SymbolID, out bit, out index))
                        {
                            TraceableSymbol sd = null;
                            foreach (TraceableSymbol traceableSymbol in m_Symbols.TraceableSymbols)
                            {
                                // The first traceable symbol matching domain, symbol and bit with
                                // index -1 (the base entry) supplies the description.
                                if (traceableSymbol.TraceableSymbolIdentification.Equals(new TraceableSymbolIdentification(DODomain, SymbolID, bit, -1)))
                                {
                                    sd = traceableSymbol;
                                    break;
                                }
                            }


                            if (index > -1)
                            {
                                // For an indexed element, a new TraceableSymbol carries the real
                                // index but keeps the base description.
                                sd = new TraceableSymbol(new TraceableSymbolIdentification(DODomain, SymbolID, bit, index), sd.SymbolDescription);
                            }

                            // These slots are written before the null check on sd. When sd is
                            // null, j is not advanced and the next signal overwrites them.
                            m_SignalIds[j] = SignalInfo.SignalId;
                            m_DataTypes[j] = SignalInfo.DataTypeCode;

                            if (sd != null)
                            {
                                j = CheckSdValue(sd, j, SignalInfo);
                            }
                        }
                    }
                }
                // The first async read only starts while the job logic reports reading, and
                // DataReceived continues the chain from there.
                if (m_JobLogic.IsReading)
                {
                    SymbolReader.readAsync(m_RecordedCurrentSignalsToRead);
                }
            }
        }

        /// <summary>
        /// Adds one block read starting at m_CurrentIndex for m_ElementsToRead elements on DO 1,
        /// plus a dictionary entry, for REAL signals (float buffer) or for the six listed integer
        /// types (integer buffer). It returns the next mapping position.
        /// </summary>
        private int CheckSdValue(TraceableSymbol sd, int index, ITraceConfigurationSignal s)
        {
            if ((sd != null) && (sd.SymbolDescription.DataType == DriveSpecificType.REAL))
            {
                m_RecordedCurrentSignalsToRead.Add(new Symbol(null, true, m_RecordedFloatSignalSD[index], 1, m_CurrentIndex, this.m_ElementsToRead));
                // The buffer holds one slot per sample. Dictionary.Add throws if a SignalId
                // appears twice.
                m_ValuesDictionary.Add(s.SignalId, new ReadParameterData(s.DataTypeCode, new Object[m_NumberofSamples], sd));
            }
            else if ((sd != null && (sd.SymbolDescription.DataType == DriveSpecificType.DWORD || sd.SymbolDescription.DataType == DriveSpecificType.WORD ||
                sd.SymbolDescription.DataType == DriveSpecificType.INT || sd.SymbolDescription.DataType == DriveSpecificType.DINT ||
                sd.SymbolDescription.DataType == DriveSpecificType.CHAR || sd.SymbolDescription.DataType == DriveSpecificType.BYTE)))
            {
                m_RecordedCurrentSignalsToRead.Add(new Symbol(null, true, m_RecordedIntSignalSD[index], 1, m_CurrentIndex, m_ElementsToRead));
                m_ValuesDictionary.Add(s.SignalId, new ReadParameterData(s.DataTypeCode, new Object[m_NumberofSamples], sd));
            }


            // The symbol just added sits at this position because each mapped signal adds exactly
            // one.
            m_RecordedCurrentSignalsToRead[index].ValueChangedEvent += DataReceived;


            index++;
            return index;
        }

        private void DataReceived(object sender, EventArgs e)
        {
            // DataReceived fires per symbol, so the batch is processed only once every symbol in
            // it has a current value.
            foreach (Symbol symbol in this.m_RecordedCurrentSignalsToRead)
            {
                if (symbol.CurrentValue == null || symbol == null)
                    return;
            }

            using (ITraceSampleWriter SampleWriter = this.m_Record.SampleProvider.CreateWriter())
            {
                List<Symbol> nextRecordedSignalsToRead = new List<Symbol>(8);

                // This is set before writing because TraceSampleWriteValue uses it to size the
                // next reads.
                this.m_NextCurrentIndex = (ushort)(this.m_CurrentIndex + this.m_ElementsToRead);

                TraceSampleWriteValue(nextRecordedSignalsToRead, SampleWriter);

                this.m_CurrentIndex += this.m_ElementsToRead;
                // With 100 samples and a block of 16, the block at 80 advances the index to 96 and
                // leaves min(4, 16) = 4 elements. The block at 96 then advances it to 100 and
                // leaves 0, which ends the chain.
                var num = Math.Min(this.m_NumberofSamples - this.m_CurrentIndex, this.m_ElementsToRead);
                this.m_ElementsToRead = (ushort)((num <= 0L) ? 0L : num);

                if ((this.m_ElementsToRead > 0) && m_JobLogic.IsReading)
                {
                    // The next batch becomes current and is hooked before the async read starts.
                    this.m_RecordedCurrentSignalsToRead = nextRecordedSignalsToRead;

                    for (int j = 0; j < this.m_RecordedCurrentSignalsToRead.Count; j++)
                    {
                        this.m_RecordedCurrentSignalsToRead[j].ValueChangedEvent += DataReceived;
                    }
                    SymbolReader.readAsync(m_RecordedCurrentSignalsToRead);
                }
                else
                {
                    // After the last block, or once reading stops, the sample base gets the
                    // trigger index and a start time in ns. That time is the timestamp minus the
                    // pretrigger value times 1,000,000, so a pretrigger of 2 subtracts 2,000,000.
                    SampleWriter.WriteSampleBase(m_TriggerIndex, (ulong)((m_AbsTimestampInNanoSecSince1970.Ticks * 100) + ((Convert.ToDouble(m_TracePretriggerSymbol.CurrentValues[0]) * (-1)) * 1000000)));
                }

            }

        }

        /// <summary>
        /// Works in two phases: first it copies the raw block of every symbol into its signal's
        /// buffer, then it writes one sample per index of the block.
        /// </summary>
        private void TraceSampleWriteValue(List<Symbol> nextRecordedSignalsToRead, ITraceSampleWriter traceSampleWriter)
        {

            var i = 0;

            foreach (Symbol symbol in this.m_RecordedCurrentSignalsToRead)
            {
                // While the current block fits, a follow-up read is built starting after it, sized
                // min(remaining from m_NextCurrentIndex, block). At 96 of 100 with a block of 4,
                // this gives a read at 100 of length 0, which DataReceived does not issue.
                if (this.m_ElementsToRead + this.m_CurrentIndex <= m_NumberofSamples)
                {
                    nextRecordedSignalsToRead.Add(new Symbol(null, true, symbol.SymbolDescription, symbol.DOId, (UInt16)(this.m_CurrentIndex + this.m_ElementsToRead), (UInt16)Math.Min(m_NumberofSamples - m_NextCurrentIndex, m_ElementsToRead)));
                }

                for (int j = 0; j < m_ElementsToRead; j++)
                {
                    // The i-th symbol pairs with m_SignalIds[i], and raw element j lands in slot
                    // m_CurrentIndex + j.
                    this.m_ValuesDictionary[m_SignalIds[i]].Values[m_CurrentIndex + j] = symbol.CurrentValues[j];
                    symbol.ValueChangedEvent -= DataReceived;
                }
                i++;
            }

            i = this.m_CurrentIndex;
            for (; i < (this.m_CurrentIndex + this.m_ElementsToRead); i++)
            {
                // The sample time is the base ns plus cycle × index × 1,000,000. With a cycle of
                // 2, sample 3 is base + 6,000,000.
                traceSampleWriter.WriteSampleStart(i, (ulong)(decimal)((this.m_AbsTimestampInNanoSecSince1970.Ticks * 100) + m_Cycle * (decimal)(i) * 1000000));
                foreach (int id in m_SignalsInWriteOrder)
                {
                    // GetValue unpacks by sample index. A null result, such as from an unsupported
                    // type or a conversion error, is written as an invalid value.
                    Object value = this.m_ValuesDictionary[id].GetValue(i);
                    if (value != null)
                    {
                        if (m_ValuesDictionary[id].DataType == TraceConfigurationSignalTypeCode.Boolean)
                        {
                            // For Boolean signals, any nonzero raw value becomes true.
                            value = Convert.ToUInt32(this.m_ValuesDictionary[id].GetValue(i)) == 0 ? false : true;
                            traceSampleWriter.WriteValue(value);
                        }
                        else
                        {
                            traceSampleWriter.WriteValue(value);
                        }
                    }
                    else
                    {
                        traceSampleWriter.WriteInvalidValue();
                    }

                }
                traceSampleWriter.WriteSampleEnd();
            }
        }


        private class ReadParameterData
        {
            private uint m_Mask;
            public TraceConfigurationSignalTypeCode DataType { get; private set; }

            public TraceableSymbol m_TraceableSymbol { get; private set; }

            public Object[] Values { get; set; }

            public ReadParameterData(TraceConfigurationSignalTypeCode dataType, Object[] values, TraceableSymbol traceableSymbol)
            {
                DataType = dataType;
                Values = values;
                m_TraceableSymbol = traceableSymbol;
                // The mask keeps the single bit at BitIndex, so bit 3 gives 0x8. A BitIndex of -1
                // is replaced by a full mask, which keeps the whole value.
                m_Mask = 0b00000001U << m_TraceableSymbol.TraceableSymbolIdentification.BitIndex;
                if (m_TraceableSymbol.TraceableSymbolIdentification.BitIndex == -1)
                {
                    m_Mask = 0xffffffff;
                }
            }

            public Object GetValue(Int32 index)
            {
                try
                {
                    // INT and WORD pack two 16-bit samples per raw element, CHAR and BYTE pack
                    // four 8-bit samples, and REAL, DWORD and DINT hold one. For INT, sample 5
                    // reads element 2 and, being odd, takes the upper half-word.
                    switch (m_TraceableSymbol.SymbolDescription.DataType)
                    {
                        case DriveSpecificType.CHAR:
                            return GetIntegerValue(index);
                        case DriveSpecificType.BYTE:
                            return GetUnsignedIntegerValue(index);
                        case DriveSpecificType.INT:
                            Int32 intvalue = Convert.ToInt32(Values[index / 2]);
                            if (index % 2 == 0)
                            {
                                intvalue = intvalue & 0x0000FFFF;
                            }
                            else
                            {
                                intvalue = Convert.ToInt32(((UInt32)(intvalue & 0xFFFF0000)) >> 16);
                            }
                            // With a single-bit mask the result is either 0 or that bit's value.
                            return (Int16)(intvalue & m_Mask);
                        case DriveSpecificType.WORD:
                            UInt32 uintvalue = (Convert.ToUInt32(Values[index / 2]));

                            if (index % 2 == 0)
                            {
                                uintvalue = Convert.ToUInt32(uintvalue & 0x0000FFFF);
                            }
                            else
                            {
                                uintvalue = Convert.ToUInt32(uintvalue & 0xFFFF0000) >> 16;
                            }
                            return (UInt16)(uintvalue & m_Mask);
                        case DriveSpecificType.REAL:
                            return (float)Values[index];
                        case DriveSpecificType.DWORD:
                            // The raw element must be boxed as UInt32 for this cast, otherwise an
                            // InvalidCastException is caught below and null is returned.
                            return (UInt32)Values[index] & m_Mask;
                        case DriveSpecificType.DINT:
                            return (int)(Convert.ToUInt32(Values[index]) & m_Mask);
                    }
                }
                catch (FormatException formatex)
                {
                    ExceptionHelper.handleException(formatex);
                }
                catch (InvalidCastException castex)
                {
                    ExceptionHelper.handleException(castex);
                }
                catch (OverflowException overflowex)
                {
                    ExceptionHelper.handleException(overflowex);
                }
                return null;
            }

            private Object GetUnsignedIntegerValue(Int32 index)
            {
                // Sample 6 reads element 1, and 6 % 4 = 2 selects bits 16 to 23.
                uint value = (uint)Values[index / 4];

                switch (index % 4)
                {
                    case 0:
                        value = value & 0x000000FF;
                        break;
                    case 1:
                        value = (value & 0x0000FF00) >> 8;
                        break;
                    case 2:
                        value = (value & 0x00FF0000) >> 16;
                        break;
                    case 3:
                        value = (value & 0xFF000000) >> 24;
                        break;
                }
                return (Byte)(value & m_Mask);
            }

            private Object GetIntegerValue(Int32 index)
            {
                int value = Convert.ToInt32(Values[index / 4]);

                switch (index % 4)
                {
                    case 0:
                        value = Convert.ToInt32(value & 0x000000FF);
                        break;
                    case 1:
                        value = Convert.ToInt32((value & 0x0000FF00) >> 8);
                        break;
                    case 2:
                        value = Convert.ToInt32((value & 0x00FF0000) >> 16);
                        break;
                    case 3:
                        value = Convert.ToInt32((value & 0xFF000000) >> 24);
                        break;
                }
                // Unchecked conversion to SByte makes a byte of 0xFF come out as -1.
                unchecked
                { return (SByte)(value & (int)m_Mask); }
                
            }

        }
    }
}
