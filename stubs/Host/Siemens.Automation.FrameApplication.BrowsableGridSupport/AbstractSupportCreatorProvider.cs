// Stand-in for the host framework: hands out the supports of a browsable grid as services, each created once by its OnCreate method.
using System;
using System.Collections.Generic;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public abstract class AbstractSupportCreatorProvider : IServiceProvider
    {
        private readonly Dictionary<Type, object> m_Supports = new Dictionary<Type, object>();

        public object GetService(Type serviceType)
        {
            if (m_Supports.TryGetValue(serviceType, out object support))
                return support;
            support = serviceType == typeof(IInitializationSupport) ? OnCreateInitializationSupport()
                : serviceType == typeof(ICustomViewDataSupport) ? OnCreateCustomViewDataSupport()
                : serviceType == typeof(IColumnSupport) ? OnCreateColumnSupport()
                : serviceType == typeof(IBrowsingSupport) ? OnCreateBrowsingSupport()
                : serviceType == typeof(IContextMenuSupport) ? OnCreateContextMenuSupport()
                : serviceType == typeof(IFilteringSupport) ? OnCreateFilteringSupport()
                : serviceType == typeof(IToolTipSupport) ? (object)OnCreateToolTipSupport()
                : null;
            m_Supports[serviceType] = support;
            return support;
        }

        protected virtual IInitializationSupport OnCreateInitializationSupport() => null;
        protected virtual ICustomViewDataSupport OnCreateCustomViewDataSupport() => null;
        protected virtual IColumnSupport OnCreateColumnSupport() => null;
        protected virtual IBrowsingSupport OnCreateBrowsingSupport() => null;
        protected virtual IContextMenuSupport OnCreateContextMenuSupport() => null;
        protected virtual IFilteringSupport OnCreateFilteringSupport() => null;
        protected virtual IToolTipSupport OnCreateToolTipSupport() => null;
    }
}
