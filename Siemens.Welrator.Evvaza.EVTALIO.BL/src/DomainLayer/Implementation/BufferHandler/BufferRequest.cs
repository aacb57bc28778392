using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    /// <summary>
    /// AWS Buffer Request based on the parameter type
    /// </summary>
    abstract class BufferRequest
    {
        #region Properties
        public int Offset { get; set; } 
        internal SymbolAdapterForLoadService Parameter { get; set; }
        internal int IndiciesCountSize
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Buffer to update the request to be sent to drive
        /// </summary>
        public byte[] Buffer { get; set; }

        protected abstract int BufferSize { get; }

        #endregion
        protected BufferRequest()
        {
            Parameter = new SymbolAdapterForLoadService();
        }

        #region Public methods
        /// <summary>
        /// Function to check whether next fragment buffer required
        /// </summary>
        public bool Next()
        {
            return Parameter.Next();
        }

        /// <summary>
        /// Number of items processed so far
        /// </summary>
        public int ItemCountProcessed { get { return Parameter.IndicesHandled; } }

        public void IncrementOffset()
        {
            Parameter.IncrementOffset();
        }

        /// <summary>
        /// Initialize must run before DoAction, because it sizes the buffer and resets the offset
        /// to 0.
        /// </summary>
        public byte[] GetBuffer(ISymbol parameter)
        {
            Initialize(parameter);
            DoAction();
            return Buffer;
        }

        /// <summary>
        /// Function to intialize specific parameter adapter
        /// </summary>        
        public void Initialize(ISymbol parameter)
        {
            Parameter.IntializeSymbol(parameter);
            Buffer = new byte[BufferSize];
            Offset = 0;
        }

        /// <summary>
        /// Function to copy bytes to buffer
        /// </summary>        
        public void BufferCopy(byte source)
        {
            var source1 = new byte[] { source };
            BufferCopy(source1);
        }

        /// <summary>
        /// Throws if the write would run past the buffer end, so BufferSize must cover every copy.
        /// </summary>
        public void BufferCopy(byte[] source)
        {
            System.Buffer.BlockCopy(source, 0, Buffer, Offset, source.Length);
            Offset += source.Length;
        }
        #endregion
        protected abstract void DoAction();
    }
}
