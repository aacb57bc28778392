/*
 * Lets callers subscribe to changes of named attributes on one configuration base. The first
 * registration for an attribute runs an edit action that requests a property adapter for it, and
 * the adapter is kept. Later registrations and unregistrations for the same name only add or
 * remove handlers on that stored adapter.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Notification
{
    [CLSCompliant(false)]
    public class NotificationService : INotificationService
    {
        private readonly IConfigBase m_ConfigBase;
        private readonly IDictionary<string, IPropertyAdapter> m_Subscriptions;

        public NotificationService(IConfigBase configObject)
        {
            m_ConfigBase = configObject ?? throw new ArgumentNullException("configObject");
            m_Subscriptions = new Dictionary<string, IPropertyAdapter>();
        }

        /// <summary>
        /// A null name or callback throws ArgumentNullException. Both methods are explicit
        /// interface members, so they can be called only through INotificationService.
        /// </summary>
        void INotificationService.RegisterAttributeChanged(string attributeName, EventHandler<PropertyAdapterUpdateEventArgs> callback)
        {
            if (attributeName == null)
            {
                throw new ArgumentNullException("attributeName");
            }
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }
            if (m_Subscriptions.ContainsKey(attributeName))
            {
                m_Subscriptions[attributeName].PropertyChanged += callback;
            }
            else
            {
                IEvvazaBasicsFacade evvazaBasicsFacade = m_ConfigBase.EvvazaBasicsFacade;
                IActionManager actionManager = evvazaBasicsFacade.CreateEditActionManager();
                IEditActionData editActionData = evvazaBasicsFacade.CreateEditActionData();
                editActionData.Reset();
                editActionData.Init(evvazaBasicsFacade.FeedbackService.DefaultContext, "SelectedProperties");
                editActionData.AddItemToEdit(m_ConfigBase).AddPropertyAdapterRequest(attributeName, attributeName);
                actionManager.Execute(editActionData);
                // If no adapter comes back, nothing is stored and the callback is not attached, so
                // the next registration for this name repeats the edit action.
                IPropertyAdapter propertyAdapter = editActionData.PropertyContainer[attributeName];
                if (propertyAdapter != null)
                {
                    propertyAdapter.PropertyChanged += callback;
                    m_Subscriptions.Add(attributeName, propertyAdapter);
                }
            }
        }

        void INotificationService.UnRegisterAttributeChanged(string attributeName, EventHandler<PropertyAdapterUpdateEventArgs> callback)
        {
            if (attributeName == null)
            {
                throw new ArgumentNullException("attributeName");
            }
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }
            if (m_Subscriptions.ContainsKey(attributeName))
            {
                // The adapter stays in the dictionary after its last handler is removed, and
                // unregistering a name that was never registered does nothing.
                m_Subscriptions[attributeName].PropertyChanged -= callback;
            }
        }
    }
}
