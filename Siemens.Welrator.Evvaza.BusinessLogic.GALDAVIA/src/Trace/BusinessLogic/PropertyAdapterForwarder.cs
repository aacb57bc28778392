/*
 * Wraps a target IPropertyAdapter and sends almost every query (browsable, enabled, read-only,
 * value, type converter, editor, services) to an IPropertyAdapterHost, passing itself so the host
 * can tell which property is meant. Only PropertyType comes from the Target, and PropertyName does
 * too when no name of its own was given. PropertyChanged subscribers are kept in a private event,
 * and the hook on the Target's event is reference-counted by the add and remove accessors.
 * SetValueWithoutCommand checks the value for equality and type before handing it to the host.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Interfaces;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic
{
    /// <summary>
    /// Weiterreichung von Basics-Propertly-Adaptern
    /// </summary>
    internal sealed class PropertyAdapterForwarder : IPropertyAdapter, IServiceProvider
    {
        /// <summary>
        /// Verweis auf die Datenquelle
        /// </summary>
        private readonly IPropertyAdapterHost m_Host;

        /// <summary>
        /// Name der Referenzeigenschaft
        /// </summary>
        private readonly string m_PropertyName;

        /// <summary>
        /// Kapselt die gegebene Eigenschaft.
        /// </summary>
        public PropertyAdapterForwarder(IPropertyAdapterHost host, IPropertyAdapter target, string propertyName = null)
        {
            // The host answers most members below, and each call passes this forwarder rather than
            // the Target as the key.
            m_Host = host;
            Target = target;
            // A null name is stored as empty, so the PropertyName getter falls back to the
            // Target's name.
            m_PropertyName = propertyName ?? string.Empty;

            // Starting at zero means the first PropertyChanged add attaches to the Target.
            m_PropertyChangedRegistrations = 0;
        }


        /// <summary  summary="Wrapped PropertyAdapter" />
        public IPropertyAdapter Target { get; private set; }

        /// <summary  summary="Entspricht Target.Browsable" />
        bool IPropertyAdapter.Browsable { get { return m_Host.IsBrowsable(this); } }

        /// <summary  summary="Entspricht Target.Enable" />
        bool IPropertyAdapter.Enable { get { return m_Host.IsEnabled(this); } }

        /// <summary  summary="Merkt sich die Anzahl der Registrierungen" />
        private int m_PropertyChangedRegistrations;

        /// <summary  summary="Eigenes PropertyChanged-Event" />
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary  summary="Entspricht Target.PropertyChanged" />
        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add
            {
                m_PropertyChanged += value;
                // The Target is hooked only once however many handlers are added. Two adds give
                // one Target subscription and a count of 2, and the unhook happens on the second
                // remove.
                if (m_PropertyChangedRegistrations == 0)
                {
                    // Erste Registrierung, entsprechend haengen, wenn Target ein PropertyChanged-Event zu bieten hat
                    Target.PropertyChanged += OnTargetPropertyChanged;
                }
                m_PropertyChangedRegistrations++;
            }
            remove
            {
                m_PropertyChanged -= value;
                // Every remove decrements the count, so adds and removes must come in pairs for
                // the Target hook to be released at the right time.
                m_PropertyChangedRegistrations--;
                if (m_PropertyChangedRegistrations == 0)
                {
                    // Letzte Registrierung, entsprechend aushaengen (wenn Target kein PropertyChanged-Event hat passiert hier nichts.
                    Target.PropertyChanged -= OnTargetPropertyChanged;
                }
            }
        }

        /// <summary  summary="Entspricht Target.PropertyName" />
        string IPropertyAdapter.PropertyName
        {
            get
            {
                // A name of "Speed" is returned as given, while a null, empty or whitespace-only
                // name returns Target.PropertyName instead.
                if (!string.IsNullOrWhiteSpace(m_PropertyName))
                {
                    return m_PropertyName;
                }

                return Target.PropertyName;
            }
        }

        /// <summary  summary="Entspricht Host" />
        object IPropertyAdapter.PropertyOwner
        {
            // The owner reported is the host, not the Target's owner.
            get { return m_Host; }
        }

        /// <summary  summary="Entspricht Target.PropertyType" />
        Type IPropertyAdapter.PropertyType
        {
            // SetValueWithoutCommand checks incoming values against this type.
            get { return Target.PropertyType; }
        }

        /// <summary  summary="Entspricht Target.PropertyValue" />
        object IPropertyAdapter.PropertyValue
        {
            get { return m_Host.GetPropertyValue(this); }
            set
            {
                Equals(((IPropertyAdapter)this).PropertyValue, value);
            }
        }

        /// <summary  summary="Entspricht Target.ReadOnly" />
        bool IPropertyAdapter.ReadOnly { get { return m_Host.IsReadOnly(this); } }

        /// <summary  summary="Entspricht Target.SetValueWithoutCommand" />
        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            var thisAdapter = (IPropertyAdapter)this;
            // Reads the current value through the host, via the interface property.
            var oldVal = thisAdapter.PropertyValue;

            // An equal value skips the host call. A null old value always goes on to the host,
            // even when the new value is null too.
            if (oldVal != null && oldVal.Equals(value))
            {
                return;
            }

            // A null value passes. Otherwise its runtime type must be assignable to PropertyType,
            // so an int against a string property throws here, while an object property accepts
            // anything.
            if (value != null && !thisAdapter.PropertyType.IsAssignableFrom(value.GetType()))
            {
                var expectedTypeName = null == thisAdapter.PropertyType ? "unknown" : thisAdapter.PropertyType.ToString();
                var actualTypeName = value.GetType().ToString();

                throw new ArgumentException(string.Format("type mismatch! Expected: {0}, but was: {1}.", expectedTypeName,
                    actualTypeName));
            }

            try
            {
                // An ArgumentException from the host is swallowed, so a rejected value leaves the
                // old one and the caller sees no error. Type mismatches found above still throw.
                m_Host.SetPropertyValue(this, value);
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary  summary="Entspricht Target.TypeConverter" />
        TypeConverter IPropertyAdapter.TypeConverter
        {
            // The `as` cast turns any service that is not a TypeConverter into null.
            get { return m_Host.GetAdapterService(this, typeof(TypeConverter)) as TypeConverter; }
        }

        /// <summary  summary="Entspricht Target.TypeEditor" />
        object IPropertyAdapter.TypeEditor
        {
            get { return m_Host.GetTypeEditor(this); }
        }

        /// <summary  summary="Hilfsmethode fuer Event-Weiterreichung" />
        private void OnTargetPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
        }

        /// <summary  summary="Entspricht Target.GetService" />
        object IServiceProvider.GetService(Type serviceType)
        {
            // Uses the same host lookup as TypeConverter, keyed by this forwarder.
            return m_Host.GetAdapterService(this, serviceType);
        }

    }
}
