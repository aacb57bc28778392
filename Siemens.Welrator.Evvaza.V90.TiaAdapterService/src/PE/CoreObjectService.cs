/*
 * Wraps an ICoreObject, forwarding type checks and linked-object queries to it and turning its
 * attribute sets and parent into further wrapper services. Attribute sets take two lookups:
 * MapInterfaceType gives the raw interface to request from the object, and TiaServiceFactory wraps
 * whatever comes back.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE
{
    internal class CoreObjectService : TiaServiceBase, ICoreObjectService
    {
        #region Member Variable
        private ICoreObject m_CoreObject;
        #endregion

        #region C'tor

        internal CoreObjectService(ICoreObject coreObject)
        {
            if (coreObject == null)
                throw new ArgumentNullException(nameof(coreObject));
            m_CoreObject = coreObject;
        }

        #endregion

        #region TIA_Element_Properities
        ICoreObject ICoreObjectService.CoreObject
        {
            get => m_CoreObject;
            set
            {
                // Null is rejected so the wrapped object stays non-null until disposal.
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                m_CoreObject = value;
            }
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Example: for IDeviceItemDataService the map yields IDeviceItemData, the object is asked
        /// for that set, and the factory wraps it in a DeviceItemDataService. When the object
        /// returns no set, default(T), which is null for these interfaces, is returned;
        /// throwOnError is only passed on to the object.
        /// </summary>
        T ICoreObjectService.GetAttributeSet<T>(bool throwOnError)
        {
            T attributeInterface = default(T);
            var itfType = MapInterfaceType.Instance.GetInterfaceType<T>();
            var attributeSet = m_CoreObject.GetAttributeSet(itfType, throwOnError);
            if (attributeSet != null)
            {
                attributeInterface = TiaServiceFactory.Instance.GetService<T>(attributeSet);
            }
            return attributeInterface;
        }

        /// <summary>
        /// Each call builds a new wrapper around the parent; when the wrapped object has no parent,
        /// NullReferenceException is thrown rather than null returned.
        /// </summary>
        ICoreObjectService ICoreObjectService.GetParent()
        {
            if (m_CoreObject.GetParent() != null)
            {
                return TiaServiceFactory.Instance.GetService<ICoreObjectService>(m_CoreObject.GetParent());
            }
            throw new NullReferenceException();
        }

        bool ICoreObjectService.IsTypeOf(Type baseType)
        {
            return m_CoreObject.IsTypeOf(baseType);
        }

        ICoreObjectCollection ICoreObjectService.GetLinkedObjects(RelationId desiredRelationId, GetLinkedObjectsFlags flags)
        {
            return m_CoreObject.GetLinkedObjects(desiredRelationId, flags);
        }

        ICoreObjectCollection ICoreObjectService.GetLinkedObjects(string desiredRelation, GetLinkedObjectsFlags flags)
        {
            return m_CoreObject.GetLinkedObjects(desiredRelation, flags);
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Only the reference is dropped; the wrapped object itself is not disposed.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                m_CoreObject = null;
            }
            base.Dispose(isDisposing);

        }

        #endregion
    }
}
