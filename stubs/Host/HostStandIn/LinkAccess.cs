// Stand-in for the host framework: the links of a config object, as config objects; a relation id names the relation by its number.
using System.Globalization;
using System.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class LinkAccess : ILinkAccess
    {
        private readonly StandInConfigObject m_Owner;

        public LinkAccess(StandInConfigObject owner) { m_Owner = owner; }

        public IConfigBase ParentObject => (m_Owner.Core.Parent as CoreObject)?.ConfigObject;

        /// <summary>The first object linked under the relation ("Parent" and "Container" lead to the parent).</summary>
        public IConfigBase GetLinkedObject(string relation) => (IConfigBase)GetLinkedObjects(relation).FirstOrDefault();

        public IConfigBase GetLinkedObject(int relationId) => GetLinkedObject(((Siemens.Automation.ObjectFrame.RelationId)relationId).Name);

        public IConfigObjectCollection GetLinkedObjects(string relation) =>
            new ConfigObjectCollection(m_Owner.Core.GetLinkedObjects(relation).OfType<CoreObject>()
                .Select(c => (IConfigObject)c.ConfigObject).Where(c => c != null));

        public IConfigObjectCollection GetLinkedObjects(int relationId, object filter = null) =>
            GetLinkedObjects(((Siemens.Automation.ObjectFrame.RelationId)relationId).Name);

        public IConfigObjectCollection GetObjectCollection(int relationId) => GetLinkedObjects(relationId);

        /// <summary>The links of a relation, as the objects they lead to.</summary>
        public IConfigLinkCollection GetLinkCollection(int relationId, object filter) =>
            new ConfigLinkCollection(m_Owner.Core.GetLinkedObjects(((Siemens.Automation.ObjectFrame.RelationId)relationId).Name).ToList());

        /// <summary>The objects a link navigator's method reaches, e.g. ("LinkNavigator", "GetTarget"): the links of that relation.</summary>
        public IConfigObjectCollection GetObjects(string navigator, string method) => GetLinkedObjects(method);
    }
}
