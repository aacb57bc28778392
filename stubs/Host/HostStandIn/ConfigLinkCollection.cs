// Stand-in for the host framework: the links of a config object under one relation.
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class ConfigLinkCollection : IConfigLinkCollection
    {
        public ConfigLinkCollection(IList<ICoreObject> targets) { Targets = targets; }
        public IList<ICoreObject> Targets { get; }
        public int Count => Targets.Count;
        public void Dispose() { }
    }
}
