// Stand-in for the host framework: typed read and write of a config object's attributes; a write raises the attribute-changed events.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IAttributeAccess
    {
        IConfigObject ConfigObject { get; }
        T GetAnyAttribute<T>(string name, AttributeAccessCode accessCode, T defaultValue);
        T GetAnyAttribute<T>(string name);
        AttributeAccessCode SetAnyAttribute<T>(string name, T value);
        T GetGenericAttribute<T>(string name, AttributeAccessCode accessCode, T defaultValue);
        AttributeAccessCode SetGenericAttribute<T>(string name, T value);
        IAttributeProperties GetAttributeProperties(string name);
    }
}
