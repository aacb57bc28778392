// Stand-in for the host framework: the settings of the system-data logger.

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public interface ISystemDataLoggerSettingsWrapper
    {
        bool Activated { get; }
    }
}
