/*
 * Builds attribute-set service wrappers around raw attribute objects; TiaServiceFactory routes
 * ICoreAttributesService and IDeviceItemDataService requests here.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService
{
    internal class AttributeSetServiceFactory : ITiaServiceFactory
    {
        T ITiaServiceFactory.GetService<T>(object parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));
            // An unregistered T throws KeyNotFoundException; a parameter of the wrong type becomes
            // null through as, so the wrapper constructor throws ArgumentNullException.
            return (T)m_RegisteredServices[typeof(T)].Invoke(parameters);
        }
        private Dictionary<Type, Func<object, object>> m_RegisteredServices = new Dictionary<Type, Func<object, object>>
        { 
            {typeof(ICoreAttributesService), x=> new CoreAttributesService(x as Siemens.Automation.ObjectFrame.ICoreAttributes)},
            {typeof(IDeviceItemDataService), x => new DeviceItemDataService(x as Siemens.Welrator.HwConfiguration.Model.IDeviceItemData)}
        };
    }
}
