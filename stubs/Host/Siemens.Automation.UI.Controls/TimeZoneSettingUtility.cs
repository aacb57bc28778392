// Stand-in for the host framework: reads the system's time zone.
using Siemens.Automation.UI.Win32;

namespace Siemens.Automation.UI.Controls
{
    public static class TimeZoneSettingUtility
    {
        public static Kernel32.TimeZoneInformation GetSystemTimeZoneInformation()
        {
            System.TimeZoneInfo.ClearCachedData();
            System.TimeZoneInfo local = System.TimeZoneInfo.Local;
            return new Kernel32.TimeZoneInformation(local.Id, local.DisplayName);
        }
    }
}
