/*
 * Adapts one grid column to the data-binding property interface, holding its value in memory.
 * Assigning PropertyValue raises PropertyChanged, while SetValueWithoutCommand stores the value
 * silently. Only the Value column type reports string as its type. GetService hands the adapter
 * out as its own IPropertyAdapter.
 */
using System;
using Siemens.Automation.Basics.DataBinding;
using System.ComponentModel;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Grid
{
    class GridColumnPropertyAdapter : IPropertyAdapter, IServiceProvider
    {
        #region Private fields

        private string m_PropertyName;
        /// <summary>
        /// Decides PropertyType; no converter or editor is supplied for any type.
        /// </summary>
        private AutoCompleteSolutionColumnType m_PropertyType;
        private object m_PropertyValue;
        #endregion

        #region Constructor

        internal GridColumnPropertyAdapter(string propertyName, AutoCompleteSolutionColumnType propertyType)
        {
            this.m_PropertyName = propertyName;
            this.m_PropertyType = propertyType;
        }
        #endregion

        #region IPropertyAdapter Members

        public bool Browsable
        {
            get { return true; }
        }

        public bool Enable
        {
            get { return true; }
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public string PropertyName
        {
            get { return this.m_PropertyName; }
        }

        public object PropertyOwner
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public Type PropertyType
        {
            get
            {
                // Column types other than Value have a null property type.
                if (m_PropertyType == AutoCompleteSolutionColumnType.Value)
                    return typeof(string);
                else
                    return null;
            }
        }

        public object PropertyValue
        {
            get
            {
                return m_PropertyValue;
            }
            set
            {
                m_PropertyValue = value;
                // The event fires after the value is stored, so handlers read the new value.
                FirePropertyChanged();
            }
        }

        public bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Same store as the PropertyValue setter but with no PropertyChanged event.
        /// </summary>
        public void SetValueWithoutCommand(object value)
        {
            m_PropertyValue = value;
        }

        public TypeConverter TypeConverter
        {
            get { return null; }
        }

        public object TypeEditor
        {
            get { return null; }
        }
        #endregion

        #region IServiceProvider Members

        /// <summary>
        /// IPropertyAdapter is the only service answered; any other type returns null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyAdapter))
                return this;
            else
                return null;
        }
        #endregion

        #region Private methods

        private void FirePropertyChanged()
        {
            // The event arguments carry no data, so handlers must read PropertyValue themselves.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyAdapterUpdateEventArgs());
        }
        #endregion
    }
}
