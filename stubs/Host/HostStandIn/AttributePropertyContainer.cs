// Stand-in for the host framework: a config object's attribute as a bindable property (what the property view binds its pages to).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    /// <summary>The properties of a config object: its attributes, each handed out as one adapter per name.</summary>
    public class AttributePropertyContainer : IPropertyContainer
    {
        private readonly StandInConfigObject m_Owner;
        private readonly Dictionary<string, DevicePropertyAdapter> m_Adapters = new Dictionary<string, DevicePropertyAdapter>();

        public AttributePropertyContainer(StandInConfigObject owner) { m_Owner = owner; }

        public IPropertyAdapter this[string name]
        {
            get
            {
                if (!m_Adapters.TryGetValue(name, out DevicePropertyAdapter adapter))
                    m_Adapters[name] = adapter = new DevicePropertyAdapter(m_Owner, name);
                return adapter;
            }
        }

        public IList<string> Properties => m_Owner.Core.Attributes.Keys.ToList();

        public event EventHandler ObjectChanged;
    }

    /// <summary>
    /// One attribute as a property. A blob attribute reads as its bytes and takes a blob or bytes;
    /// every change of the attribute, through the adapter or otherwise (undo), raises PropertyChanged.
    /// </summary>
    public class DevicePropertyAdapter : IPropertyAdapter
    {
        private readonly StandInConfigObject m_Owner;

        public DevicePropertyAdapter(StandInConfigObject owner, string name)
        {
            m_Owner = owner;
            PropertyName = name;
            owner.Events.RegisterAttributeChanged(name, (sender, e) =>
                PropertyChanged?.Invoke(this, new PropertyAdapterUpdateEventArgs(PropertyChangedReason.Other)));
        }

        public string PropertyName { get; }

        public object PropertyValue
        {
            get
            {
                m_Owner.Core.Attributes.TryGetValue(PropertyName, out object value);
                return value is CoreBlob blob ? blob.Data : value;
            }
            set => SetValueWithoutCommand(value);
        }

        public void SetValueWithoutCommand(object value) =>
            m_Owner.AttributeAccess.SetAnyAttribute(PropertyName, value is byte[] bytes ? new CoreBlob(bytes) : value);

        public Type PropertyType => m_Owner.Core.Attributes.TryGetValue(PropertyName, out object value) && value != null ? value.GetType() : typeof(object);
        public object PropertyOwner => m_Owner;
        public bool ReadOnly => false;
        public bool Browsable => true;
        public bool Enable => true;
        public TypeConverter TypeConverter => TypeDescriptor.GetConverter(PropertyType);
        public object TypeEditor => null;

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    }
}
