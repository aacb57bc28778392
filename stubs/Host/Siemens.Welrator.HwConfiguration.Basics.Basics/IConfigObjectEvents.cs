// Stand-in for the host framework: the events of a config object: handlers per attribute name.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IConfigObjectEvents
    {
        void RegisterAttributeChanged(string attributeName, ConfigObjectEventHandler handler);
        void UnregisterAttributeChanged(string attributeName, ConfigObjectEventHandler handler);
    }
}
