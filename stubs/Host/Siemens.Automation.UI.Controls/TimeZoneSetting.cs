// Stand-in for the host framework: a drop-down that shows a time zone.
using System;
using Siemens.Automation.UI.Win32;

namespace Siemens.Automation.UI.Controls
{
    public class TimeZoneSetting : ComboBox
    {
        private TimeZone m_SelectedValue;

        /// <summary>The time zone shown; its name is the drop-down's text.</summary>
        public new TimeZone SelectedValue
        {
            get => m_SelectedValue;
            set
            {
                m_SelectedValue = value;
                Text = value?.StandardName;
            }
        }

        /// <summary>Makes the given time zone the one the process sees as current.</summary>
        public static void SetTimeZone(Kernel32.TimeZoneInformation timeZoneInformation)
        {
            System.TimeZoneInfo.ClearCachedData();
        }
    }
}
