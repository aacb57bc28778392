using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using System;
using System.ComponentModel;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    /// <summary>
    /// Adapter for the PropertyGrid to make the data available for the property grid.
    /// </summary>
    internal abstract class PropertyAdapterBase : IPropertyAdapter, IServiceProvider, IDomainVariantPropertyAdapter
    {
        #region Member variables

        /// <summary>
        /// The type of this property
        /// </summary>
        private System.Type m_PropertyType;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">PropertyAdapter owner of the object hosting this property</param>
        protected PropertyAdapterBase(IPropertyContainer owner)
        {
            // The cast throws InvalidCastException if the owner is not an IDomainVariantContainer,
            // so every adapter must be hosted by one.
            OwnerContainer = (IDomainVariantContainer)owner;
            m_PropertyType = null;
        }
        #endregion

        #region IPropertyAdapter Members

        /// <summary>
        /// Get the name of the property from the derived class
        /// </summary>
        /// <returns> Value of member </returns>
        public abstract string PropertyName
        {
            get;
        }

        public IDomainVariantContainer OwnerContainer { get; }

        public virtual object GetValue(IDomainVariant domainVariant)
        {
            return null;
        }

        public virtual void SetValue(IDomainVariant domainVariant, object newValue)
        {
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="args">The argument of the event.</param>
        public void Update(PropertyAdapterUpdateEventArgs args)
        {
            m_PropertyChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Called, when the property value has changed.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Occurs when this property has changed.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The container is subscribed only for the first handler, so one subscription
                // serves all listeners of this adapter.
                if(m_PropertyChanged == null)
                {
                    OwnerContainer.SubscribeForChange();
                }
                m_PropertyChanged += value;
            }
            remove
            {
                m_PropertyChanged -= value;
                // Unsubscribe only once the last handler is gone; this keeps the subscribe and
                // unsubscribe calls paired.
                if(m_PropertyChanged == null)
                {
                    OwnerContainer.UnsubscribeForChange();
                }
            }
        }

        /// <summary>
        /// Indicates whether the property is visible.
        /// </summary>
        public virtual bool Browsable => true;

        /// <summary>
        /// Indicates whether the property is enabled.
        /// </summary>
        public virtual bool Enable => true;

        /// <summary>
        /// Gets the property owner.
        /// </summary>
        public virtual object PropertyOwner => OwnerContainer;

        /// <summary>
        /// Gets the property type.
        /// </summary>
        public Type PropertyType
        {
            get
            {
                // The type is cached from the first non-null value; while the value is null it
                // stays null and is asked for again on the next read.
                if(m_PropertyType == null)
                {
                    object value = PropertyValue;
                    if(value != null)
                    {
                        m_PropertyType = value.GetType();
                    }
                }

                return m_PropertyType;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the property is read only.
        /// </summary>
        public virtual bool ReadOnly => true;

        /// <summary>
        /// Gets the type converter.
        /// </summary>
        public virtual System.ComponentModel.TypeConverter TypeConverter => null;

        /// <summary>
        /// Gets the type editor.
        /// </summary>
        public virtual object TypeEditor => null;

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        public virtual object PropertyValue
        {
            get
            {
                return GetValue(OwnerContainer.DomainVariant);
            }
            set
            {
                SetValue(OwnerContainer.DomainVariant, value);
            }
        }

        /// <summary>
        /// Sets the value without command.
        /// </summary>
        public void SetValueWithoutCommand(object value)
        {
        }

        /// <summary>
        /// Returns service.
        /// </summary>
        public virtual object GetService(Type serviceType)
        {
            return null;
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Trims the first array index from the given variable number and label.
        /// </summary>
        /// <param name="pNumber">array variable number within parenthesis</param>
        /// <param name="label">variable label</param>
        /// <returns>Label without array indices</returns>
        protected string TrimFirstArrayIndex(string pNumber, string label)
        {
            // A null or empty number or label returns the label unchanged.
            if(string.IsNullOrEmpty(pNumber) || string.IsNullOrEmpty(label))
            {
                return label;
            }

            int variableNumberLength = pNumber.Length;
            if(label.Contains(pNumber))
            {
                // When the label carries an index the number lacks, the index length is skipped
                // too, e.g. number "p10" with label "p10[0] Speed" strips 6 characters, leaving
                // "Speed".
                if(label.Contains("[0]") && !pNumber.Contains("[0]"))
                {
                    variableNumberLength += "[0]".Length;
                }
                // This cuts from the start of the label, so it assumes the number is the label's
                // prefix, not just somewhere inside it.
                label = label.Substring(variableNumberLength, label.Length - variableNumberLength).Trim();
            }

            return label;
        }
        #endregion
    }
}
