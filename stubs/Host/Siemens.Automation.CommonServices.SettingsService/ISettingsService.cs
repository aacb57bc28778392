// Stand-in for the host framework: the user's settings by path (e.g. "General/Application/DataExportStorageLocation"), with change events.
using System;

namespace Siemens.Automation.CommonServices.SettingsService
{
    public interface ISettingsService
    {
        T GetValue<T>(string path);
        bool SettingExists(string settingPath);
        void AddSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler);
        void RemoveSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler);
    }
}
