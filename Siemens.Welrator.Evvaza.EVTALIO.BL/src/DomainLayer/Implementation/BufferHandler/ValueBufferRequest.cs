/*
 * Builds the value block of a write request: one format byte, the current chunk's index count,
 * then that chunk's encoded values padded to an even length.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    /// <summary>
    /// Value Buffer Request based on the parameter type
    /// </summary>
    class ValueBufferRequest : BufferRequest
    {
        #region Properties

        internal int FormateSize
        {
            get
            {
                return sizeof(byte);
            }

        }

        protected override int BufferSize
        {
            // Example: three 1-byte values give 1 + 1 + 4 = 6 bytes.
            get {return FormateSize + IndiciesCountSize + Parameter.ValueBufferSize; }
        }
        #endregion
        protected override void DoAction()
        {
            BufferCopy(Parameter.Format);
            BufferCopy(Parameter.IndicesCount);
            var valueBuffer = Parameter.GetValueBuffer();
            BufferCopy(valueBuffer);
        }
    }
}
