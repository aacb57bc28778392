// Stand-in for the host framework: the user's settings by path, with change events.
using System;

namespace Siemens.Automation.CommonServices.SettingsService
{
    public interface ISettingsService
    {
        bool SettingExists(string settingPath);
        void AddSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler);
        void RemoveSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler);
    }
}
