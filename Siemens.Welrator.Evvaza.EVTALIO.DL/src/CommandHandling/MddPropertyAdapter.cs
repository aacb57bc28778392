using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.DL.CommandHandling;
using System;
using System.ComponentModel;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandHandling
{
    /// <summary>
    /// Adapter that only carries a name and a value; every other member throws
    /// NotImplementedException.
    /// </summary>
    public class MddPropertyAdapter : IMddPropertyAdapter, IPropertyAdapter, IServiceProvider
    {
        /// <summary>
        /// The name of the property
        /// </summary>
        private readonly string m_Name;

        /// <summary>
        /// The data of the property
        /// </summary>
        private readonly object m_Value;

        /// <summary>
        /// PropertyAdapter for incoming send commands.
        /// </summary>
        /// <param name="name">name of property</param>
        /// <param name="value">data of property</param>
        public MddPropertyAdapter(string name, object value)
        {
            // A null name throws, but a null value is allowed.
            m_Name = name ?? throw new ArgumentNullException(nameof(name));
            m_Value = value;
        }

        #region IPropertyAdapter Members

        /// <summary>
        /// Gets or sets the Value of the Property. The value is the data of the property
        /// </summary>
        object IPropertyAdapter.PropertyValue
        {
            get
            {
                return m_Value;
            }

            set
            {
                // The adapter is read-only; setting the value throws.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the TypeConverter of the IPropertyAdapter
        /// </summary>
        TypeConverter IPropertyAdapter.TypeConverter
        {
            get
            {
                // Throws because no type converter is provided.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the Editor of the Property.
        /// </summary>
        object IPropertyAdapter.TypeEditor
        {
            get
            {
                // Throws because no type editor is provided.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Sets the readonly of the Property
        /// </summary>
        bool IPropertyAdapter.ReadOnly
        {
            get
            {
                // Throws; callers must not read this flag.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets or sets the browsable property.
        /// </summary>
        bool IPropertyAdapter.Browsable
        {
            get
            {
                // Throws; callers must not read this flag.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets a value indicating whether control objects reflecting this property should be enabled.
        /// </summary>
        bool IPropertyAdapter.Enable
        {
            get
            {
                // Throws; callers must not read this flag.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Sets the name of the Property
        /// </summary>
        string IPropertyAdapter.PropertyName
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Gets the Owner of the Property.
        /// </summary>
        object IPropertyAdapter.PropertyOwner
        {
            get
            {
                // Throws because the adapter has no owner.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the type of the Property.
        /// </summary>
        Type IPropertyAdapter.PropertyType
        {
            get
            {
                // Throws; callers must take the type from the value itself.
                throw new NotImplementedException();
            }
        }
        #endregion IPropertyAdapter Members
        #region IServiceProvider Members

        /// <summary>
        /// Get the properties of the object
        /// </summary>
        /// <param name="serviceType">The service type</param>
        /// <returns> The service object</returns>
        object IServiceProvider.GetService(Type serviceType)
        {
            object serviceObj = null;
            // Only IPropertyAdapter is served, and every other service type yields null.
            if (serviceType == typeof(IPropertyAdapter))
            {
                serviceObj = this;
            }

            return serviceObj;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Set value without command
        /// </summary>
        /// <param name="value"> The value need to be set.</param>
        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            // Throws because the adapter sets no values.
            throw new System.NotImplementedException();
        }
        #endregion Methods
        /// <summary>
        /// EventHandler when the value of the control changed. Not used.
        /// </summary>
        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add
            {
                // Subscribing throws, so no change notifications can be attached.
                throw new NotImplementedException();
            }

            remove
            {
                // Unsubscribing throws as well.
                throw new NotImplementedException();
            }
        }
    }
}
