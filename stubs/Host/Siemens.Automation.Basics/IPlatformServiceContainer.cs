// Stand-in for the host framework: the platform services of a working context, by name.
namespace Siemens.Automation.Basics
{
    public interface IPlatformServiceContainer
    {
        object GetService(string serviceName);
    }
}
