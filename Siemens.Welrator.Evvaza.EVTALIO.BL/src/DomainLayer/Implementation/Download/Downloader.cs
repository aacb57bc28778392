/*
 * Writes a parameter list to the drive and runs the mediator's download handlers around it.
 * PreExecute and PostExecute call the same step on each handler in list order and stop at the
 * first one that fails.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download
{
    class Downloader : IFC2Loader
    {
        #region Member variables
        IList<IDownloadHandler> m_dataHandler;
        #endregion

        #region Properties
        internal IFC2Mediator Mediator { get; set; }

        IFC2DriveDataTransporter DataWriter
        {
            get
            {
                return Mediator.DataTransporter;
            }
        }

        internal IList<IDownloadHandler> DownloadDataHandler
        {
            get
            {
                // Fetched from the mediator on first use and then reused, so PreExecute and
                // PostExecute work on the same handler instances.
                if (m_dataHandler == null)
                {
                    m_dataHandler = Mediator.GetDownloadDataHandlers();
                }
                return m_dataHandler;
            }
        }
        #endregion
        #region Constructors
        public Downloader(IFC2Mediator mediator)
        {
            Mediator = mediator;
        }
        #endregion
        #region Public Methods
        public bool Execute(IList<ISymbol> parameterList)
        {
            // A failed write returns false at once; after a successful one, the result of
            // GetFailedParametersDetails decides the outcome.
            var success = DataWriter.WriteSync(parameterList);
            if(success)
            {
                success = Mediator.GetFailedParametersDetails();
            }
            return success;
        }

        public bool PostExecute()
        {
            var retValue = true;
            foreach (var handler in DownloadDataHandler)
            {
                // Stops at the first false, so later handlers are skipped; an empty list returns
                // true.
                retValue = handler.PostExecute();
                if (!retValue)
                {
                    break;
                }
            }
            return retValue;
        }

        public bool PreExecute()
        {
            var retValue = true;
            foreach (var handler in DownloadDataHandler)
            {
                retValue = handler.PreExecute();
                if (!retValue)
                {
                    break;
                }
            }
            return retValue;
        }
        #endregion
    }
}
