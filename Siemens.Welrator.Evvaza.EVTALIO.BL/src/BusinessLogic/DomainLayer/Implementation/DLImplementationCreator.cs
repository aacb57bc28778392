/*
 * Builds the download handlers, each sharing the one mediator it is given. It returns either a
 * list of four handlers for a full download or a single commission handler on its own. The safety
 * handler also receives a SafetyParameter built from the three constants below, and the list order
 * is the order callers receive the handlers in.
 */
#region Imports

using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.Loader;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;

#endregion

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation
{
    /// <summary>
    /// Factory class to create instances of Fc2 loads
    /// </summary>
    class DLImplementationCreator:IDLImplementationCreator
    {
        /// <summary>
        /// These three values are passed unchanged, in this order, as the arguments of
        /// SafetyParameter.
        /// </summary>
        private const int SICopyParameter = 9700;
        private const int CopyBasicSafetyParameters = 208;
        private const int EndCopyFunction = 0;

        public IList<IDownloadHandler> GetDownloadDataHandlers(IFC2Mediator mediator)
        {
            var SPValueForCopyBasicSafetyParameters =
                            new SafetyParameter(SICopyParameter,CopyBasicSafetyParameters,EndCopyFunction);
           
            // Each call creates a new list and new handler instances, so no handler is shared
            // between calls.
            return new List<IDownloadHandler>
                {
                    new CommissionDownloadHandler(mediator),                    
                    new SafetyDownloadHandler(mediator,SPValueForCopyBasicSafetyParameters),
                    new InhibitStatusHandler(mediator),
                    new DriveUnitReadyHandler(mediator)
                };
        }

        /// <summary>
        /// Returns a new CommissionDownloadHandler, separate from the one inside any list built by
        /// GetDownloadDataHandlers.
        /// </summary>
        public IDownloadHandler GetDownloadCommissionHandler(IFC2Mediator mediator)
        {
            return new CommissionDownloadHandler(mediator);
        }
    }
}
