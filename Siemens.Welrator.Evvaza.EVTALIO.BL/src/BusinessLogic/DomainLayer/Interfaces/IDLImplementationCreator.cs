/*
 * Produces download handlers for a given mediator: a list of data handlers and one commissioning
 * handler.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces
{
    internal interface IDLImplementationCreator
    {
        IList<IDownloadHandler> GetDownloadDataHandlers(IFC2Mediator mediator);

        IDownloadHandler GetDownloadCommissionHandler(IFC2Mediator mediator);
    }
}
