// Stand-in for the host framework: finds config object types by name and version (-1 parts match any).
using Siemens.Automation.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public interface IEvvazaMetaService
    {
        IConfigObjectTypeInfo GetConfigObjectTypeInfo(string typeName, DlcVersion version);
        IConfigObjectTypeInfo GetConfigObjectTypeWithCompatibleVersion(string typeName, DlcVersion version);
    }
}
