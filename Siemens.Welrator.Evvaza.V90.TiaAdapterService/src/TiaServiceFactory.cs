/*
 * Public entry point that creates the wrapper services: a lazily created singleton maps each
 * service interface to one of two sub-factories and forwards the request. ObjectServiceFactory
 * handles object wrappers and AttributeSetServiceFactory handles attribute-set wrappers. A new
 * service type needs an entry in Intialize and in the matching sub-factory, and an attribute set
 * also needs one in MapInterfaceType.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.Factory;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService
{
    public class TiaServiceFactory : ITiaServiceFactory
    {
        #region Singleton
        private static readonly Lazy<ITiaServiceFactory> s_LazyInstance = new Lazy<ITiaServiceFactory>(() => new TiaServiceFactory());
        private TiaServiceFactory()
        {
            Intialize();
        }
        #endregion

        #region CTOR
        private void Intialize()
        {
            m_FactoryList = new Dictionary<Type, object>();
            // m_Factory is already filled here because field initializers run before the
            // constructor body; the factory looked up is shared by both object-service entries.
            m_Factory.TryGetValue(nameof(ObjectServiceFactory), out ITiaServiceFactory factory);
            m_FactoryList.Add(typeof(ICoreObjectService), factory);
            m_FactoryList.Add(typeof(IConfigBaseService), factory);

            m_Factory.TryGetValue(nameof(AttributeSetServiceFactory), out factory);
            m_FactoryList.Add(typeof(ICoreAttributesService), factory);
            m_FactoryList.Add(typeof(IDeviceItemDataService), factory);
        }
        #endregion

        #region Private Function
        private object GetFactory<T>() where T : ITiaServiceBase
        {
            // A service interface not registered in Intialize throws KeyNotFoundException.
            return m_FactoryList[typeof(T)];
        }
        #endregion

        #region Member Variable

        private Dictionary<Type, object> m_FactoryList;
        private Dictionary<string, ITiaServiceFactory> m_Factory = new Dictionary<string, ITiaServiceFactory>
        {
            {nameof(ObjectServiceFactory),new ObjectServiceFactory() },
            {nameof(AttributeSetServiceFactory),new AttributeSetServiceFactory() }
        };

        #endregion

        #region Interface Implementation

        public static ITiaServiceFactory Instance => s_LazyInstance.Value;

        T ITiaServiceFactory.GetService<T>(object parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));
            // The sub-factory is stored as object and cast back; its GetService is an explicit
            // interface implementation, reachable only through that cast.
            return ((ITiaServiceFactory)GetFactory<T>()).GetService<T>(parameters);
        }

        #endregion
    }
}
