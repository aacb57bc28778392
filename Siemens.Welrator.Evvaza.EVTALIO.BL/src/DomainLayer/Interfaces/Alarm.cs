/*
 * Immutable record of one alarm slot: the raw boxed values read from the device symbols plus two
 * positions assigned during the scan.
 */
using JetBrains.Annotations;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    public class Alarm
    {
        /// <summary>
        /// Values are stored as given, without conversion or null checks; the NotNull and CanBeNull
        /// attributes only guide static analysis.
        /// </summary>
        public Alarm([NotNull] object alarmCode, [NotNull] object alarmIntValue, [CanBeNull] object alarmFloatValue,
            [NotNull] object alarmTimeReceivedDays, [NotNull] object alarmTimeReceivedMillis,
            [NotNull] object alarmTimeRemovedDays, [NotNull] object alarmTimeRemovedMillis, int activeAlarmIndex, int alarmHistoryIndex)
        {
            AlarmCode = alarmCode;
            AlarmIntValue = alarmIntValue;
            AlarmFloatValue = alarmFloatValue;
            AlarmTimeReceivedDays = alarmTimeReceivedDays;
            AlarmTimeReceivedMillis = alarmTimeReceivedMillis;
            AlarmTimeRemovedDays = alarmTimeRemovedDays;
            AlarmTimeRemovedMillis = alarmTimeRemovedMillis;
            ActiveAlarmIndex = activeAlarmIndex;
            AlarmHistoryIndex = alarmHistoryIndex;
        }

        /// <summary>
        /// Number of non-empty history slots (positions after 7) counted so far in the scan; it is
        /// 0 for alarms found in the first 8 slots.
        /// </summary>
        public int AlarmHistoryIndex { get; }
        [NotNull]
        public object AlarmCode { get; }
        [NotNull]
        public object AlarmIntValue { get; }
        [CanBeNull]
        public object AlarmFloatValue { get; }
        [NotNull]
        public object AlarmTimeReceivedDays { get; }
        [NotNull]
        public object AlarmTimeReceivedMillis { get; }
        [NotNull]
        public object AlarmTimeRemovedDays { get; }
        [NotNull]
        public object AlarmTimeRemovedMillis { get; }
        public int ActiveAlarmIndex { get; }
    }
}
