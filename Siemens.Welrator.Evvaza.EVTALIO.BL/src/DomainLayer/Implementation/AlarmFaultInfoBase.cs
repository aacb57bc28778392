/*
 * Reads alarm and fault tables from online symbol data and turns each non-empty slot into an Alarm
 * or Fault. Each table is a set of parallel arrays, one per symbol, read through the injected
 * IAccessOnlineSymbolData and indexed by the same position. A zero code marks an empty slot.
 * Subclasses choose how many slots to scan and, for alarms, set IsHistory to decide whether
 * entries that have a removal time are kept.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    internal abstract class AlarmFaultInfoBase
    {
        private readonly IAccessOnlineSymbolData m_AccessOnlineSymbolData;

        /// <summary>
        /// When false, GetAlarms keeps only alarms whose removal days and milliseconds are both
        /// still zero; when true, removed alarms are returned as well.
        /// </summary>
        protected bool IsHistory { get; set; }

        protected AlarmFaultInfoBase(IAccessOnlineSymbolData accessOnlineSymbolData)
        {
            m_AccessOnlineSymbolData = accessOnlineSymbolData;
        }

        protected virtual List<Fault> GetFaults(int maxIndex)
        {
            var faults = new List<Fault>();
            var faultId = GetValuesOf("r_r000945");
            int faultIndexInMenu = 1;
            int faultMenuLevel = 0;

            // If the code symbol yields nothing, the other arrays are never read and an empty list
            // is returned.
            if (faultId.Length == 0)
                return faults;

            var faultValue = GetValuesOf("r_r000949");
            var faultTimeReceivedDays = GetValuesOf("r_r002130");
            var faultTimeReceivedMillis = GetValuesOf("r_r000948");
            var faultTimeRemovedDays = GetValuesOf("r_r002136");
            var faultTimeRemovedMillis = GetValuesOf("r_r002109");

            // Every value array must hold at least maxIndex entries, because each one is indexed
            // directly and a shorter array throws IndexOutOfRangeException.
            for (int iterator = 0; iterator < maxIndex; iterator++)
            {
                if (iterator > 7)
                {
                    faultIndexInMenu = 1;
                    faultMenuLevel++;
                }

                // A zero code marks an unused slot; it creates no Fault and does not advance the
                // menu index.
                if (Convert.ToUInt32(faultId[iterator]) == 0)
                    continue;

                var fault = new Fault(faultId[iterator], faultValue[iterator], faultTimeReceivedDays[iterator], faultTimeReceivedMillis[iterator], faultTimeRemovedDays[iterator], faultTimeRemovedMillis[iterator], faultIndexInMenu++, faultMenuLevel);
                faults.Add(fault);
            }
            return faults;
        }

        protected virtual List<Alarm> GetAlarms(int maxIndex)
        {
            var alarms = new List<Alarm>();
            var alarmCode = GetValuesOf(AlarmParameters.AlarmCode);
            int activeAlarmIndex = 0;
            int alarmHistoryIndex = 0;

            if (alarmCode.Length == 0)
                return alarms;

            var alarmIntValue = GetValuesOf(AlarmParameters.AlarmIntValue);
            var alarmTimeReceivedDays = GetValuesOf(AlarmParameters.AlarmTimeReceivedDays);
            var alarmTimeReceivedMillis = GetValuesOf(AlarmParameters.AlarmTimeReceivedMillis);
            var alarmTimeRemovedDays = GetValuesOf(AlarmParameters.AlarmTimeRemovedDays);
            var alarmTimeRemovedMillis = GetValuesOf(AlarmParameters.AlarmTimeRemovedMillis);

            for (int iterator = 0; iterator < maxIndex; iterator++)
            {
                if (Convert.ToUInt32(alarmCode[iterator]) == 0)
                    continue;

                // Positions 0 to 7 count as active slots and later ones as history. The counters
                // advance before the removal filter below, so a skipped removed alarm still uses
                // up an index. Example: codes {5, 0, 9} at positions 0 to 2 give active indexes 1
                // and 2.
                if (iterator <= 7)
                    activeAlarmIndex++;
                else
                    alarmHistoryIndex++;

                if (false == IsHistory)
                {
                    // Any non-zero removal day or millisecond value drops the alarm when not in
                    // history mode.
                    if (!(Convert.ToUInt16(alarmTimeRemovedDays[iterator]) == 0 && Convert.ToUInt32(alarmTimeRemovedMillis[iterator]) == 0))
                        continue;
                }

                // No float value is read, so AlarmFloatValue is always null here.
                var alarm = new Alarm(alarmCode[iterator], alarmIntValue[iterator], null, alarmTimeReceivedDays[iterator], alarmTimeReceivedMillis[iterator], alarmTimeRemovedDays[iterator], alarmTimeRemovedMillis[iterator], activeAlarmIndex, alarmHistoryIndex);
                alarms.Add(alarm);
            }
            return alarms;
        }

        [Pure]
        private object[] GetValuesOf(string alarmParameter)
        {
            // A non-null value is cast straight to object[], and any other type throws
            // InvalidCastException; null becomes an empty array, which callers treat as no
            // entries.
            object containerMember = m_AccessOnlineSymbolData.ReadSymbolValue(alarmParameter);
            if (containerMember != null)
                return (object[])containerMember;
            return new object[0];

        }
    }
}
