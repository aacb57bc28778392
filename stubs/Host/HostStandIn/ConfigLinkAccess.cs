// Stand-in for the host framework: the links of a config object: its parent and the objects it is linked to by relation number or name.
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class ConfigLinkAccess : ILinkAccess
    {
        private readonly CoreObject m_Core;

        public ConfigLinkAccess(CoreObject core) { m_Core = core; }

        public IConfigObject ParentObject => m_Core.Parent == null ? null : Project.ConfigObjectOf(m_Core.Parent);

        public IConfigObject GetLinkedObject(int relationId) => GetLinkedObject(((RelationId)relationId).Name);
        public IConfigObject GetLinkedObject(string relationName) => GetLinkedObjects(relationName).FirstOrDefault();
        public IConfigObjectCollection GetLinkedObjects(int relationId) => GetLinkedObjects(((RelationId)relationId).Name);
        public IConfigObjectCollection GetLinkedObjects(int relationId, IConfigObjectTypeInfo typeFilter) =>
            new ConfigObjectCollection(GetLinkedObjects(relationId).Where(o => typeFilter == null || o.ConfigObjectType.Name == typeFilter.Name));
        public IConfigObjectCollection GetObjectCollection(int relationId) => GetLinkedObjects(relationId);
        public IConfigLinkCollection GetLinkCollection(int relationId, IConfigObjectTypeInfo typeFilter) =>
            new ConfigLinkCollection(m_Core.GetLinkedObjects(((RelationId)relationId).Name).ToList());

        private IConfigObjectCollection GetLinkedObjects(string relationName) =>
            new ConfigObjectCollection(m_Core.GetLinkedObjects(relationName).Select(Project.ConfigObjectOf).ToList());
    }
}
