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
    }
}
