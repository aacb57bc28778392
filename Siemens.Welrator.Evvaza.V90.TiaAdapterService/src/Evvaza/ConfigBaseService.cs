/*
 * Wraps an IConfigBase, exposing its configuration object type directly and its core object as a
 * lazily created ICoreObjectService obtained from TiaServiceFactory. The wrapper owns that cached
 * service and disposes it together with itself.
 */
using System;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza
{
    internal class ConfigBaseService : TiaServiceBase, IConfigBaseService
    {
        #region Member Variable

        private IConfigBase m_ConfigBase;
        private ICoreObjectService m_CoreObjectService;

        #endregion

        #region C'tor

        public ConfigBaseService(IConfigBase configBase)
        {
            if (configBase == null)
                throw new ArgumentNullException(nameof(configBase));
            m_ConfigBase = configBase;
        }

        #endregion

        #region Public Functions

        ICoreObjectService IConfigBaseService.CoreObjectService
        {
            // Created on first read through TiaServiceFactory and ObjectServiceFactory, then
            // cached, so every later read returns the same instance.
            get => m_CoreObjectService ?? (m_CoreObjectService = TiaServiceFactory.Instance.GetService<ICoreObjectService>(m_ConfigBase.CoreObject));
        }
        IConfigObjectTypeInfo IConfigBaseService.ConfigObjectType
        { 
            get => m_ConfigBase.ConfigObjectType;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                // The core object service is disposed only if it was ever created.
                m_CoreObjectService?.Dispose();
                m_ConfigBase = null;
            }
            base.Dispose(isDisposing);
        }

        #endregion
    }
}
