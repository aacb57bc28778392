// Stand-in for the host framework: the meta information of one ACF, from the registry.
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class AcfInfo : IAcfInfo
    {
        public AcfInfo(NameVersion key) { Key = key; }

        public NameVersion Key { get; }
        public string Name => Key.Name;
        public DlcVersion Version => Key.Version;
    }
}
