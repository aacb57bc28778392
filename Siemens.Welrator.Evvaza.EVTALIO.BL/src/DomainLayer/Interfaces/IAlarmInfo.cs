/*
 * Alarm counterpart of IFaultInfo, returning active alarms and all alarms as lists.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    public interface IAlarmInfo
    {
        List<Alarm> GetActiveAlarms();

        List<Alarm> GetAllAlarms();

    }
}
