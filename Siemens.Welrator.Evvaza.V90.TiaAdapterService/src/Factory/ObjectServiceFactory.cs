/*
 * Builds object-level service wrappers, CoreObjectService and ConfigBaseService, around raw
 * objects; TiaServiceFactory routes ICoreObjectService and IConfigBaseService requests here.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.Factory
{
    internal class ObjectServiceFactory : ITiaServiceFactory
    {
        T ITiaServiceFactory.GetService<T>(object parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));
            // The constructor is looked up by the requested interface type; an unregistered T
            // throws KeyNotFoundException, and a parameter of the wrong type reaches the
            // constructor as null and throws ArgumentNullException.
            return (T)m_RegisteredServices[typeof(T)].Invoke(parameters);
        }
        private Dictionary<Type, Func<object, object>> m_RegisteredServices = new Dictionary<Type, Func<object, object>>
        {
            {typeof(ICoreObjectService), x=> new CoreObjectService(x as Automation.ObjectFrame.ICoreObject)},
            {typeof(IConfigBaseService), x => new ConfigBaseService(x as HwConfiguration.Basics.Basics.IConfigBase) }
        };
    }
}
