/*
 * Builds the fixed-size address block of a request: the constant byte 16, the index count of the
 * current chunk, the parameter number and the chunk's first sub-index, in that order.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    class AddressBufferRequest : BufferRequest
    {
        #region Properties

        internal int AddressIDSize
        {
            get
            {
                return sizeof(byte);
            }

        }

        protected override int BufferSize
        {
            get
            {
                // Example: 1 + 1 + 2 + 2 gives a 6-byte buffer, which the four copies in DoAction
                // fill exactly.
                return AddressIDSize + IndiciesCountSize + Parameter.ParamNumberSize + Parameter.IndicesBufferSize;
            }
        }
        #endregion

        #region Constants

        internal byte AddressID
        {
            get
            {
                return 16;
            }
        }
        #endregion

        #region Protected Methods
        protected override void DoAction()
        {
            BufferCopy(AddressID);
            BufferCopy(Parameter.IndicesCount);
            BufferCopy(Parameter.ParamNumber);
            BufferCopy(Parameter.Indices);
        }

       
        #endregion


    }
}
