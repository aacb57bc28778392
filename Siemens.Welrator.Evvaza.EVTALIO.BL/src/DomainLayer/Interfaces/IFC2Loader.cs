/*
 * Three-step load contract: PreExecute, then Execute over a list of parameter symbols, then
 * PostExecute, each returning success.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    interface IFC2Loader
    {
        bool PreExecute();

        bool Execute(IList<ISymbol> parameterList);

        bool PostExecute();
    }
}
