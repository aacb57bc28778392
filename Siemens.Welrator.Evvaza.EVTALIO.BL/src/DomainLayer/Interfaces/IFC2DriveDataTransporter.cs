/*
 * Moves symbol values to and from the drive. Bulk write and read report success as bool.
 * ReadSymbols exposes read values keyed by symbol. ReadSymbolValue returns a single BusinessLogic
 * IResult.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    public interface IFC2DriveDataTransporter
    {
        bool WriteSync(IList<ISymbol> symbols);

        bool ReadSync(IList<ISymbol> symbols);

        IDictionary<ISymbol, object> ReadSymbols { get;}

        IResult ReadSymbolValue(ISymbol symbol);
    }
}
