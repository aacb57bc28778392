/*
 * Builds parameter request buffers and checks the responses to them. BufferHandler writes a
 * four-byte header (reference, request type, drive object, parameter count). It then appends, for
 * each BufferRequest in order, the bytes that request gives for every symbol being handled.
 * ResponseBufferToValueConverter walks a response with ResponseBufferParser and maps each returned
 * value to its symbol, spreading arrays over their items. Paging rests on the first BufferRequest
 * alone: its processed count is read and its offset advanced after each request, and Next asks it
 * whether more remains.
 */
#region Imports

using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

#endregion

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    internal class ResponseBufferToValueConverter
    {
        public ResponseBufferToValueConverter()
        {
            ReadSymbols = new Dictionary<ISymbol, object>();
        }

        /// <summary>
        /// Fills up across Convert calls; a symbol read again is overwritten with the newer value.
        /// </summary>
        public IDictionary<ISymbol, object> ReadSymbols { get; private set; }

        /// <summary>
        /// Reads one response block per symbol, in set order. Because parser.Next runs even when a
        /// block is invalid, invalid blocks are skipped without storing anything. itemsProcessed
        /// shifts the position in the item list: with itemsProcessed 10 and 3 indices, items 10, 11
        /// and 12 receive values 0, 1 and 2.
        /// </summary>
        public void Convert(IList<ISymbol> symbolSet, byte[] responseBuffer, long responseBufferLength, int itemsProcessed)
        {
            var parser = new ResponseBufferParser(responseBuffer, responseBufferLength);
            foreach (var metaTypePropertyValue in symbolSet)
            {
                parser.Initilaize();

                if (parser.IsValid())
                {
                    object[] currentstatergyValue = parser.GetValues();
                    var items = GetItems(metaTypePropertyValue);
                    for (int i = 0; i < parser.IndicesCount; i++)
                    {
                        // CYVETRA sends back the data in the form of array or 
                        // a group of readable/non-readable objects. 
                        // Hence it is necessary to convert the data into appropriate format
                        ReadSymbols[items[i + itemsProcessed]] = currentstatergyValue[i];
                    }
                }

                parser.Next();
            }
        }

        /// <summary>
        /// An ITEM_ARRAY symbol holds its item symbols in its current value. Any other symbol
        /// becomes a one-item list, so for it itemsProcessed plus the index count must not exceed
        /// 1.
        /// </summary>
        private IList<ISymbol> GetItems(ISymbol symbol)
        {
            IList<ISymbol> items;
            if (symbol.SymbolType == ModelLayer.Enumeration.SymbolType.ITEM_ARRAY)
            {
                items = (IList<ISymbol>)symbol.CurrentValue;
            }
            else
            {
                items = new List<ISymbol> { symbol };
            }
            return items;
        }
    }

    internal class BufferHandler : IBufferHandler
    {
        #region Fields

        internal IList<BufferRequest> Statergies { get; set; }
        /// <summary>
        /// Static, so all BufferHandler instances share one counter. Being a byte, it wraps from
        /// 255 to 0.
        /// </summary>
        private static Byte referenceCounter = 0;

        #endregion

        public BufferHandler(byte requestType, IList<BufferRequest> statergies)
        {
            ParametersToHandle = new List<ISymbol>();
            RequestType = requestType;
            Statergies = statergies;
        }

        internal IList<ISymbol> ParametersToHandle { get; set; }

        public int HeaderSize
        {
            get { return 4; }
        }

        public byte ReferenceCount
        {
            get
            {
                // Every read increments the shared counter, so any read of this property consumes
                // a reference number; the first read returns 1.
                return referenceCounter += 1;
            }
        }

        public byte DriveObject
        {
            get { return 1; }
        }

        public byte ParameterCount
        {
            // The cast wraps counts above 255; for example, 256 parameters give 0.
            get { return (Byte)ParametersToHandle.Count; }
        }

        public int ItemsHandledCount { get; private set; }

        public byte RequestType { get; private set; }

        #region Implementation

        /// <summary>
        /// Header bytes in order: reference number, request type, drive object, parameter count.
        /// </summary>
        private byte[] GetHeader()
        {
            var headers = new byte[HeaderSize];
            byte index = 0;
            Buffer.SetByte(headers, index, ReferenceCount);
            index++;
            Buffer.SetByte(headers, index, RequestType);
            index++;
            Buffer.SetByte(headers, index, DriveObject);
            index++;
            Buffer.SetByte(headers, index, ParameterCount);
            index++;
            return headers;
        }

        /// <summary>
        /// Joins the request's bytes for each symbol in ParametersToHandle order; with no symbols,
        /// the body is empty.
        /// </summary>
        private byte[] GetBody(BufferRequest statergy)
        {
            var buffer = new byte[0];

            foreach (var symbol in ParametersToHandle)
            {
                byte[] currentBuffer = statergy.GetBuffer(symbol);

                buffer = BufferConcat(buffer, currentBuffer);
            }

            return buffer;
        }

        /// <summary>
        /// The symbols are stored first because the header's parameter count and GetBody both read
        /// ParametersToHandle. ItemsHandledCount is taken before IncrementOffset, so it reflects
        /// this request. An empty Statergies list throws at index 0.
        /// </summary>
        public byte[] GetRequestBuffer(IList<ISymbol> symbols)
        {
            ParametersToHandle = symbols;
            var buffer = GetHeader();
            foreach (var statergy in Statergies)
            {
                byte[] currentBuffer = GetBody(statergy);

                buffer = BufferConcat(buffer, currentBuffer);
            }
            ItemsHandledCount = Statergies[0].ItemCountProcessed;

            Statergies[0].IncrementOffset();
            return buffer;
        }

        /// <summary>
        /// Returns a new array holding buffer followed by currentBuffer; for example, a 4-byte
        /// header plus a 6-byte body gives 10 bytes.
        /// </summary>
        private byte[] BufferConcat(byte[] buffer, byte[] currentBuffer)
        {
            int isize;
            // Create a new array to hold both Arrays
            byte[] newBuffer = new byte[buffer.Length + currentBuffer.Length];

            // Copy data of First array into new Array
            int i = 0;
            Buffer.BlockCopy(buffer, 0, newBuffer, 0, buffer.Length);
            isize = buffer.Length;
            i += isize;

            // Copy data of second array into new Array now
            Buffer.BlockCopy(currentBuffer, 0, newBuffer, i, currentBuffer.Length);

            return newBuffer;
        }

        #endregion

        /// <summary>
        /// Paging state is held only in the first BufferRequest.
        /// </summary>
        public bool Next()
        {
            return Statergies[0].Next();
        }

        /// <summary>
        /// A read response is valid when its header answers this read request without the error
        /// bit, for this drive object and parameter count, and each value block (format, count,
        /// values) lies within the buffer.
        /// </summary>
        public bool ValidateReadResponse(byte[] buffer)
        {
            if (!IsPositiveResponse(buffer))
            {
                return false;
            }

            // Value blocks start right after the header. buffer[3] already equals ParameterCount
            // here, because IsPositiveResponse checked it.
            int offset = HeaderSize;
            for (int parameter = 0; parameter < buffer[3]; parameter++)
            {
                // The parser needs at least the two-byte format and count of a block before it
                // reads that block.
                if (offset + 2 > buffer.Length)
                {
                    return false;
                }

                // Each block gets a fresh parser placed at the running offset.
                var parser = new ResponseBufferParser(buffer, buffer.Length) { CurrentSymbolAddress = offset };
                parser.Initilaize();
                if (parser.IsValid())
                {
                    parser.Next();
                    offset = parser.CurrentSymbolAddress;
                }
                else
                {
                    // An error block carries one error value word per index.
                    offset += 2 + parser.IndicesCount * 2;
                }
            }

            // The last block's end may lie past the buffer; this final check catches that case.
            return offset <= buffer.Length;
        }

        /// <summary>
        /// A write response is valid when its header answers this write request without the error
        /// bit, for this drive object and parameter count.
        /// </summary>
        public bool ValidateWriteResponse(byte[] buffer)
        {
            return IsPositiveResponse(buffer);
        }

        private bool IsPositiveResponse(byte[] buffer)
        {
            // The reference number in byte 0 is not compared. Short-circuiting makes the length
            // test run before the indexed reads, so a short or null buffer returns false instead
            // of throwing.
            return buffer != null
                && buffer.Length >= HeaderSize
                && buffer[1] == RequestType
                && buffer[2] == DriveObject
                && buffer[3] == ParameterCount;
        }
    }
}
