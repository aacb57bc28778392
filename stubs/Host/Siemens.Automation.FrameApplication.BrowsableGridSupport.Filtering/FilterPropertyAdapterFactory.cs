// Stand-in for the host framework: makes the property adapters of a grid's filter row.
using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.Filtering
{
    public static class FilterPropertyAdapterFactory
    {
        /// <summary>A text filter of a column; its value starts as the "no filter" text.</summary>
        public static IPropertyAdapter CreateTextualFilterPropertyAdapter(string columnName, MultiLanguageString noFilterText) =>
            new TextualFilterPropertyAdapter(columnName, noFilterText);

        private sealed class TextualFilterPropertyAdapter : IPropertyAdapter
        {
            private object m_Value;

            public TextualFilterPropertyAdapter(string columnName, MultiLanguageString noFilterText)
            {
                PropertyName = columnName;
                m_Value = noFilterText;
            }

            public string PropertyName { get; }
            public object PropertyValue
            {
                get => m_Value;
                set
                {
                    m_Value = value;
                    PropertyChanged?.Invoke(this, new PropertyAdapterUpdateEventArgs(true, true));
                }
            }
            public Type PropertyType => typeof(MultiLanguageString);
            public object PropertyOwner => null;
            public bool ReadOnly => false;
            public bool Browsable => true;
            public bool Enable => true;
            public TypeConverter TypeConverter => null;
            public object TypeEditor => null;
            public object GetService(Type serviceType) => null;
            public void SetValueWithoutCommand(object value) => m_Value = value;
            public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
        }
    }
}
