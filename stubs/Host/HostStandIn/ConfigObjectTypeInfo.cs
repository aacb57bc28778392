// Stand-in for the host framework: the type of a config object, named in the project file.
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class ConfigObjectTypeInfo : IConfigObjectTypeInfo
    {
        public ConfigObjectTypeInfo(string name, DlcVersion version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }
        public DlcVersion Version { get; }
        public override string ToString() => Name;
    }
}
