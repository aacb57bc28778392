// Stand-in for the host framework: an object that keeps named settings for the host's windows and editors.
namespace Siemens.Automation.FrameApplication.WindowManager
{
    public interface ISettingsProvider
    {
        object GetSetting(string setting);
        void SetSetting(string setting, object value);
    }
}
