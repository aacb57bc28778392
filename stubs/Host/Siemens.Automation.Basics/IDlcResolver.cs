// Stand-in for the host framework: finds the loaded component of a service interface.
namespace Siemens.Automation.Basics
{
    public interface IDlcResolver
    {
        T Get<T>() where T : class;
    }
}
