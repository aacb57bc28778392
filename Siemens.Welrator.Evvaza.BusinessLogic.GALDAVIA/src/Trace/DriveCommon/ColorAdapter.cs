/*
 * Holds one Color value and presents it to the property-grid data-binding layer as a writable,
 * always visible and enabled property named "Color". The value is edited through the color-picker
 * converter and editor. Writing PropertyValue stores the new color and then raises
 * PropertyChanged. GetService returns the adapter itself for validation requests, and that
 * validation accepts every input.
 */
using System;
using System.Drawing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.DriveCommon
{
    /// <summary>
    /// Class to provide a property adapter for the color attribute of Signal
    /// </summary>
    internal class ColorAdapter : IPropertyAdapter, IServiceProvider, IPropertyValidateValue
    {
        /// <summary>
        /// the color member value
        /// </summary>
        private Color m_Value;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="color">Default color is sent to this constructor</param>
        internal ColorAdapter(Color color)
        {
            m_Value = color;
        }

        #region IPropertyAdapter Members
        public IPropertyAdapter PropertyAdapter
        {
            // The adapter acts as its own adapter, so callers that go through this property reach
            // the same instance and the same stored color.
            get { return this; }
        }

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
            get
            {
                return "Color";
            }
        }

        public object PropertyOwner
        {
            // Reading the owner always throws NotSupportedException, so callers must not depend on
            // an owning object.
            get { throw new NotSupportedException(); }
        }

        public Type PropertyType
        {
            get
            {
                return typeof(Color);
            }
        }

        public object PropertyValue
        {
            get
            {
                return m_Value;
            }
            set
            {
                // The cast unboxes the incoming object, so anything other than a boxed Color
                // throws before the field changes and before any event fires.
                m_Value = (Color)value;
                PropertyAdapterUpdateEventArgs args = new PropertyAdapterUpdateEventArgs();
                if (PropertyChanged != null)
                {
                    // The event args carry no value; handlers get the new color by reading
                    // PropertyValue on the sender.
                    PropertyChanged(this, args);
                }
            }
        }

        public bool ReadOnly
        {
            get { return false; }
        }

        public void SetValueWithoutCommand(object value)
        {
            throw new NotSupportedException();
        }

        public System.ComponentModel.TypeConverter TypeConverter
        {
            // A new converter, and below a new editor, is created on every read, so no instance is
            // shared between callers.
            get { return new ColorPickerTypeConverter(); }
        }

        public object TypeEditor
        {
            get { return new ColorPickerTypeEditor(); }
        }
        #endregion

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return this;
            }
            return null;
        }

        public override string ToString()
        {
            return base.ToString();
        }

        #region IPropertyValidateValue Members

        public bool ValidateValue(object inputValue, System.ComponentModel.ITypeDescriptorContext typeContext, System.Globalization.CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Every value passes whatever the input, context or culture, and errorInfo is left
            // untouched.
            return true;
        }
        #endregion
    }
}
