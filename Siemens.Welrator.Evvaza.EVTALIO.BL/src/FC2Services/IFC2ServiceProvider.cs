/*
 * The interface through which other code reaches a device's FC2 services: the drive data model, an
 * online facade, and online symbol access. AcfFC2 implements it. It builds fresh objects on each
 * DriveData and AccessOnlineSymbolData read, accepts a null dto in GetOnlineFacade, and creates a
 * new facade per call.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Implementation;

using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services
{
    // FC2 Interfaces for all Device.
    [System.CLSCompliant(false)]
    public interface IFC2ServiceProvider
    {
        IFC2DriveData DriveData { get; }

        IFC2OnlineFacade GetOnlineFacade(OnlineFacadeDataTransferObject dto);

        IAccessOnlineSymbolData AccessOnlineSymbolData { get; }
    }

    
     
}
