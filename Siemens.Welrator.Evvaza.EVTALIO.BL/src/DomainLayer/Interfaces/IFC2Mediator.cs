/*
 * Gives download code one access point to the connection service, the data transporter, offline
 * and online drive data, and load properties. It also hands out download handlers. Its two handler
 * methods match IDLImplementationCreator's, minus the mediator argument.
 * ISetParameterValue.SetParameters has an overload that accepts a mediator.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    public interface IFC2Mediator
    {
        IFC2OnlineConnectionService ConnectionService { get; }

        IFC2DriveDataTransporter DataTransporter { get; }

        IFC2DriveData OfflineData { get; }

        IFC2DriveData OnlineData { get; }

        LoadDataProperties LoadProperties { get; }

        IList<IDownloadHandler> GetDownloadDataHandlers();

        IDownloadHandler GetDownloadCommissionHandler();

        bool GetFailedParametersDetails();
    }
}
