// Stand-in for the host framework: a core object of the project model, read from the project file.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Model;

namespace HostStandIn
{
    public class CoreObject : ICoreObject, ICoreAttributes, IDeviceItemData, IWorkingContextProvider
    {
        private readonly List<ICoreObject> m_Children = new List<ICoreObject>();

        public CoreObject(string name, CoreObject parent)
        {
            Name = name;
            Parent = parent;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public string Name { get => Get<string>("Name"); set => Attributes["Name"] = value; }
        private CoreObject m_Parent;

        /// <summary>Setting the parent moves the object to the new parent's children.</summary>
        public ICoreObject Parent
        {
            get => m_Parent;
            set
            {
                m_Parent?.m_Children.Remove(this);
                m_Parent = (CoreObject)value;
                m_Parent?.m_Children.Add(this);
            }
        }
        public StandInConfigObject ConfigObject { get; set; }
        /// <summary>Typed attribute values by name.</summary>
        public Dictionary<string, object> Attributes { get; } = new Dictionary<string, object>();
        /// <summary>Type names this object is of, besides its attribute sets.</summary>
        public List<string> TypeNames { get; } = new List<string>();
        /// <summary>Linked objects by relation name.</summary>
        public Dictionary<string, List<ICoreObject>> Links { get; } = new Dictionary<string, List<ICoreObject>>();

        public ICoreObjectCollection Children => new CoreObjectCollection(m_Children);
        /// <summary>The comment, from the attribute "Comment" in the context's default language.</summary>
        public CoreTextAttribute Comment => Attributes.TryGetValue("Comment", out object c) && Context != null ? new CoreTextAttribute { [Context.DefaultLanguage] = c as string } : null;
        public ICoreObject GetParent() => Parent;

        public T Get<T>(string name, T defaultValue = default(T)) =>
            Attributes.TryGetValue(name, out object value) && value is T typed ? typed : defaultValue;

        /// <summary>A type given by its full or short name.</summary>
        public bool IsTypeOf(string typeName) =>
            TypeNames.Contains(typeName) || TypeNames.Contains(typeName.Substring(typeName.LastIndexOf('.') + 1));

        public bool IsTypeOf(Type baseType) =>
            baseType.IsInstanceOfType(this) || TypeNames.Contains(baseType.FullName) || TypeNames.Contains(baseType.Name);

        public object GetAttributeSet(Type attributeSetType) => GetAttributeSet(attributeSetType, false);


        public ICoreObjectCollection GetLinkedObjects(int relationId, GetLinkedObjectsFlags flags) =>
            GetLinkedObjects(((RelationId)relationId).Name, flags);

        public object GetAttributeSet(Type attributeSetType, bool throwOnError)
        {
            if (attributeSetType.IsInstanceOfType(this))
                return this;
            if (throwOnError)
                throw new InvalidOperationException(Name + " has no attribute set " + attributeSetType.Name);
            return null;
        }

        public ICoreObjectCollection GetLinkedObjects(RelationId relationId, GetLinkedObjectsFlags flags) =>
            GetLinkedObjects(relationId.Name, flags);

        public ICoreObjectCollection GetLinkedObjects(string relation, GetLinkedObjectsFlags flags = GetLinkedObjectsFlags.None)
        {
            if (relation == "Children")
                return Children;
            IEnumerable<ICoreObject> found = Links.TryGetValue(relation, out List<ICoreObject> linked) ? linked : Enumerable.Empty<ICoreObject>();
            if (StructuralChildren.Contains(relation))
                found = m_Children;
            else if (StructuralParent.Contains(relation))
                found = m_Parent != null ? new ICoreObject[] { m_Parent } : new ICoreObject[0];
            if ((flags & GetLinkedObjectsFlags.Indirect) != 0)
                found = found.Concat(m_Children.SelectMany(c => c.GetLinkedObjects(relation, flags)));
            return new CoreObjectCollection(found.ToList());
        }

        string ICoreAttributes.Subtype { get => Get<string>("Subtype") ?? string.Empty; set => Attributes["Subtype"] = value; }
        long IDeviceItemData.DeviceItemFeatures { get => Get<long>("DeviceItemFeatures"); set => Attributes["DeviceItemFeatures"] = value; }
        long IDeviceItemData.DeviceItemType { get => Get<long>("DeviceItemType"); set => Attributes["DeviceItemType"] = value; }
        int IDeviceItemData.PositionNumber { get => Get<int>("PositionNumber"); set => Attributes["PositionNumber"] = value; }
        string IDeviceItemData.FwVersion { get => Get<string>("FwVersion"); set => Attributes["FwVersion"] = value; }
        string IDeviceItemData.InvariantTypeName { get => Get<string>("InvariantTypeName"); set => Attributes["InvariantTypeName"] = value; }
        string IDeviceItemData.OrderNumber { get => Get<string>("OrderNumber"); set => Attributes["OrderNumber"] = value; }

        public string GetName() => Name;
        /// <summary>True for objects outside the project (online twins).</summary>
        public bool IsTransient => !(ConfigObject?.Context.Project?.Contains(this) ?? false);
        public ICorePersistence Persistence => ConfigObject?.Context.Persistence;
        public ICoreContext Context => ConfigObject?.Context.Persistence;
        IWorkingContext IWorkingContextProvider.WorkingContext => ConfigObject?.Context;

        public override string ToString() => Name;

        /// <summary>Relations that lead to the object's children (device items contained in it), and to its parent.</summary>
        public static readonly HashSet<string> StructuralChildren = new HashSet<string> { "Elements", "DeviceItems", "LogicalElements" };
        public static readonly HashSet<string> StructuralParent = new HashSet<string> { "Container", "Parent" };

        /// <summary>The objects that link to this one under a relation, found in the whole project model.</summary>
        public List<CoreObject> LinkedFrom(string relation)
        {
            CoreObject root = this;
            while (root.m_Parent != null)
                root = root.m_Parent;
            return root.Descendants().Where(o => o.Links.TryGetValue(relation, out List<ICoreObject> l) && l.Contains(this)).ToList();
        }

        /// <summary>This object and every object below it, depth first.</summary>
        public IEnumerable<CoreObject> Descendants() =>
            new[] { this }.Concat(m_Children.Cast<CoreObject>().SelectMany(c => c.Descendants()));
    }
}
