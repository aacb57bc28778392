using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BicoHandling
{
    /// <summary>
    /// Represents the data for an property adapter in order to bind to the UI.
    /// </summary>
    internal class BicoAutoCompletePropertyAdapter : PropertyAdapterBaseImpl
    {
        #region Member variables

        /// <summary>
        /// Storage for PropertyValue
        /// </summary>
        private object m_PropertyValue;
        #endregion

        public BicoAutoCompletePropertyAdapter(string propertyName)
        {
            PropertyName = propertyName;
        }

        #region Properties

        public override string PropertyName { get; }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        public override System.Type PropertyType => typeof(string);
        #endregion

        #region Service

        /// <summary>
        /// Gets the specified service object of a particular type.
        /// </summary>
        public override object GetService(Type serviceType)
        {
            // Hands itself out as its own IPropertyAdapter service; other types go to the base.
            if(serviceType == typeof(IPropertyAdapter))
            {
                return this;
            }
            return base.GetService(serviceType);
        }
        #endregion

        #region Getter / Setter

        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        protected override object GetValue()
        {
            return m_PropertyValue;
        }

        /// <summary>
        /// Sets the value of the property.
        /// </summary>
        protected override void SetValue(object value)
        {
            // The value is only stored; no change event is raised.
            m_PropertyValue = value;
        }
        #endregion
    }
}
