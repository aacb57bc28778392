/*
 * Assembles buffer handlers from request lists. A write handler chains an address block with a
 * value block, while a read handler needs only the address block.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    class BufferHandlerCreator
    {
        #region Public Methods
        public IBufferHandler GetWriteBufferHandler()
        {
            IList<BufferRequest> writeBufferList = new List<BufferRequest>()
            {
                new AddressBufferRequest(),
                new ValueBufferRequest()
            };

            // The number passed with the list equals the number of requests in it.
            var bufferHandler = new BufferHandler(2, writeBufferList);
            return bufferHandler;
        }

        public IBufferHandler GetReadBufferHandler()
        {
            IList<BufferRequest> readBufferList = new List<BufferRequest>()
            {
                new AddressBufferRequest()
            };

            var bufferHandler = new BufferHandler(1, readBufferList);
            return bufferHandler;
        }
        #endregion
    }
}
