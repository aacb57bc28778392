/*
 * Drive-level online operations: download, upload, RAM-to-ROM, status and compatibility checks,
 * and releasing the connection. CheckDriveStatus returns SequenceControlStatus flags and the slot
 * check returns a ResponseCode, while the other methods return bool. AcfFC2.OnlineAccess reads
 * OnlineConnection from its latest facade.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    [System.CLSCompliant(false)]
    public interface IFC2OnlineFacade
    {
        bool Download();

        IFC2OnlineConnectionService OnlineConnection { get; }
        bool Upload();

        bool ReleaseOnlineConnection();

        SequenceControlStatus CheckDriveStatus();

        bool ForceRamToRom();

        bool CheckDeviceCompatabality(IConfigObject configObject);

        ResponseCode CheckPhysicalDeviceAvilableInSameSlot();

        bool CheckTelegramConsistency();
    }
}
