/*
 * Writes new values into symbols, one at a time or as a symbol-to-value map, the map form
 * optionally with a mediator. The result type is ErrorHandling.IResult. AcfFC2 shares one instance
 * between its telegram selector and its unit converter.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling
{
    public interface ISetParameterValue
    {
        IResult SetParameter(ISymbol mddItem, object newValue);

        IResult SetParameters(IDictionary<ISymbol, object> symbolAndValueDictionary);

        IResult SetParameters(IDictionary<ISymbol, object> symbolAndValueDictionary, IFC2Mediator mediator);
    }
}
