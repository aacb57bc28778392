// Stand-in for the host framework: a list of config objects a navigation found.
using System.Collections.Generic;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class ConfigObjectCollection : List<IConfigObject>, IConfigObjectCollection
    {
        public ConfigObjectCollection(IEnumerable<IConfigObject> items) : base(items) { }

        IConfigBase IConfigObjectCollection.this[int index] => (IConfigBase)this[index];
    }
}
