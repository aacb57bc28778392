// Stand-in for the host framework: shortcuts on core objects: an attribute set that may be missing, the first object linked by relation number.
using System;
using System.Linq;

namespace Siemens.Automation.ObjectFrame
{
    public static class CoreObjectExtensions
    {
        /// <summary>The attribute set, or null when the object has none of that type.</summary>
        public static object GetAttributeSet(this ICoreObject coreObject, Type attributeSetType) => coreObject.GetAttributeSet(attributeSetType, false);

        public static ICoreObject GetLinkedObject(this ICoreObject coreObject, int relationId) =>
            coreObject.GetLinkedObjects((RelationId)relationId, GetLinkedObjectsFlags.None).FirstOrDefault();
    }
}
