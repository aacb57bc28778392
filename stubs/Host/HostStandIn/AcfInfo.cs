// Stand-in for the host framework: the meta information of one ACF, from the registry.
using System.Collections.Generic;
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
        /// <summary>The ACF's type attributes, from the registry's Acf element.</summary>
        public Dictionary<string, string> TypeAttributes { get; } = new Dictionary<string, string>();

        public ITypeAttributeInfo GetAcfTypeAttribute(string name) =>
            TypeAttributes.TryGetValue(name, out string value) ? new TypeAttributeInfo(name, value) : null;
    }
}
