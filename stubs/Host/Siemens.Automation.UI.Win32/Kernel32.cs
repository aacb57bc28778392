// Stand-in for the host framework: Win32 kernel types of Siemens.Automation.UI.Win32.
namespace Siemens.Automation.UI.Win32
{
    public static class Kernel32
    {
        /// <summary>A time zone of the system, by id.</summary>
        public class TimeZoneInformation
        {
            public TimeZoneInformation(string id, string displayName)
            {
                Id = id;
                DisplayName = displayName;
            }

            public string Id { get; }
            public string DisplayName { get; }
        }
    }
}
