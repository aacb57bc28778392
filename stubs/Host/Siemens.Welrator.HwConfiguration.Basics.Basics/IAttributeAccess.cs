// Stand-in for the host framework: typed read and write of a config object's attributes; a write raises the attribute-changed events.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IAttributeAccess
    {
        IConfigBase ConfigObject { get; }
        T GetAnyAttribute<T>(string name, AttributeAccessCode accessCode, T defaultValue);
        T GetAnyAttribute<T>(string name);
        T GetAnyAttribute<T>(string name, AttributeAccessCode accessCode);
        AttributeAccessCode SetAnyAttribute<T>(string name, T value);
        AttributeAccessCode SetGenericAttribute<T>(string name, T value);
        IAttributeProperties GetAttributeProperties(string name);
    }
}
