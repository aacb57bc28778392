/*
 * Public contract for a core object wrapper, giving the raw object, typed attribute sets, its
 * parent and linked objects; implementers are disposable.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE
{
    public interface ICoreObjectService : ITiaServiceBase, IDisposable
    {
        #region TIA_Element_Properities

        ICoreObject CoreObject { get; set; }

        #endregion

        #region Public Function

        /// <summary>
        /// When called through this interface without an argument, the default false is what
        /// reaches the implementation.
        /// </summary>
        T GetAttributeSet<T>(bool thrownError = false)
            where T : IAttributeSetService;

        ICoreObjectService GetParent();

        bool IsTypeOf(Type baseType);

        ICoreObjectCollection GetLinkedObjects(RelationId desiredRelationId, GetLinkedObjectsFlags flags);

        ICoreObjectCollection GetLinkedObjects(string desiredRelation, GetLinkedObjectsFlags flags);

        #endregion
    }
}
