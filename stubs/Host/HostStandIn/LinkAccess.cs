// Stand-in for the host framework: the links of a config object, as config objects.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class LinkAccess : ILinkAccess
    {
        private readonly StandInConfigObject m_Owner;

        public LinkAccess(StandInConfigObject owner) { m_Owner = owner; }

        public IConfigBase ParentObject => (m_Owner.Core.Parent as CoreObject)?.ConfigObject;

        public IConfigBase GetLinkedObject(string relation) =>
            relation == "Parent" ? ParentObject : GetLinkedObjects(relation).FirstOrDefault();

        public IList<IConfigBase> GetLinkedObjects(string relation) =>
            m_Owner.Core.GetLinkedObjects(relation).OfType<CoreObject>().Select(c => (IConfigBase)c.ConfigObject).Where(c => c != null).ToList();
    }
}
