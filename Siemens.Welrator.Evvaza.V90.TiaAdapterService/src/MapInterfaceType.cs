/*
 * Singleton table mapping each attribute-set service interface to the raw attribute interface it
 * wraps. CoreObjectService uses it to learn which attribute set to request from the underlying
 * object before handing the result to the factory.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;
using Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService
{
    internal class MapInterfaceType : IMapInterfaceType
    {
        #region Singleton

        private static readonly Lazy<IMapInterfaceType> s_LazyInstance = new Lazy<IMapInterfaceType>(() => new MapInterfaceType());

        private MapInterfaceType()
        {

        }

        #endregion

        #region Member Variable
        /// <summary>
        /// Keys must match the attribute-set registrations in AttributeSetServiceFactory; a type
        /// missing here throws KeyNotFoundException in GetInterfaceType.
        /// </summary>
        System.Collections.Generic.Dictionary<Type, Type> m_RegisteredInterfaceType = new System.Collections.Generic.Dictionary<Type, Type>
        { 
            {typeof(ICoreAttributesService), typeof(ICoreAttributes)},
            {typeof(IDeviceItemDataService), typeof(IDeviceItemData)}
        };
        #endregion


        #region Interface Implementation

        public static IMapInterfaceType Instance => s_LazyInstance.Value;

        Type IMapInterfaceType.GetInterfaceType<T>()
        {
            return m_RegisteredInterfaceType[typeof(T)];
        }

        #endregion
    }
}
