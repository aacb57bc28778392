/*
 * Gathers trace segments in arrival order and judges whether they form one whole trace buffer.
 * Each segment after the first must carry its predecessor's index plus one, and every segment must
 * share the first segment's UUID and total buffer length. The summed item counts must then equal
 * the total length divided by the first segment's Size().
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
  using System.Collections.Generic;

  internal class TraceDataCollector
  {
    /// <summary>
    /// Segments in insertion order; the consistency check walks this order, so a segment inserted
    /// at a wrong position shows up as ttr_WrongOrder.
    /// </summary>
    public List<TraceDataSegment> m_TrcList;

    public TraceDataCollector()
    {
      this.m_TrcList = new List<TraceDataSegment>();
    }

    public void Insert(int a_Index, TraceDataSegment a_TrcSegmentElement)
    {
      this.m_TrcList.Insert(a_Index, a_TrcSegmentElement);
    }

    public void Append(TraceDataSegment a_TrcSegmentElement)
    {
      this.m_TrcList.Add(a_TrcSegmentElement);
    }

    public int GetNextIndex()
    {
      return this.m_TrcList.Count;
    }

    public TraceTransferResult IsTraceComplete()
    {
      return this.CheckTraceBufConsistency();
    }

    /// <summary>
    /// Needs at least one segment, because the first element supplies the reference UUID and
    /// length. Example: if the total length divided by Size() is 10 and the item counts add up to
    /// 8, the result is ttr_MissingElement; 12 gives ttr_Overload; exactly 10 stays ttr_Complete.
    /// </summary>
    protected TraceTransferResult CheckTraceBufConsistency()
    {
      TraceTransferResult traceTransferResult = TraceTransferResult.ttr_Complete;
      ushort num1 = 0;
      ushort num2 = this.m_TrcList[0].m_TraceUUID;
      ushort num3 = this.m_TrcList[0].m_TotalTrcBufLen;
      TraceDataSegment traceDataSegment1 = (TraceDataSegment) null;
      foreach (TraceDataSegment trc in this.m_TrcList)
      {
        // The first segment has no predecessor, so its own index is never checked here.
        if (traceDataSegment1 != null && (int) trc.m_SegmentIx != (int) traceDataSegment1.m_SegmentIx + 1)
        {
          traceTransferResult = TraceTransferResult.ttr_WrongOrder;
          break;
        }
        if ((int) num2 != (int) trc.m_TraceUUID)
        {
          traceTransferResult = TraceTransferResult.ttr_WrongUUID;
          break;
        }
        if ((int) num3 != (int) trc.m_TotalTrcBufLen)
        {
          traceTransferResult = TraceTransferResult.ttr_WrongTrcBufLen;
          break;
        }
        num1 += trc.m_SegmentItemsCnt;
        traceDataSegment1 = trc;
      }
      if (traceTransferResult == TraceTransferResult.ttr_Complete)
      {
        if ((int) num3 / this.m_TrcList[0].Size() > (int) num1)
          traceTransferResult = TraceTransferResult.ttr_MissingElement;
        if ((int) num3 / this.m_TrcList[0].Size() < (int) num1)
          traceTransferResult = TraceTransferResult.ttr_Overload;
      }
      return traceTransferResult;
    }

    public ushort GetTraceItemsCnt()
    {
      ushort num = 0;
      foreach (TraceDataSegment trc in this.m_TrcList)
        num += trc.m_SegmentItemsCnt;
      return num;
    }
  }
}
