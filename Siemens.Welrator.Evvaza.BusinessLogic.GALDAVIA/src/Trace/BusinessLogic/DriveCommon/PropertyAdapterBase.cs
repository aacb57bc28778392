/*
 * Exposes one named property of a host object through IPropertyAdapter by forwarding each query to
 * the host and passing the adapter itself as the key, so the host keeps all property state. The
 * queries are browsability, enablement, type, value, read-only state, converter, editor, service
 * lookup and display name. Subscriptions to PropertyChanged are counted: the first subscriber
 * attaches a handler to the host's HostedPropertyChanged, and the last removal detaches it. Writes
 * go through SetValueWithoutCommand, which compares and type-checks the value before handing it to
 * the host.
 */
using System;
using System.ComponentModel;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Interfaces;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.DriveCommon
{
    /// <summary>
    /// This class should be the base of all property adapters which are returned by the owner objects.
    /// </summary>
    internal class PropertyAdapterBase : IPropertyAdapter, IServiceProvider, IPropertyLocalization
    {
        /// <summary>
        /// The host answers every query about this property, so the adapter itself holds only the
        /// host and the property name.
        /// </summary>
        private IPropertyAdapterHost m_Host;
        private string m_PropertyName;

        /// <summary>
        /// Counts the subscribers to PropertyChanged. With two adds the count is 2; one remove
        /// brings it to 1 and the host handler stays attached; a second remove brings it to 0 and
        /// detaches it.
        /// </summary>
        private int m_PropertyChangedRegistrations;

        internal PropertyAdapterBase(IPropertyAdapterHost owner, string propertyName)
        {
            m_Host = owner;
            m_PropertyName = propertyName;

            m_PropertyChangedRegistrations = 0;
        }

        #region IPropertyAdapter Members

        #region Browsable Properties

        bool IPropertyAdapter.Browsable
        {
            get
            {
                return m_Host.IsBrowsable(this);
            }
        }

        bool IPropertyAdapter.Enable
        {
            get
            {
                return m_Host.IsEnabled(this);
            }
        }

        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add
            {
                m_PropertyChanged += value;
                // Hooks the host only on the first registration, so the host holds a single
                // handler no matter how many subscribers there are.
                if (m_PropertyChangedRegistrations == 0)
                {
                    m_Host.HostedPropertyChanged += this.OnOwnerPropertyChanged;
                }
                m_PropertyChangedRegistrations++;
            }
            remove
            {
                m_PropertyChanged -= value;
                m_PropertyChangedRegistrations--;
                // Detaches from the host only when the count drops back to zero.
                if (m_PropertyChangedRegistrations == 0)
                {
                    m_Host.HostedPropertyChanged -= this.OnOwnerPropertyChanged;
                }
            }
        }
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        string IPropertyAdapter.PropertyName { get { return m_PropertyName; } }

        object IPropertyAdapter.PropertyOwner
        {
            get
            {
                return m_Host;
            }
        }

        Type IPropertyAdapter.PropertyType
        {
            get
            {
                return m_Host.GetPropertyType(this);
            }
        }

        object IPropertyAdapter.PropertyValue
        {
            get
            {
                return m_Host.GetPropertyValue(this);
            }
            set
            {
                object.Equals(((IPropertyAdapter)this).PropertyValue, value);
            }
        }

        bool IPropertyAdapter.ReadOnly
        {
            get
            {
                return this.m_Host.IsReadOnly(this);
            }
        }

        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            // saves discussion with adapter to be notified about this feature
            IPropertyAdapter thisProperty = this;
            // Returns without doing anything when the current value is non-null and equal to the
            // new one. A null current value always proceeds: if the current value is null and the
            // new value is null, the call still reaches the host.
            if (thisProperty.PropertyValue == null || thisProperty.PropertyValue.Equals(value) == false)
            {
                // A null value skips the type check and goes straight to the host.
                if (value != null)
                {
                    // The value's runtime type must be assignable to the type the host reports. A
                    // property of type object accepts anything, while an int property given a
                    // string throws an ArgumentException that names both types.
                    if (thisProperty.PropertyType.IsAssignableFrom(value.GetType()) == false)
                    {
                        String expectedTypeName = (null != thisProperty.PropertyType) ? thisProperty.PropertyType.ToString() : "unknown";
                        String givenTypeName = value.GetType().ToString();

                        throw new ArgumentException(String.Format("type mismatch! Expected: {0}, but was: {1}.", expectedTypeName, givenTypeName));
                    }
                }
                try
                {
                    // The host performs the actual store. Any ArgumentException it raises is
                    // caught here, so the call returns normally.
                    m_Host.SetPropertyValue(this, value);
                }
                catch (ArgumentException)
                {

                }
            }
        }

        TypeConverter IPropertyAdapter.TypeConverter
        {
            get
            {
                // The converter comes from the host's service lookup, and the as-cast yields null
                // when the host returns anything else.
                return m_Host.GetAdapterService(this, typeof(TypeConverter)) as TypeConverter;
            }
        }

        /// <summary>
        /// We want to delegate this property to our management unit.
        /// </summary>
        object IPropertyAdapter.TypeEditor
        {
            get
            {
                return m_Host.GetTypeEditor(this);
            }
        }

        #endregion IPropertyAdapter Members

        object IServiceProvider.GetService(Type serviceType)
        {
            // Localization requests are answered by the adapter itself so that GetAttributeName
            // can be reached; every other service type is passed to the host.
            if (serviceType == typeof(IPropertyLocalization))
            {
                return this;
            }

            return m_Host.GetAdapterService(this, serviceType);
        }

        #region IPropertyLocalization Members

        MultiLanguageString IPropertyLocalization.GetAttributeName(ITypeDescriptorContext typeContext)
        {
            // The host supplies the display name as a MultiLanguageString, given the type
            // descriptor context.
            return m_Host.GetPropertyName(this, typeContext);
        }
        #endregion

        #endregion IPropertyAdapter Members

        #region Owner Event Handler

        private void OnOwnerPropertyChanged(object sender, HostedPropertyAdapterUpdateEventArgs e)
        {
            // This handler is attached to the host only while PropertyChanged has subscribers, and
            // it ignores events whose property name is null or whitespace.
            if (!(string.IsNullOrWhiteSpace(e.PropertyName)))
            {
                e.PropertyName.Equals(m_PropertyName);
            }
        }

        #endregion Owner Event Handler
    }
}
