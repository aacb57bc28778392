/*
 * Serves named properties to property adapters. Each name maps to a HostedPropertyDescriptor, and
 * its value is read either through the descriptor's PropertyInfo on the owner object, which is
 * this host by default, or from an internal dictionary seeded with a default value. The explicit
 * IPropertyAdapterHost members forward to protected virtual methods. For a
 * PropertyAdapterForwarder whose Target is an IPropertyAdapter, most of those methods answer from
 * that target rather than from the registry. Writes to dictionary-held values pass through
 * UpdateField, which ignores equal values. Subscriptions to HostedPropertyChanged are counted, so
 * derived hosts get hooks on the first add and on the last remove.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.CommonServices;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Interfaces;


    internal class PropertyAdapterHost : IPropertyAdapterHost
    {
        /// <summary>
        /// Null after the parameterless constructor, and then IsReadOnly reports every property
        /// that is not forwarded as read-only.
        /// </summary>
        private readonly ICommandProcessor m_CommandProcessor;
        /// <summary>
        /// Keyed by property name; once a name is registered, its descriptor is never replaced.
        /// </summary>
        private readonly IDictionary<string, HostedPropertyDescriptor> m_HostedProperties;
        /// <summary>
        /// Holds entries only for descriptors without a PropertyInfo; reflection-backed properties
        /// are read from the owner instead.
        /// </summary>
        private readonly IDictionary<string, object> m_HostedPropertyValues;

        private event EventHandler<HostedPropertyAdapterUpdateEventArgs> m_HostedPropertyChanged;


        /// <summary>
        /// Exists only between OnSuppressEvents and OnReleaseEvents; outside that window it is
        /// null.
        /// </summary>
        private IDictionary<string, PropertyAdapterUpdateEventArgs> m_BufferedEvents;
        /// <summary>
        /// Count of live HostedPropertyChanged subscriptions; a count of zero triggers the first
        /// and last registration hooks.
        /// </summary>
        private int m_EventRegistrations;

        /// <summary>
        /// The other constructors chain here, so the dictionaries exist before EnsureProperties
        /// fills them.
        /// </summary>
        public PropertyAdapterHost() 
        {
            m_CommandProcessor = null;
            m_HostedProperties = new PEDictionary<string, HostedPropertyDescriptor>();
            m_HostedPropertyValues = new PEDictionary<string, object>();
        }
        public PropertyAdapterHost(ICommandProcessor commandProcessor)
            : this()
        {
            m_CommandProcessor = commandProcessor;
        }
        /// <summary>
        /// A duplicate name whose type is incompatible throws partway through the loop, and the
        /// descriptors registered before it stay registered.
        /// </summary>
        public PropertyAdapterHost(IEnumerable<HostedPropertyDescriptor> propertyDescriptors, ICommandProcessor commandProcessor = null)
            : this()
        {
            m_CommandProcessor = commandProcessor;

            EnsureProperties(propertyDescriptors);
        }

        #region Explicit IPropertyAdapterHost Members

        bool IPropertyAdapterHost.IsReadOnly(IPropertyAdapter propertyAdapter)
        {
            return IsReadOnly(propertyAdapter);
        }
        bool IPropertyAdapterHost.IsBrowsable(IPropertyAdapter propertyAdapter)
        {
            return IsBrowsable(propertyAdapter);
        }
        bool IPropertyAdapterHost.IsEnabled(IPropertyAdapter propertyAdapter)
        {
            return IsEnabled(propertyAdapter);
        }
        object IPropertyAdapterHost.GetTypeEditor(IPropertyAdapter propertyAdapter)
        {
            return GetAdapterTypeEditor(propertyAdapter);
        }
        object IPropertyAdapterHost.GetAdapterService(IPropertyAdapter propertyAdapter, Type serviceType)
        {
            return GetAdapterService(propertyAdapter, serviceType);
        }
        Type IPropertyAdapterHost.GetPropertyType(IPropertyAdapter propertyAdapter)
        {
            return GetPropertyType(propertyAdapter);
        }
        object IPropertyAdapterHost.GetPropertyValue(IPropertyAdapter propertyAdapter)
        {
            return GetPropertyValue(propertyAdapter);
        }
        void IPropertyAdapterHost.SetPropertyValue(IPropertyAdapter propertyAdapter, object value)
        {
            SetPropertyValue(propertyAdapter, value);
        }
        MultiLanguageString IPropertyAdapterHost.GetPropertyName(IPropertyAdapter propertyAdapter, ITypeDescriptorContext typeContext)
        {
            return GetPropertyName(propertyAdapter, typeContext);
        }
        /// <summary>
        /// Each add and each remove also updates the subscription count.
        /// </summary>
        event EventHandler<HostedPropertyAdapterUpdateEventArgs> IPropertyAdapterHost.HostedPropertyChanged
        {
            add
            {
                m_HostedPropertyChanged += value;
                AddEventRegistration();
            }
            remove
            {
                m_HostedPropertyChanged -= value;
                RemoveEventRegistration();
            }
        }

        #endregion Explicit IPropertyAdapterHost Members

        /// <summary>
        /// Returns true when the name is new and false when it is already registered with a
        /// compatible type. For example, if the name exists as object and is offered again as int,
        /// IsAssignableFrom is true, so it returns false and the object descriptor stays. If the
        /// name exists as int and is offered as string, it throws.
        /// </summary>
        private bool EnsureProperty(HostedPropertyDescriptor propertyDescriptor)
        {
            var propertyName = propertyDescriptor.PropertyName;
            var propertyType = propertyDescriptor.PropertyType;

            if (!m_HostedProperties.ContainsKey(propertyName))
            {
                m_HostedProperties.Add(propertyName, propertyDescriptor);
                // Only descriptor-only properties get a stored starting value.
                if (propertyDescriptor.PropertyInfo == null)
                {
                    if (propertyType.IsPrimitive)
                    {
                        // Each primitive type starts at its own boxed default, e.g. 0.0 for a
                        // double property.
                        m_HostedPropertyValues.Add(propertyName, Activator.CreateInstance(propertyType));
                    }
                    else if (propertyType == typeof(string))
                    {
                        // A string property starts empty rather than null.
                        m_HostedPropertyValues.Add(propertyName, string.Empty);
                    }
                    else if (propertyType.IsValueType)
                    {
                        // Value types that are not primitive, such as decimal, enums and structs,
                        // start at their default instance.
                        m_HostedPropertyValues.Add(propertyName, Activator.CreateInstance(propertyType));
                    }
                    else
                    {
                        // Reference types other than string start as null.
                        m_HostedPropertyValues.Add(propertyName, null);
                    }
                }
                return true;
            }
            if (!m_HostedProperties[propertyName].PropertyType.IsAssignableFrom(propertyDescriptor.PropertyType))
            {
                throw new ArgumentException(string.Format("Property '{0}' already exists with type '{1}'!", propertyName, propertyDescriptor.PropertyType.Name));
            }
            return false;
        }
        /// <summary>
        /// Returns true only when every descriptor was newly registered; an empty sequence gives
        /// true.
        /// </summary>
        private bool EnsureProperties(IEnumerable<HostedPropertyDescriptor> propertyDescriptors)
        {
            var result = true;

            foreach (var item in propertyDescriptors)
            {
                if (!EnsureProperty(item))
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// The hook runs before the increment, so it fires only on the change from 0 to 1
        /// subscriptions.
        /// </summary>
        protected void AddEventRegistration()
        {
            if (m_EventRegistrations == 0)
            {
                this.OnFirstEventRegistration();
            }

            ++m_EventRegistrations;
        }
        /// <summary>
        /// The decrement comes first, so the hook fires when the count reaches exactly 0.
        /// </summary>
        protected void RemoveEventRegistration()
        {
            --m_EventRegistrations;

            if (m_EventRegistrations == 0)
            {
                this.OnLastEventUnregistration();
            }
        }

        /// <summary>
        /// Returns false and leaves the field alone when the new value equals the old one by
        /// Equals, or when both are null. A null field with a non-null value counts as a change.
        /// For example, "a" to "a" gives false, while null to "x" assigns and raises the change for
        /// propertyName.
        /// </summary>
        protected bool UpdateField<T>(ref T field, T value, string propertyName = null)
        {
            if (typeof(T).IsValueType)
            {
                if (field.Equals(value))
                {
                    return false;
                }
            }
            else if (field != null)
            {
                if (field.Equals(value))
                {
                    return false;
                }
            }
            else if (typeof(T).IsValueType || value == null)
            {
                return false;
            }

            field = value;

            if (!string.IsNullOrEmpty(propertyName))
            {
                // The arguments correspond to updateControlState true and
                // updateControlStateExclusive false in the overload below.
                OnHostedPropertyChanged(propertyName, new PropertyAdapterUpdateEventArgs(true, false));
            }

            return true;
        }
        /// <summary>
        /// Same comparison as the ref overload, but the write is done by the setter. This lets
        /// callers target a dictionary slot, because an indexer cannot be passed by ref. With T as
        /// object, a boxed 5 replaced by a boxed 5 compares equal, so nothing is written.
        /// </summary>
        protected bool UpdateField<T>(T field, T value, Action setter, string propertyName = null)
        {
            if (typeof(T).IsValueType)
            {
                if (field.Equals(value))
                {
                    return false;
                }
            }
            else if (field != null)
            {
                if (field.Equals(value))
                {
                    return false;
                }
            }
            else if (typeof(T).IsValueType || value == null)
            {
                return false;
            }

            setter();

            if (!string.IsNullOrEmpty(propertyName))
            {
                OnHostedPropertyChanged(propertyName, new PropertyAdapterUpdateEventArgs(true, false));
            }

            return true;
        }

        /// <summary>
        /// Starts a fresh buffer and drops anything still buffered.
        /// </summary>
        protected virtual void OnSuppressEvents()
        {
            m_BufferedEvents = new PEDictionary<string, PropertyAdapterUpdateEventArgs>();
        }
        /// <summary>
        /// OnSuppressEvents must run first; otherwise m_BufferedEvents is null and the foreach
        /// throws. Buffered changes are replayed, then one OnObjectChanged follows, and the buffer
        /// is cleared.
        /// </summary>
        protected virtual void OnReleaseEvents()
        {
            foreach (var item in m_BufferedEvents)
            {
                this.OnHostedPropertyChanged(item.Key, item.Value);
            }
            OnObjectChanged();

            m_BufferedEvents = null;
        }
        protected virtual void OnObjectChanged()
        {
        }

        protected void OnHostedPropertyChanged(string propertyName, bool updateControlState, bool updateControlStateExclusive)
        {
            OnHostedPropertyChanged(propertyName, new PropertyAdapterUpdateEventArgs(updateControlState, updateControlStateExclusive));
        }
        /// <summary>
        /// Does nothing by default; derived hosts override it to react to property changes.
        /// </summary>
        protected virtual void OnHostedPropertyChanged(string propertyName, PropertyAdapterUpdateEventArgs args)
        {
        }

        /// <summary>
        /// Returns an adapter bound to this host only for registered names, and null for any other
        /// name.
        /// </summary>
        protected virtual IPropertyAdapter OnCreateAdapter(string name)
        {
            HostedPropertyDescriptor propertyDescriptor;
            if (m_HostedProperties.TryGetValue(name, out propertyDescriptor))
            {
                return new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.DriveCommon.PropertyAdapterBase(this, name);
            }
            return null;
        }
        /// <summary>
        /// Lists the names in the registry's key order.
        /// </summary>
        protected virtual IList<string> OnGetProperties()
        {
            return
                new PEList<string>(m_HostedProperties.Keys);
        }

        protected virtual void OnFirstEventRegistration()
        {
        }
        protected virtual void OnLastEventUnregistration()
        {
        }

        /// <summary>
        /// Checks run in this order: a forwarded target decides by itself. With no command
        /// processor, the property is read-only. An unregistered name is read-only. A reflection
        /// property is read-only if it has no public setter, because GetSetMethod() without
        /// arguments returns only public accessors. A dictionary-held property is writable.
        /// </summary>
        protected virtual bool IsReadOnly(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            if ((propertyAdapter as PropertyAdapterForwarder)?.Target is Siemens.Automation.Basics.DataBinding.IPropertyAdapter baseAdapter)
            {
                return baseAdapter.ReadOnly;
            }
            if (m_CommandProcessor == null)
            {
                return true;
            }
            HostedPropertyDescriptor propertyDescriptor;
            return !m_HostedProperties.TryGetValue(propertyAdapter.PropertyName, out propertyDescriptor) || (propertyDescriptor.PropertyInfo != null && propertyDescriptor.PropertyInfo.GetSetMethod() == null);
        }
        /// <summary>
        /// Registered names are browsable unless the adapter forwards to a target, which then
        /// decides.
        /// </summary>
        protected virtual bool IsBrowsable(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            if ((propertyAdapter as PropertyAdapterForwarder)?.Target is Siemens.Automation.Basics.DataBinding.IPropertyAdapter baseAdapter)
            {
                return baseAdapter.Browsable;
            }
            return m_HostedProperties.ContainsKey(propertyAdapter.PropertyName);
        }
        /// <summary>
        /// Uses the same rule as IsBrowsable, but reads the target's Enable.
        /// </summary>
        protected virtual bool IsEnabled(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            if ((propertyAdapter as PropertyAdapterForwarder)?.Target is Siemens.Automation.Basics.DataBinding.IPropertyAdapter baseAdapter)
            {
                return baseAdapter.Enable;
            }
            return m_HostedProperties.ContainsKey(propertyAdapter.PropertyName);
        }
        /// <summary>
        /// Only a forwarded target can supply a type editor; every other adapter gets null.
        /// </summary>
        protected virtual object GetAdapterTypeEditor(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            if ((propertyAdapter as PropertyAdapterForwarder)?.Target is Siemens.Automation.Basics.DataBinding.IPropertyAdapter baseAdapter)
            {
                object result;
                if ((result = baseAdapter.TypeEditor) != null)
                {
                    return result;
                }
            }
            return null;
        }
        /// <summary>
        /// The ICommandProcessor request is answered first, even for forwarded adapters. Next comes
        /// the target's own service, then a TypeConverter for the registered property type;
        /// anything else gives null.
        /// </summary>
        protected virtual object GetAdapterService(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter, Type serviceType)
        {
            if (typeof(ICommandProcessor) == serviceType)
            {
                return m_CommandProcessor;
            }
            if ((propertyAdapter as PropertyAdapterForwarder)?.Target is Siemens.Automation.Basics.DataBinding.IPropertyAdapter baseAdapter)
            {
                var service = ((IServiceProvider)baseAdapter).GetService(serviceType);
                if (service != null)
                {
                    return service;
                }
            }
            if (typeof(TypeConverter) == serviceType)
            {
                var propertyType = GetPropertyType(propertyAdapter);

                return
                    propertyType != null ? TypeDescriptor.GetConverter(propertyType) : null;
            }
            return null;
        }
        /// <summary>
        /// Reflection-backed descriptors are read and written against this object unless a derived
        /// host overrides the owner.
        /// </summary>
        protected virtual object GetPropertyOwner(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            return this;
        }
        /// <summary>
        /// Always answers from the registry, even for forwarded adapters; unregistered names give
        /// null.
        /// </summary>
        protected virtual Type GetPropertyType(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            HostedPropertyDescriptor propertyDescriptor;
            if (m_HostedProperties.TryGetValue(propertyAdapter.PropertyName, out propertyDescriptor))
            {
                return propertyDescriptor.PropertyType;
            }
            return null;
        }
        /// <summary>
        /// A forwarded target supplies the value. Otherwise the value comes from reflection or from
        /// the value dictionary, and unregistered names give null.
        /// </summary>
        protected virtual object GetPropertyValue(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            if ((propertyAdapter as PropertyAdapterForwarder)?.Target is Siemens.Automation.Basics.DataBinding.IPropertyAdapter baseAdapter)
            {
                return baseAdapter.PropertyValue;
            }
            var propertyName = propertyAdapter.PropertyName;
            HostedPropertyDescriptor propertyDescriptor;
            if (m_HostedProperties.TryGetValue(propertyName, out propertyDescriptor))
            {
                return propertyDescriptor.PropertyInfo != null ? propertyDescriptor.PropertyInfo.GetValue(GetPropertyOwner(propertyAdapter), null) : m_HostedPropertyValues[propertyName];
            }
            return null;
        }
        /// <summary>
        /// Three paths: a forwarded target is written without a command, followed by an
        /// unconditional OnObjectChanged. A reflection property is set directly with no
        /// notification from this host. A dictionary value goes through UpdateField and notifies
        /// only when the value actually changed. Unregistered names are ignored.
        /// </summary>
        protected virtual void SetPropertyValue(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter, object value)
        {
            if ((propertyAdapter as PropertyAdapterForwarder)?.Target is Siemens.Automation.Basics.DataBinding.IPropertyAdapter baseAdapter)
            {
                baseAdapter.SetValueWithoutCommand(value);
                OnObjectChanged();
            }
            else
            {
                var propertyName = propertyAdapter.PropertyName;
                HostedPropertyDescriptor propertyDescriptor;
                if (m_HostedProperties.TryGetValue(propertyName, out propertyDescriptor))
                {
                    if (propertyDescriptor.PropertyInfo != null)
                    {
                        propertyDescriptor.PropertyInfo.SetValue(GetPropertyOwner(propertyAdapter), value, null);
                    }
                    else
                    {
                        if (UpdateField
                                (m_HostedPropertyValues[propertyName],
                                 value,
                                 () => { m_HostedPropertyValues[propertyName] = value; },
                                 propertyName))
                        {
                            OnObjectChanged();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registered names return their international name; any other name is wrapped as given.
        /// </summary>
        protected virtual MultiLanguageString GetPropertyName(Siemens.Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter, ITypeDescriptorContext typeContext)
        {
            HostedPropertyDescriptor propertyDescriptor;
            if (m_HostedProperties.TryGetValue(propertyAdapter.PropertyName, out propertyDescriptor))
            {
                return propertyDescriptor.PropertyNameInternational;
            }
            return new MultiLanguageString(propertyAdapter.PropertyName);
        }
    }
}
