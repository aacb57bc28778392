// Stand-in for the host framework: one bindable property of an owner object; it provides services (e.g. auto-completion).
using System;
using System.ComponentModel;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPropertyAdapter : IServiceProvider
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
