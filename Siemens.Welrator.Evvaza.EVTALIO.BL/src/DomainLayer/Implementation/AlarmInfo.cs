/*
 * Serves IAlarmInfo through the base alarm scan with a fixed slot count: 8 slots for active alarms
 * and 64 for the full list.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    internal class AlarmInfo : AlarmFaultInfoBase, IAlarmInfo
    {
        public AlarmInfo(IAccessOnlineSymbolData accessOnlineSymbolData) : base(accessOnlineSymbolData)
        {
        }

        List<Alarm> IAlarmInfo.GetActiveAlarms()
        {
            return GetAlarms(8);
        }

        List<Alarm> IAlarmInfo.GetAllAlarms()
        {
            // In history mode GetAlarms also keeps alarms that already have a removal time.
            IsHistory = true;
            return GetAlarms(64);
        }
    }
}
