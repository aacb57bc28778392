/*
 * Reads a trace buffer from a device segment by segment. The constructor binds property adapters
 * once: four for the segment header and 44 each for current and speed values.
 * InitiateTraceDataBufferTransmition starts cyclic reading of these adapters and asks the device
 * for segment 0. Each call of ReadTraceDataRecordFromDevice then takes the present adapter values
 * as one segment. Matching segments go into a TraceDataCollector, and the next index is requested
 * until the collector reports something other than ttr_MissingElement.
 * StopTraceDataBufferTransmition ends the cyclic reading, while the completion path only clears
 * the running flag.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
  using Siemens.Automation.Basics;
  using Siemens.Automation.Basics.DataBinding;
  using System;
  using System.Collections.Generic;

  internal class TraceDataManager : UserControlBase
  {
    private CommissioningCommunicationHandling m_CurComHndl;
    private TraceDataCollector m_TraceDataCollector;
    private uint m_SegmentIxCtr;
    private IPropertyAdapter TrcPropAdapt_SegmIndex;
    /// <summary>
    /// Slot i of both arrays holds item i of the current segment; a segment is read from its first
    /// m_SegmentItemsCnt slots.
    /// </summary>
    private IPropertyAdapter[] TrcPropAdapt_SegmData_Current = new IPropertyAdapter[44];
    private IPropertyAdapter[] TrcPropAdapt_SegmData_Speed = new IPropertyAdapter[44];
    private IPropertyAdapter TrcPropAdapt_SegmItemsCnt;
    private IPropertyAdapter TrcPropAdapt_TotalTraceBufLen;
    private IPropertyAdapter TrcPropAdapt_TraceUUID;
    private TraceDataSegment m_TrcWorkBuf;
    private bool m_TraceDataBufferReadingActive;
    /// <summary>
    /// All 92 adapters (four header, 44 current, 44 speed), passed as one set to the cyclic reader
    /// so that start and stop cover the same properties.
    /// </summary>
    private IList<IPropertyAdapter> trcPropList = new List<IPropertyAdapter>();

    internal override int HelpId
    {
      get
      {
        return 160004;
      }
    }

    public bool TraceReadingRunning
    {
      get
      {
        return this.m_TraceDataBufferReadingActive;
      }
    }

    public TraceDataManager(
      IPropertyContainer propertyContainer,
      NameObjectCollection parameters,
      CommissioningCommunicationHandling a_CurComHndl)
    {
      this.baseInitialize(propertyContainer, parameters);
      this.m_CurComHndl = a_CurComHndl;
      this.TrcPropAdapt_SegmIndex = this.getPropertyAdapter("Id_9000_DR241_Segment_Index");
      this.trcPropList.Add(this.TrcPropAdapt_SegmIndex);
      this.TrcPropAdapt_SegmItemsCnt = this.getPropertyAdapter("Id_9001_DR241_Segment_Items_Count");
      this.trcPropList.Add(this.TrcPropAdapt_SegmItemsCnt);
      this.TrcPropAdapt_TotalTraceBufLen = this.getPropertyAdapter("Id_9002_DR241_Total_Trace_Buffer_Length");
      this.trcPropList.Add(this.TrcPropAdapt_TotalTraceBufLen);
      this.TrcPropAdapt_TraceUUID = this.getPropertyAdapter("Id_9003_DR241_Trace_UUID");
      this.trcPropList.Add(this.TrcPropAdapt_TraceUUID);
      for (int index = 0; index < this.TrcPropAdapt_SegmData_Current.Length; ++index)
      {
        this.TrcPropAdapt_SegmData_Current[index] = this.getPropertyAdapter(string.Format("Id_p9010_DR241_SegmentDataCur[{0}]", index));
        this.trcPropList.Add(this.TrcPropAdapt_SegmData_Current[index]);
        this.TrcPropAdapt_SegmData_Speed[index] = this.getPropertyAdapter(string.Format("Id_p9010_DR241_SegmentDataSpeed[{0}]", index));
        this.trcPropList.Add(this.TrcPropAdapt_SegmData_Speed[index]);
      }
    }

    public void InitiateTraceDataBufferTransmition()
    {
      this.m_TraceDataBufferReadingActive = true;
      // A fresh collector drops the segments of any earlier transfer.
      this.m_TraceDataCollector = new TraceDataCollector();
      if (this.SymbolReader != null)
        this.SymbolReader.ReadCyclic(this.trcPropList, 100U);
      // Counter and device request both restart at segment 0, the index
      // ReadTraceDataRecordFromDevice expects first.
      this.m_SegmentIxCtr = 0U;
      List<uint> longList = new List<uint>();
      longList.Add(this.m_SegmentIxCtr);
      this.m_CurComHndl.JobCommissioningMode(CommissioningJob.commJob_SetTrcSegmentIx, longList);
    }

    public List<TraceDataSegment> GetTraceDataList()
    {
      // Hands out the collector's own list, so it keeps changing with later reads until the next
      // initiate replaces the collector.
      return this.m_TraceDataCollector.m_TrcList;
    }

    public void StopTraceDataBufferTransmition()
    {
      if (this.SymbolReader != null)
        this.SymbolReader.EndReadCyclic(this.trcPropList);
      this.m_TraceDataBufferReadingActive = false;
    }

    public ushort GetTransferProgress()
    {
      // Returns 0 while the working segment has no item count or no buffer length, which keeps
      // these fields from zeroing the divisor below.
      if (!(this.m_TrcWorkBuf.m_SegmentItemsCnt != (ushort) 0 & this.m_TrcWorkBuf.m_TotalTrcBufLen != (ushort) 0))
        return 0;
      // Example: total length 880 and 44 items per segment give 880 / 4 / 44 = 5 segments; with
      // the counter at 2 the result is 200 / 5 = 40.
      return (ushort) ((long) (this.m_SegmentIxCtr * 100U) / ((int) this.m_TrcWorkBuf.m_TotalTrcBufLen / 4 / (int) this.m_TrcWorkBuf.m_SegmentItemsCnt));
    }

    public TraceTransferResult ReadTraceDataRecordFromDevice()
    {
      // Stays ttr_MissingElement when no transfer was started or the header is not yet valid (zero
      // length or zero UUID), the same value that means more segments are needed.
      TraceTransferResult traceTransferResult = TraceTransferResult.ttr_MissingElement;
      this.m_TrcWorkBuf = new TraceDataSegment();
      this.m_TrcWorkBuf.m_TotalTrcBufLen = Convert.ToUInt16(this.TrcPropAdapt_TotalTraceBufLen.PropertyValue);
      this.m_TrcWorkBuf.m_TraceUUID = Convert.ToUInt16(this.TrcPropAdapt_TraceUUID.PropertyValue);
      if (this.m_TraceDataCollector != null && (int) this.m_TrcWorkBuf.m_TotalTrcBufLen > 0 && (int) this.m_TrcWorkBuf.m_TraceUUID != 0)
      {
        this.m_TrcWorkBuf.m_SegmentIx = Convert.ToUInt16(this.TrcPropAdapt_SegmIndex.PropertyValue);
        this.m_TrcWorkBuf.m_SegmentItemsCnt = Convert.ToUInt16(this.TrcPropAdapt_SegmItemsCnt.PropertyValue);
        for (int index = 0; (long) index < (long) this.m_TrcWorkBuf.m_SegmentItemsCnt; ++index)
        {
          this.m_TrcWorkBuf.m_TrcVal_Current.Add(Convert.ToUInt16(this.TrcPropAdapt_SegmData_Current[index].PropertyValue));
          this.m_TrcWorkBuf.m_TrcVal_Speed.Add(Convert.ToUInt16(this.TrcPropAdapt_SegmData_Speed[index].PropertyValue));
        }
        // A segment whose index differs from the counter is dropped and the same index is
        // requested again, so stale adapter values cannot enter the collector out of order.
        if ((int) this.m_TrcWorkBuf.m_SegmentIx == (int) this.m_SegmentIxCtr)
        {
          this.m_TraceDataCollector.Append(this.m_TrcWorkBuf);
          traceTransferResult = this.m_TraceDataCollector.IsTraceComplete();
          // Only a shortfall asks for the next segment, and the counter moves forward only here,
          // after a segment has been accepted; any other result ends the reading by clearing the
          // flag.
          if (traceTransferResult == TraceTransferResult.ttr_MissingElement)
          {
            List<uint> longList = new List<uint>();
            ++this.m_SegmentIxCtr;
            longList.Add(this.m_SegmentIxCtr);
            this.m_CurComHndl.JobCommissioningMode(CommissioningJob.commJob_SetTrcSegmentIx, longList);
          }
          else
            this.m_TraceDataBufferReadingActive = false;
        }
        else
        {
          List<uint> longList = new List<uint>();
          longList.Add(this.m_SegmentIxCtr);
          this.m_CurComHndl.JobCommissioningMode(CommissioningJob.commJob_SetTrcSegmentIx, longList);
        }
      }
      return traceTransferResult;
    }
  }
}
