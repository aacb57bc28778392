/*
 * Builds request byte buffers from a list of symbols and validates read and write response
 * buffers. It also exposes a count of handled items and a Next step that returns bool.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.BufferHandler
{
    internal interface IBufferHandler
    {
        byte[] GetRequestBuffer(IList<ISymbol> symbols);

        bool ValidateReadResponse(byte[] buffer);

        bool ValidateWriteResponse(byte[] buffer);

        int ItemsHandledCount { get; }

        bool Next();
    }
}
