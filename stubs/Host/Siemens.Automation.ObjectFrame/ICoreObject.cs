// Stand-in for the host framework: an object of the project model, with typed attribute sets, a parent, children and links.
using System;

namespace Siemens.Automation.ObjectFrame
{
    public interface ICoreObject
    {
        Guid Id { get; }
        ICoreObject Parent { get; }
        ICoreObjectCollection Children { get; }
        ICoreObject GetParent();
        bool IsTypeOf(Type baseType);
        /// <summary>A type given by its full or short name.</summary>
        bool IsTypeOf(string typeName);
        object GetAttributeSet(Type attributeSetType, bool throwOnError);
        object GetAttributeSet(Type attributeSetType);
        ICoreObjectCollection GetLinkedObjects(int relationId, GetLinkedObjectsFlags flags);
        ICoreObjectCollection GetLinkedObjects(RelationId relationId, GetLinkedObjectsFlags flags);
        ICoreObjectCollection GetLinkedObjects(string relation, GetLinkedObjectsFlags flags = GetLinkedObjectsFlags.None);
        string GetName();
        bool IsTransient { get; }
        ICorePersistence Persistence { get; }
        ICoreContext Context { get; }
    }
}
