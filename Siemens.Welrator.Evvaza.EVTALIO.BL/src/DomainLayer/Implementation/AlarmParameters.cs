/*
 * Names the symbols that GetAlarms reads, one for each parallel alarm array: the code, the integer
 * value, and the received and removed times, each split into days and milliseconds.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    public class AlarmParameters
    {
        public const string AlarmCode = "r_r002122";
        public const string AlarmIntValue = "r_r002124";
        public const string AlarmTimeReceivedDays = "r_r002145";
        public const string AlarmTimeReceivedMillis = "r_r002123";
        public const string AlarmTimeRemovedDays = "r_r002146";
        public const string AlarmTimeRemovedMillis = "r_r002125";
    }
}
