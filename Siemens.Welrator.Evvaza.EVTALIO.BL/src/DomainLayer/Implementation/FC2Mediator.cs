using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    /// <summary>
    /// FC2 mediator.
    /// </summary>
    internal class FC2Mediator : IFC2Mediator
    {
        /// <summary>
        /// download creator
        /// </summary>
        private readonly IDLImplementationCreator m_creator;

        /// <summary>
        /// failed parameter handler
        /// </summary>
        private readonly IFailedDownloadParameters m_failedParameter;

        /// <summary>
        /// Gets the offline drive data.
        /// </summary>
        public IFC2DriveData OfflineData
        {
            get
            {
                return this.Dto.OfflineDriveData;
            }
        }

        /// <summary>
        /// Gets the online drive data.
        /// </summary>
        public IFC2DriveData OnlineData
        {
            get
            {
                return this.Dto.OnlineDriveData;
            }
        }

        /// <summary>
        /// Gets the object which responsible for data transportation between online and offline drives.
        /// </summary>
        public IFC2DriveDataTransporter DataTransporter { get; }
   
        /// <summary>
        /// Gets the online connecion service.
        /// </summary>
        public IFC2OnlineConnectionService ConnectionService { get; }

        /// <summary>
        /// Gets or sets a data transfer object for mediator
        /// </summary>
        internal OnlineFacadeDataTransferObject Dto { get; set; }

        /// <summary>
        /// Gets Load manager properties
        /// </summary>
        public LoadDataProperties LoadProperties
        {
            get
            {
                return Dto.LoadProperties;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Mediator" /> class.
        /// </summary>
        /// <param name="dto">Data transfer object for the mediator.</param>
        public FC2Mediator(OnlineFacadeDataTransferObject dto)
        {
            this.Dto = dto;
            // The transporter receives this mediator before ConnectionService is assigned further
            // down, so it has to read that property lazily.
            this.DataTransporter = new FC2DriveDataTransporter(this);
            this.m_creator = new DLImplementationCreator();
            this.m_failedParameter = new FailedDownloadParameters(this);

            ConnectionServiceCreator connectionServiceCreator = new ConnectionServiceCreator(Dto.WorkingContext, Dto.OnlineTarget);

            // The connection type is always PNIO.
            this.ConnectionService = connectionServiceCreator.CreateConnectionService(FC2ConnectionType.FC2PNIO);
        }

        /// <summary>
        /// Gets the download handlers.
        /// </summary>
        /// <returns>download handler list(download drive object, download device object).</returns>
        public IList<IDownloadHandler> GetDownloadDataHandlers()
        {
            return this.m_creator.GetDownloadDataHandlers(this);
        }

        /// <summary>
        /// Gets the download commission handler.
        /// </summary>
        /// <returns>download commission handler.</returns>
        public IDownloadHandler GetDownloadCommissionHandler()
        {
            return this.m_creator.GetDownloadCommissionHandler(this);
        }

        /// <summary>
        /// Gets the failed parameters information
        /// </summary>
        /// <returns>result of the failed parameter handler</returns>
        public bool GetFailedParametersDetails()
        {
            return m_failedParameter.GetFailedParametersDetails();
        }
    }
}
