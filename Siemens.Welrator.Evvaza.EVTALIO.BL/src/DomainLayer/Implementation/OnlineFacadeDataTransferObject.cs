using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    /// <summary>
    /// Data transfer object for interface communication for online facade operation
    /// </summary>
    [CLSCompliant(false)]
    public class OnlineFacadeDataTransferObject
    {
        /// <summary>
        /// Get working context of host.
        /// </summary>
        public IWorkingContext WorkingContext { get; }

        /// <summary>
        /// Get online target.
        /// </summary>
        public ICoreObject OnlineTarget { get; }

        /// <summary>
        /// Get online drive data
        /// </summary>
        public IFC2DriveData OnlineDriveData { get; }

        /// <summary>
        /// Offline drive data.
        /// </summary>
        public IFC2DriveData OfflineDriveData { get; }

        /// <summary>
        /// Gets a progress bar current progress value.
        /// </summary>
        public LoadDataProperties LoadProperties { get; }

        /// <summary>
        /// Initializes a new instance of the OnlineFacadeDataTransferObject class.
        /// </summary>
        /// <param name="workingContext">working context of host</param>
        /// <param name="onlineTarget">online target</param>
        /// <param name="onlineDriveData">online drive data</param>
        /// <param name="offlineDriveData">offline drive data</param>
        /// <param name="loadProperties">current progress value</param>
        public OnlineFacadeDataTransferObject(IWorkingContext workingContext, ICoreObject onlineTarget, IFC2DriveData onlineDriveData, IFC2DriveData offlineDriveData, LoadDataProperties loadProperties)
        {
            // No argument is checked for null; the mediator reads LoadProperties, WorkingContext
            // and OnlineTarget without guarding them.
            this.WorkingContext = workingContext;
            this.OnlineTarget = onlineTarget;
            this.OnlineDriveData = onlineDriveData;
            this.OfflineDriveData = offlineDriveData;
            this.LoadProperties = loadProperties;
        }
    }
}
