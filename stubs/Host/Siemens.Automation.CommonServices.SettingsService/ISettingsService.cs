// Stand-in for the host framework: the user's settings by path, e.g. "General/Application/DataExportStorageLocation".
namespace Siemens.Automation.CommonServices.SettingsService
{
    public interface ISettingsService
    {
        T GetValue<T>(string path);
    }
}
