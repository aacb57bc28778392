/*
 * Reads the drive's sequence-control state, either as combined flags or as separate
 * operation-enabled and control-request checks.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    // common for all devices
    public interface IFC2SequenceController
    {
        SequenceControlStatus CheckPreDownload();

        bool IsOperationEnabled();

        bool IsControlRequestActive();

    }
}
