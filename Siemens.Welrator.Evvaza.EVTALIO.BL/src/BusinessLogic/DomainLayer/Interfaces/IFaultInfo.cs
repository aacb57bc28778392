/*
 * Returns fault lists: one of active faults and one of all faults. IAlarmInfo mirrors it for
 * alarms.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces
{
    public interface IFaultInfo
    {
        List<Fault> GetActiveFaults();

        List<Fault> GetAllFaults();

    }
}
