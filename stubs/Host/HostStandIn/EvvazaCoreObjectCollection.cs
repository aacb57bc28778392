// Stand-in for the host framework: a list of core objects a navigation found.
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class EvvazaCoreObjectCollection : CoreObjectCollection, IEvvazaCoreObjectCollection
    {
        public EvvazaCoreObjectCollection(IList<ICoreObject> items) : base(items) { }
    }
}
