// Stand-in for the host framework: one bindable property of an owner object.
using System;
using System.ComponentModel;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPropertyAdapter
    {
        string PropertyName { get; }
        object PropertyValue { get; set; }
        Type PropertyType { get; }
        object PropertyOwner { get; }
        bool ReadOnly { get; }
        bool Browsable { get; }
        bool Enable { get; }
        TypeConverter TypeConverter { get; }
        object TypeEditor { get; }
        void SetValueWithoutCommand(object value);
        event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    }
}
