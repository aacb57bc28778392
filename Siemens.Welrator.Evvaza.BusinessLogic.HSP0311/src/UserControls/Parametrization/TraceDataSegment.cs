/*
 * Holds one segment of transferred trace data: segment index, item count, total buffer length and
 * an id, plus current and speed sample lists created empty.
 */
using System.Collections.Generic;



namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
	// container class for trace data transfer of one segment / telegram
	class TraceDataSegment
	{
		public ushort m_SegmentIx;
		public ushort m_SegmentItemsCnt;
		public ushort m_TotalTrcBufLen;
		public ushort m_TraceUUID;
		public List<ushort> m_TrcVal_Current;
		public List<ushort> m_TrcVal_Speed;


		public TraceDataSegment()
		{
			m_TrcVal_Current = new List<ushort>();
			m_TrcVal_Speed = new List<ushort>();
		}


		/// <summary>
		/// Returns a fixed 4, whatever the lists contain.
		/// </summary>
		public ushort Size()
		{
			return 4;
		}
	}
}
