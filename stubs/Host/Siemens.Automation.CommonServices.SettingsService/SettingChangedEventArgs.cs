// Stand-in for the host framework: tells of a setting that changed.
using System;

namespace Siemens.Automation.CommonServices.SettingsService
{
    public class SettingChangedEventArgs : EventArgs
    {
        public SettingChangedEventArgs(string settingPath, object value)
        {
            SettingPath = settingPath;
            Value = value;
        }

        public string SettingPath { get; }
        public object Value { get; }
    }
}
