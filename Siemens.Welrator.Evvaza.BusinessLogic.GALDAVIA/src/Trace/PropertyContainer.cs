/*
 * Property container for the trace device logic, built on PropertyAdapterHost and exposed through
 * IPropertyContainer, INotifyPropertyChanged and IServiceProvider. The explicit interface members
 * hand property lists and adapters to the host's OnGetProperties and OnCreateAdapter. The public
 * indexer reads only the local dictionary. Subscribing and unsubscribing to PropertyChanged also
 * registers and unregisters the host's event handling, and GetService returns the container itself
 * for its two container interfaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace
{
    /// <summary>
    /// Hosts the property container for the associated trace device logic (GALDAVIA).
    /// </summary>
    internal class PropertyContainer : BusinessLogic.PropertyAdapterHost, IPropertyContainer, INotifyPropertyChanged, IServiceProvider
    {
        // Events
        private event EventHandler m_PropertyContainerObjectChanged;
        /// <summary>
        /// Backing delegate for INotifyPropertyChanged.PropertyChanged; adding or removing a
        /// handler also calls AddEventRegistration or RemoveEventRegistration.
        /// </summary>
        private event System.ComponentModel.PropertyChangedEventHandler m_NotifyPropertyChanged;

        /// <summary>
        /// Looked up only by the public indexer, which is separate from the interface indexer.
        /// </summary>
        private Dictionary<string, IPropertyAdapter> m_Properties = new Dictionary<string, IPropertyAdapter>();

        internal PropertyContainer()
        {
        }

        public PropertyContainer(Siemens.Automation.CommonServices.ICommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        public PropertyContainer(IEnumerable<Interfaces.HostedPropertyDescriptor> properties,
                                 Siemens.Automation.CommonServices.ICommandProcessor commandProcessor = null)
            : base(properties, commandProcessor)
        {
        }

        // IPropertyContainer
        event EventHandler IPropertyContainer.ObjectChanged
        {
            add { m_PropertyContainerObjectChanged += value; }
            remove { m_PropertyContainerObjectChanged -= value; }
        }

        IList<string> IPropertyContainer.Properties
        {
            get { return OnGetProperties(); }
        }

        /// <summary>
        /// Goes through OnCreateAdapter rather than m_Properties, so it can return a different
        /// result from the public indexer for the same name.
        /// </summary>
        IPropertyAdapter IPropertyContainer.this[string name]
        {
            get { return OnCreateAdapter(name); }
        }

        public IPropertyAdapter this[string name]
        {
            get
            {
                IPropertyAdapter propertyAdapter = null;
                // TryGetValue leaves the out value null when the name is missing, so an unknown
                // name returns null instead of throwing.
                m_Properties.TryGetValue(name, out propertyAdapter);
                return propertyAdapter;
            }
        }

        // INotifyPropertyChanged
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                m_NotifyPropertyChanged += value;
                // Called once per added handler, so every add should be matched by a remove to
                // keep registrations balanced.
                AddEventRegistration();
            }
            remove
            {
                m_NotifyPropertyChanged -= value;
                RemoveEventRegistration();
            }
        }

        // IServiceProvider
        object IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }

        /// <summary>
        /// Returns this for IPropertyContainer and INotifyPropertyChanged and null for any other
        /// type; subclasses can override it to offer more services.
        /// </summary>
        protected virtual object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return this;
            }

            if (serviceType == typeof(INotifyPropertyChanged))
            {
                return this;
            }

            return null;
        }

        protected override object GetAdapterService(IPropertyAdapter propertyAdapter, Type serviceType)
        {
            return base.GetAdapterService(propertyAdapter, serviceType);
        }

        protected void ObjectChanged(EventArgs e)
        {
            // The event is raised only when at least one handler is subscribed, which avoids
            // invoking a null delegate.
            if (null != m_PropertyContainerObjectChanged)
            {
                m_PropertyContainerObjectChanged.Invoke(this, e);
            }
        }
    }
}
