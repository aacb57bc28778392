/*
 * Keeps a UI-side access level in step with three drive variables fetched by name from the domain
 * variant factory. Initialize looks up the variables, forces the interface variable to the default
 * level and subscribes to its changes, so AccessLevelChanged fires whenever that variable changes.
 * SetAccessLevel writes the new level, a derived engineer level and the password in one
 * SetParameters call, then publishes AccessLevelChanged on the event broker. CurrentAccessLevel
 * reads the interface variable back. Initialize must run before any other member, because the
 * variable and notification fields stay null until then.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices
{
    internal class AccessLevelSyncService : IAccessLevelSyncService
    {
        #region private members

        private readonly EventSourceId m_EventSourceId;

        /// <summary>
        /// Fallback used both when the interface variable's value cannot be parsed and as the level
        /// forced at Initialize.
        /// </summary>
        private const AccessLevel DefaultAccessLevel = AccessLevel.L1Standard;

        private IVariableVariant m_Parameter3;
        private IVariableVariant m_Parameter3950;
        private IVariableVariant m_VarParameter3If;
        private readonly IGenericServiceProvider m_ServiceProvider;
        private IChangeNotificationService<IDomainVariant> m_NotificationService;
        private bool m_Disposed;

        #endregion

        #region IAccessLevelService members

        public AccessLevel CurrentAccessLevel
        {
            get
            {
                // The value is turned to text and parsed. Enum.TryParse accepts a member name or
                // any numeric string, even one that matches no defined member, so only unknown
                // non-numeric text falls back to the default.
                if (!Enum.TryParse(m_VarParameter3If.Value.ToString(), out AccessLevel accessLevel))
                {
                    accessLevel = DefaultAccessLevel;
                }

                return accessLevel;
            }
        }

        /// <summary>
        /// The engineer level is derived from the requested level. L4Service or L5Factory gives
        /// L4Service, and every other level gives L3Expert. For example, L5Factory writes
        /// (int)L4Service to m_Parameter3 and (int)L5Factory to the interface variable.
        /// </summary>
        public IResult SetAccessLevel(AccessLevel newAccessLevel, uint accessLevelPassword)
        {
            var engineerAccessLevel = AccessLevel.L3Expert;
            var isPrivilegedLevel = newAccessLevel == AccessLevel.L5Factory ||
                                   newAccessLevel == AccessLevel.L4Service;

            if (isPrivilegedLevel)
            {
                engineerAccessLevel = AccessLevel.L4Service;
            }

            // All three values go in one dictionary so they are handed to SetParameters together.
            // Levels are stored as int and the password as uint.
            Dictionary<ISymbol, object> parameters = new Dictionary<ISymbol, object>
            {
                {m_Parameter3.Symbol, (int) engineerAccessLevel},
                {m_VarParameter3If.Symbol, (int) newAccessLevel},
                {m_Parameter3950.Symbol, accessLevelPassword}
            };
            
            var setParameterValueService = m_ServiceProvider.GetService<ISetParameterValue>();
            var result = setParameterValueService.SetParameters(parameters);
            var eventBroker = m_ServiceProvider.GetService<IEventBroker>();
            // The event is published whatever the result holds, so callers must inspect the
            // returned IResult to learn whether the write succeeded.
            eventBroker.Publish(new EventMessage(EventTypeName.AccessLevelChanged, m_EventSourceId, this, null));
            
            return result;
        }

        /// <summary>
        /// Raised only by OnAccessLevelChangedHandler when the interface variable changes, not
        /// directly by SetAccessLevel.
        /// </summary>
        public event EventHandler<EventArgs> AccessLevelChanged;
        #endregion

        public AccessLevelSyncService(IGenericServiceProvider serviceProvider)
        {
            m_EventSourceId = EventSourceId.AccessLevelProvider;
            m_ServiceProvider = serviceProvider;
        }

        #region IViewService Member

        /// <summary>
        /// initData is ignored.
        /// </summary>
        public void Initialize(object initData = null)
        {
            var variantFactory = m_ServiceProvider.GetService<IDomainVariantFactory>();
            
            m_Parameter3 = (IVariableVariant) variantFactory.GetVariable("v_p000003");
            m_Parameter3950 = (IVariableVariant) variantFactory.GetVariable("v_p003950");
            m_VarParameter3If = (IVariableVariant) variantFactory.GetVariable("v_if_p000003");

            // Set default access level 
            if (Convert.ToInt32(m_VarParameter3If.Value) != (int)DefaultAccessLevel)
            {
                m_VarParameter3If.SetValue((int) DefaultAccessLevel);
            }

            var notificationProviderFactory = m_ServiceProvider.GetService<INotificationProviderFactory>();
            m_NotificationService = (IChangeNotificationService<IDomainVariant>) notificationProviderFactory.GetNotificationProvider<IDomainVariant>();

            // Dispose unsubscribes with the same handler method, so the pair must stay matched.
            m_NotificationService.Subscribe(m_VarParameter3If, OnAccessLevelChangedHandler);
        }

        #endregion

        private void OnAccessLevelChangedHandler(object sender, ChangeInfoEventArgs<IDomainVariant> e)
        {
            AccessLevelChanged?.Invoke(this, EventArgs.Empty);
        }

        #region IDisposable Members

        /// <summary>
        /// A second call returns early. The notification subscription is released only on the
        /// disposing path.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (isDisposing)
            {
                m_NotificationService.Unsubscribe(m_VarParameter3If, OnAccessLevelChangedHandler);
            }

            m_Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
