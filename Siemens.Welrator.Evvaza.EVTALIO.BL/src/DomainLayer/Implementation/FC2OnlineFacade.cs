using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    /// <summary>
    /// FC2 Online Facade
    /// </summary>
    internal class FC2OnlineFacade : IFC2OnlineFacade
    {
        /// <summary>
        /// Defines the Timeout counter to wait for forcing from RAM to ROM
        /// </summary>
        private readonly int CONST_RAM_TO_ROM_TIMEOUT = 90;

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2OnlineFacade"/> class.
        /// </summary>
        /// <param name="dto">data transfer object for online facade</param>
        public FC2OnlineFacade(OnlineFacadeDataTransferObject dto)
        {
            this.Mediator = new FC2Mediator(dto);
            this.Uploader = new Uploader(this.Mediator);
            this.Downloader = new Downloader(this.Mediator);
            this.Dto = dto;
        }

        #region Interface implmentations
        bool IFC2OnlineFacade.ForceRamToRom()
        {
            // Parameter 971 is written with 1 and then polled until the drive sets it back to 0.
            ISymbol symbol = Dto.OfflineDriveData.GetSymbol(971);
            symbol.SetValue(1); // Write 1 to start
            {
                var syncReadWriteSymbols = new List<ISymbol>()
                {
                    symbol
                };
                if (!Mediator.DataTransporter.WriteSync(syncReadWriteSymbols))
                {
                    return false;
                }
            }

            // The loop polls up to 91 times at 100 ms each, about 9 s. If the value never returns
            // to 0, the loop ends and false is returned.
            for (Int32 Iter = 0; Iter <= CONST_RAM_TO_ROM_TIMEOUT; ++Iter)
            {
                Thread.Sleep(100);
                var parameterValue = Mediator.DataTransporter.ReadSymbolValue(symbol).ParameterValue;
                    
                if (parameterValue != null &&
                    Convert.ToInt16(parameterValue) == 0) // Wait till P971 become 0, Task is completed
                {
                    return true;
                }
            }
            return false;
        }

        bool IFC2OnlineFacade.CheckDeviceCompatabality(IConfigObject configObject)
        {
            string guid = configObject.AttributeAccess.GetAnyAttribute<string>("DeviceGuid", new AttributeAccessCode(), string.Empty);
            StringBuilder onlineGuid = new StringBuilder();
            ISymbol symbol = Dto.OfflineDriveData.GetSymbol(3954);
            object[] driveObjects = Mediator.DataTransporter.ReadSymbolValue(symbol).ParameterValue as object[];
            
            if(driveObjects != null)
             {
                 //Downlooding on Firmware less than V5.2 are not allowed
                if(Convert.ToUInt32(driveObjects[2].ToString().Substring(0, 2)) < 52)
                   {
                         return false;
                   }
                // Elements 3 through 12 are each written as 4 hex digits, giving a 40-character
                // string that is compared with DeviceGuid. If the read fails, the empty string is
                // compared instead.
                for (int index = 3; index <= 12; index++)
                {
                    onlineGuid.Append(Convert.ToUInt32(driveObjects[index], CultureInfo.InvariantCulture).ToString("X4", CultureInfo.InvariantCulture));
                }
            }

            return ((onlineGuid.ToString() == guid));
        }

        /// <summary>
        /// Check for drive availability
        /// </summary>
        /// <returns>response code.</returns>
        ResponseCode IFC2OnlineFacade.CheckPhysicalDeviceAvilableInSameSlot()
        {
            ISymbol symbol = Dto.OfflineDriveData.GetSymbol(10);
            return Mediator.DataTransporter.ReadSymbolValue(symbol).ResponseCode;
        }

        bool IFC2OnlineFacade.CheckTelegramConsistency()
        {
            ISymbol symbol = Dto.OfflineDriveData.GetSymbol(922);
            object parameterValue = Mediator.DataTransporter.ReadSymbolValue(symbol).ParameterValue;

            // The device value and the offline value are compared as strings.
            return parameterValue != null && (symbol.CurrentValue.ToString().Equals(parameterValue.ToString()));
        }
        #endregion

        #region Class properties

        /// <summary>
        /// Gets a data transfer object for online facade
        /// </summary>
        internal OnlineFacadeDataTransferObject Dto { get; }

        /// <summary>
        /// Gets or sets the FC2 online mediator.
        /// </summary>
        internal IFC2Mediator Mediator { get; set; }

        /// <summary>
        /// Gets the FC2 online connection service.
        /// </summary>
        public IFC2OnlineConnectionService OnlineConnection
        {
            get
            {
                return this.Mediator.ConnectionService;
            }
        }

        /// <summary>
        /// Gets the device data of online device.
        /// </summary>
        public IFC2DriveData OfflineData
        {
            get
            {
                return this.Mediator.OfflineData;
            }
        }

        /// <summary>
        /// Gets or sets uploader class instance
        /// </summary>
        internal IFC2Loader Uploader { get; set; }
        
        /// <summary>
        /// Gets or sets downloader class instance
        /// </summary>
         internal IFC2Loader Downloader { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Release online connection.
        /// </summary>
        /// <returns>status of release online connection</returns>
        public bool ReleaseOnlineConnection()
        {
            return this.OnlineConnection.ReleaseConnection();
        }

        /// <summary>
        /// Uploads parameters from online drive and fill them to offline drive.
        /// </summary>
        /// <returns>operation success or failure result</returns>
        public bool Upload()
        {
            //Get all the dynamic parameter for upload
            IList<ISymbol> lstParameters = this.OfflineData.GetDynamicIndexParameters();
            // A null list fails the upload. An empty list still goes on to Execute.
            if (null == lstParameters)
            {
                // No Dynamic len Parameter
                return false;
            }
            // Consider dynamic len parameter during upload
            if (!this.Uploader.Execute(lstParameters))
            {
                return false;
            }

            //Get all uploadable symbols
            this.Mediator.LoadProperties.IsUpload = true;
            IList<ISymbol> lstUploadSymbols = this.OfflineData.GetUploadableSymbols();
            // Proceed with upload for normal parameter
            return this.Uploader.Execute(lstUploadSymbols);
        }

        /// <summary>
        /// Checks whether drive is in downloadable state(CYVETRA S150 specific)
        /// </summary>
        /// <returns>State information.</returns>
        private bool CheckDriveIsInDownloadableState()
        {
            // The drive counts as downloadable only when parameter 10 reads 29. A null read
            // converts to 0 and so fails the check.
            return Convert.ToInt16(this.ReadValueFromDevice(10)) == 29;
        }

        /// <summary>
        /// Read the symbol value from device
        /// </summary>
        /// <param name="parameteNumber">Parameter to be read</param>
        /// <returns>Read value</returns>
        private object ReadValueFromDevice(Int32 parameteNumber)
        {
            ISymbol symbol = this.Dto.OfflineDriveData.GetSymbol(parameteNumber);
            return this.Mediator.DataTransporter.ReadSymbolValue(symbol).ParameterValue;
        }

        
        /// <summary>
        /// Reset device to ready to operate state (CYVETRA S150 specific)
        /// </summary>
        private void ResetP10withPreviousValue(object value)
        {
            // Exit the Commissioning
            IDownloadHandler downloadCommissionHandler = this.Mediator.GetDownloadCommissionHandler();

            // Resetting the P10 back to 0
            downloadCommissionHandler.ParameterValue = value;
            downloadCommissionHandler.PostExecute();
        }

        /// <summary>
        /// Downloads the parameters from offline data  to drive.
        /// </summary>
        /// <returns>operation success or failure result</returns>
        public bool Download()
        {
            this.Mediator.LoadProperties.IsDownload = true;

            // Reading P10
            var currentValue = this.ReadValueFromDevice(10);

            //Enter commissioning (CYVETRA S150 specific)
            if (!this.Downloader.PreExecute())
            {
                // Exit the Commissioning
                this.ResetP10withPreviousValue(currentValue);

                return false;
            }

            //checking if the Drive is in downloadable state or not by reading P10=29 (CYVETRA S150 specific)
            if (!CheckDriveIsInDownloadableState())
            {
                // Exit the Commissioning
                this.ResetP10withPreviousValue(currentValue);
                return false;
            }

            IList<ISymbol> lstDownloadSymbols = this.OfflineData.GetDownloadableSymbols();

            // Proceed with download
            if (!this.Downloader.Execute(lstDownloadSymbols))
            {
                // Exit the Commissioning
                this.ResetP10withPreviousValue(currentValue);
                return false;
            }

            // The below methods ensures the timer to provide the correct progress to progress bar
           this.Mediator.LoadProperties.UpdateProgressText(this.Mediator.LoadProperties.CurrentProgressValue, 1);
          
            //Exit commissioning and reset P10 to zero(CYVETRA S150 specific)
            if (!this.Downloader.PostExecute())
            {    
                // Exit the Commissioning
                this.ResetP10withPreviousValue(currentValue);
                return false;
            }
     
            return true;
        }

        /// <summary>
        /// Checks the sequence control status.
        /// Checks drive is compatible to download.
        /// </summary>
        /// <returns>drive compatible or not</returns>
        public SequenceControlStatus CheckDriveStatus()
        {
            IFC2SequenceController sequenceController = new FC2SequenceController(this.Mediator);
            return sequenceController.CheckPreDownload();
        }

        #endregion
    }
}
