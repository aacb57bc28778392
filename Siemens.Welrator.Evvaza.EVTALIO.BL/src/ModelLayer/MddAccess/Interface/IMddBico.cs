/*
 * Symbol for a BICO connection point. It exposes its connected BICO, the BICOs it can connect to,
 * and its bit and address.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface
{
    public interface IMddBico: ISymbol
    {
        object GetConnectedBico();

        IList<ISymbol> GetConnectableBicos();

        long Bit { get; }

        long Address { get; }
    }
}
