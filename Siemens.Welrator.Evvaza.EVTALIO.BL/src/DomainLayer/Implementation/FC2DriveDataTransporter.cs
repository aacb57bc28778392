using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    /// <summary>
    /// data transporter which match to FC2 type.
    /// </summary>
    internal class FC2DriveDataTransporter : IFC2DriveDataTransporter
    {
        #region Class level variables

        /// <summary>
        /// read/write buffer handler creator
        /// </summary>
        private readonly BufferHandlerCreator m_BufferHandlerCreator;

        /// <summary>
        /// response buffer handler
        /// </summary>
        private ResponseBufferToValueConverter m_ResponseBufferToValueConverter;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2DriveDataTransporter"/> class.
        /// </summary>
        /// <param name="mediator">The FC2 online mediator.</param>
        public FC2DriveDataTransporter(IFC2Mediator mediator)
        {
            // The mediator passes itself in while its own constructor is still running, so its
            // ConnectionService may not be set yet; it is only read through the property on first
            // use.
            this.Mediator = mediator;
            m_BufferHandlerCreator = new BufferHandlerCreator();
            m_ResponseBufferToValueConverter = new ResponseBufferToValueConverter();
        }

        #endregion

        #region Class properties

        /// <summary>
        /// Gets the online connection service.
        /// </summary>
        private IFC2OnlineConnectionService ConnectionService
        {
            // Read through the mediator on every access rather than cached, so this always follows
            // whatever service the mediator currently holds.
            get { return this.Mediator.ConnectionService; }
        }

        /// <summary>
        /// variable to iterate the progress value
        /// </summary>
        private const int IncrementProgressForDownload = 10;
        /// <summary>
        /// variable to iterate the progress value
        /// </summary>
        private const int IncrementProgressForUpload = 30;

        /// <summary>
        /// Gets or sets the value for the progressbar increment for updating downlaoadprogress using timer
        /// </summary>
        private long INCREMENT_PROGRESS = 1;
        #endregion
  
        #region Implementation of IFC2DriveDataTransporter

        /// <summary>
        /// Gets the mediator which contains all objects used by FC2 type.
        /// </summary>
        public IFC2Mediator Mediator { get; }

        /// <summary>
        /// Gets the size of the buffer used by the API to read the answer to a request which was sent previously.
        /// This method is intended for use in conjunction with the methods above. 
        /// Depending on the platform, the value may change.
        /// </summary>
        public int ResponseBufferSize
        {
            get
            {
                // Every response buffer is allocated at this size (4096 bytes), so a single reply
                // longer than this cannot be received.
                const int BufferSize = 4 * 1024;
                return BufferSize;
            }
        }

        /// <summary>
        /// gets the dictionary contains read symbols.
        /// </summary>
        public IDictionary<ISymbol, object> ReadSymbols
        {
            get
            {
                // This comes from the current converter; ReadSync swaps in a new converter, after
                // which values from earlier reads are no longer visible here.
                return this.m_ResponseBufferToValueConverter.ReadSymbols;
            }
        }

        /// <summary>
        /// Gets a value indicating whether common function block state is canceled
        /// </summary>
        public bool IsProcessStateCanceled
        {
            get
            {
                // Cancellation is only ever reported during an upload; downloads never see it,
                // even when the process has not been continued.
                return this.Mediator.LoadProperties.IsUpload && (!this.Mediator.LoadProperties.IsProcessStateContinued);
            }
        }

        /// <summary>
        /// Reads the symbol value.
        /// </summary>
        /// <param name="symbol">symbol which want to read.</param>
        /// <returns>operation success or failure result</returns>
        public IResult ReadSymbolValue(ISymbol symbol)
        {
            // A null symbol yields a null result rather than a failed one, so callers that go
            // straight to .ParameterValue will throw.
            if (symbol == null)
            {
                return null;
            }

            // The value is looked up only after a successful read, so a failed read leaves
            // ParameterValue unset.
            IResult returnValue = this.ReadFromDevice(symbol);
            if (returnValue.IsOkay)
            {
                returnValue.ParameterValue = GetSymbolValue(symbol);
            }

            return returnValue;
        }
       
        /// <summary>
        /// Reads from device using given symbols.
        /// </summary>
        /// <param name="symbol">symbol list which to be read</param>
        /// <returns>Operation success result or failure result</returns>
        private IResult ReadFromDevice(ISymbol symbol)
        {
            IResult returnValue = new Result();
            // Connect either opens a connection or reconnects an existing one, so this runs on
            // every read.
            if (!CheckConnectionIsEstablish())
            {
                returnValue.ResponseCode = ResponseCode.ConnectionError;
                return returnValue;
            }

            IBufferHandler requestHandler = m_BufferHandlerCreator.GetReadBufferHandler();

            // One buffer is reused for every round of the loop and is cleared before each read, so
            // stale bytes from a longer earlier reply are not left in it.
            byte[] dataBufferResponse = new byte[this.ResponseBufferSize];
            IList<ISymbol> symbols = new List<ISymbol>();
            symbols.Clear();
            symbols.Add(symbol);
            // The request handler can split the request into several telegrams; the loop keeps
            // going until Next reports that nothing remains, and a write or read failure stops it
            // early.
            do
            {
                byte[] dataBufferRequest = requestHandler.GetRequestBuffer(symbols);
                byte[] errorInfo;
                if (!this.ConnectionService.Write(dataBufferRequest, out errorInfo))
                {
                    returnValue.ErrorInfo = errorInfo;
                    returnValue.ResponseCode = ResponseCode.WriteError;
                    break;
                }

                long responseLength = 0;
                Array.Clear(dataBufferResponse, 0, this.ResponseBufferSize);

                if (!this.ConnectionService.Read(dataBufferResponse, ref responseLength, out errorInfo))
                {
                    returnValue.ErrorInfo = errorInfo;
                    returnValue.ResponseCode = ResponseCode.ReadError;
                    break;
                }

                // The count is taken before Next moves the handler forward, so the converter
                // decodes exactly the items this telegram covered.
                int itemsHandledCount = requestHandler.ItemsHandledCount;
                this.m_ResponseBufferToValueConverter.Convert(symbols, dataBufferResponse, responseLength, itemsHandledCount);
            }
            while (requestHandler.Next());

            return returnValue;
        }

        /// <summary>
        /// Checks whether connection is established or not.
        /// </summary>
        /// <returns>if connection is established true else false</returns>
        private bool CheckConnectionIsEstablish()
        {
            if (!this.ConnectionService.Connect())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the symbols sync using given symbols.
        /// </summary>
        /// <param name="symbols">symbol list which to be read</param>
        /// <returns>Operation success result or failure result</returns>
        public bool ReadSync(IList<ISymbol> symbols)
        {
            IResult result = new Result();

            // When the connection fails, false is returned without reading anything.
            if (!CheckConnectionIsEstablish())
            {
                result.ResponseCode = ResponseCode.ConnectionError;
                return false;
            }

            // A fresh converter means the results of each batch start empty.
            m_ResponseBufferToValueConverter = new ResponseBufferToValueConverter();
            bool allOkay = true;
            foreach (ISymbol symbol in symbols)
            {
                // Cancelling returns true, so the caller cannot tell a cancel apart from a batch
                // that succeeded.
                if (this.IsProcessStateCanceled)
                {
                    return true;
                }
                UpdateProgressValue();
                 // Any failed symbol makes the whole batch fail. An empty list returns the
                 // IsOkay of a fresh Result.
                 result = ReadFromDevice(symbol);
                 allOkay &= result.IsOkay;
            }

            return allOkay && result.IsOkay;
        }

        /// <summary>
        /// Writes the symbols sync using given symbols.
        /// </summary>
        /// <param name="symbols">to be written parameters</param>
        /// <returns>Operation success result or failure result</returns>
        public bool WriteSync(IList<ISymbol> symbols)
        {
            bool isSuccess = true; //default

            if (!CheckConnectionIsEstablish())
            {
                return false;
            }

            // Success is returned only when every symbol was written; a failure on any symbol
            // is kept.
            foreach (ISymbol symbol in symbols)
            {
                UpdateProgressValue();
               isSuccess =  WriteToDevice(symbol) && isSuccess;
            }

            return isSuccess;
        }

        /// <summary>
        /// Write to device.
        /// </summary>
        /// <param name="symbol">to be written parameter</param>
        /// <returns>Operation success result or failure result</returns>
        private bool WriteToDevice(ISymbol symbol)
        {
            IBufferHandler requestHandler = m_BufferHandlerCreator.GetWriteBufferHandler();
            bool flag = true;
            byte[] dataBufferResponse = new byte[this.ResponseBufferSize];
            IList<ISymbol> symbols = new List<ISymbol>();
            symbols.Clear();
            symbols.Add(symbol);
            // The loop stops as soon as any write or read fails. The reply contents are ignored
            // and only the transport status counts.
            do
            {
                byte[] dataBufferRequest = requestHandler.GetRequestBuffer(symbols);
                
                flag = this.ConnectionService.Write(dataBufferRequest, out byte[] errorInfo);
                if (!flag)
                {
                    break;
                }
                long responseLength = 0;
                Array.Clear(dataBufferResponse, 0, this.ResponseBufferSize);

                flag = this.ConnectionService.Read(dataBufferResponse, ref responseLength, out errorInfo);
            }
            while (flag && requestHandler.Next());

            return flag;
        }

        /// <summary>
        /// Updates the progress value.
        /// </summary>
        private void UpdateProgressValue()
        {
            // Progress is only reported when load properties are present.
            if (this.Mediator.LoadProperties == null)
            {
                return;
            }            
            bool isDownload = this.Mediator.LoadProperties.IsDownload;
            bool isUpload = this.Mediator.LoadProperties.IsUpload;
            int drives = this.Mediator.LoadProperties.NoOfDevices;
            if ((isUpload) || (isDownload))
            {
                long currentValue = this.Mediator.LoadProperties.CurrentProgressValue;

                /// The below condition is to avoid multiple update text in Download. Initially UpdateText is called here.
                /// Remaining updates are happening through timer event
                if(this.INCREMENT_PROGRESS == 1)
                {
                   this.Mediator.LoadProperties.UpdateProgressText(currentValue, this.INCREMENT_PROGRESS);
                }
                /// Incrementing for timer interval
                this.INCREMENT_PROGRESS++;
                /// Resetting once single device download / upload is completed
                /// This ensures, the timer is not getting invoked for single device and avoids the over utilization of threads
                if ((this.INCREMENT_PROGRESS == (FC2DriveDataTransporter.IncrementProgressForDownload * drives) && isDownload) 
                   || (this.INCREMENT_PROGRESS == (FC2DriveDataTransporter.IncrementProgressForUpload * drives) && isUpload))
                {
                    this.INCREMENT_PROGRESS = 1;
                }
            }
        }

        /// <summary>
        /// Gets the symbol value.
        /// </summary>
        /// <param name="symbol">Given symbol.</param>
        /// <returns>parameter value for the given symbol</returns>
        private object GetSymbolValue(ISymbol symbol)
        {
            // For an array symbol, CurrentValue has to be the list of sub-symbols. Each sub-value
            // is looked up separately, and any missing one comes out as null in the result array.
            if (symbol.SymbolType == ModelLayer.Enumeration.SymbolType.ITEM_ARRAY)
            {
                var SymbolSubParameters = (IList<ISymbol>)symbol.CurrentValue;
                var returnvalues = new object[SymbolSubParameters.Count];
                int index = 0;
                foreach (var subParameter in SymbolSubParameters)
                {
                    (this.ReadSymbols).TryGetValue(subParameter, out var value);
                    returnvalues[index++] = value;
                }
                return returnvalues;
            }
            else
            {
                (this.ReadSymbols).TryGetValue(symbol, out var value);
                return value;
            }
        }
        #endregion
    }
}
