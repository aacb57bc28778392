// Stand-in for the host framework: the meta description of a config object type.
using Siemens.Automation.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public interface IConfigObjectTypeInfo
    {
        string Name { get; }
        DlcVersion Version { get; }
        ITypeAttributeInfo GetTypeAttribute(string name);
        MultiLanguageString GetMultiLanguageString(string key);
    }
}
