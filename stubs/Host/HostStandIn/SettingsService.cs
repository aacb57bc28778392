// Stand-in for the host framework: the settings service: the user's settings; the data export location is the user's documents folder.
using System;
using System.Collections.Generic;
using Siemens.Automation.CommonServices.SettingsService;

namespace HostStandIn
{
    public class SettingsService : StandInDlc, ISettingsService
    {
        public const string DlcName = "Siemens.Automation.CommonServices.SettingsService";

        public static Dictionary<string, object> Values { get; } = new Dictionary<string, object>
        {
            { "General/Application/DataExportStorageLocation", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) },
        };

        public T GetValue<T>(string path) => Values.TryGetValue(path, out object value) && value is T typed ? typed : default(T);

        public bool SettingExists(string settingPath) => Values.ContainsKey(settingPath);

        private readonly Dictionary<string, EventHandler<SettingChangedEventArgs>> m_Handlers = new Dictionary<string, EventHandler<SettingChangedEventArgs>>();

        /// <summary>The stand-in's settings do not change while the start runs; the handlers are kept as registered.</summary>
        public void AddSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler) =>
            m_Handlers[settingPath] = (m_Handlers.TryGetValue(settingPath, out var h) ? h : null) + handler;

        public void RemoveSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler)
        {
            if (m_Handlers.TryGetValue(settingPath, out var h))
                m_Handlers[settingPath] = h - handler;
        }
    }
}
