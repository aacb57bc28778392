// Stand-in for the host framework: an edit action's data: running it hands out property adapters over the edited objects' attributes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace HostStandIn
{
    public class EditActionData : IEditActionData
    {
        private readonly List<EditItem> m_Items = new List<EditItem>();
        private readonly AdapterContainer m_Container = new AdapterContainer();

        public IConfigBase CurrentObject => m_Items.Select(i => i.ConfigObject).FirstOrDefault();
        public IFeedbackContext FeedbackContext { get; private set; }
        public string Reason { get; private set; }
        public IPropertyContainer PropertyContainer => m_Container;

        public void Reset()
        {
            m_Items.Clear();
            m_Container.Adapters.Clear();
        }

        public void Init(IFeedbackContext feedbackContext, string reason)
        {
            FeedbackContext = feedbackContext;
            Reason = reason;
        }

        public IActionDataEditItem AddItemToEdit(IConfigBase configObject)
        {
            var item = new EditItem(configObject);
            m_Items.Add(item);
            return item;
        }

        /// <summary>Puts an adapter for each requested attribute into the property container, under the requested property name.</summary>
        public void CreatePropertyAdapters()
        {
            foreach (EditItem item in m_Items)
                foreach (KeyValuePair<string, string> request in item.Requests)
                    m_Container.Adapters[request.Key] = new AttributePropertyAdapter(item.ConfigObject, request.Key, request.Value);
        }

        private sealed class EditItem : IActionDataEditItem
        {
            public EditItem(IConfigBase configObject) { ConfigObject = configObject; }
            public IConfigBase ConfigObject { get; }
            public List<KeyValuePair<string, string>> Requests { get; } = new List<KeyValuePair<string, string>>();
            public void AddPropertyAdapterRequest(string propertyName, string attributeName) =>
                Requests.Add(new KeyValuePair<string, string>(propertyName, attributeName));
        }

        private sealed class AdapterContainer : IPropertyContainer
        {
            public Dictionary<string, IPropertyAdapter> Adapters { get; } = new Dictionary<string, IPropertyAdapter>();
            public IPropertyAdapter this[string name] => Adapters.TryGetValue(name, out IPropertyAdapter adapter) ? adapter : null;
            public IList<string> Properties => Adapters.Keys.ToList();
            public event EventHandler ObjectChanged { add { } remove { } }
        }
    }

    /// <summary>
    /// A property adapter over one attribute of a config object: reads and writes it, and tells when it changed (through
    /// the adapter or otherwise, e.g. undo). A blob attribute reads as its bytes and takes a blob or bytes.
    /// </summary>
    public class AttributePropertyAdapter : IPropertyAdapter
    {
        private readonly IConfigObject m_Owner;
        private readonly string m_Attribute;
        private EventHandler<PropertyAdapterUpdateEventArgs> m_Changed;

        public AttributePropertyAdapter(IConfigObject owner, string propertyName, string attribute)
        {
            m_Owner = owner;
            PropertyName = propertyName;
            m_Attribute = attribute;
        }

        public string PropertyName { get; }
        public object PropertyValue
        {
            get
            {
                object value = m_Owner.AttributeAccess.GetAnyAttribute<object>(m_Attribute, new AttributeAccessCode(), null);
                return value is Siemens.Automation.ObjectFrame.CoreBlob blob ? blob.Data : value;
            }
            set
            {
                // A write through the adapter is one undo unit, named as the config object describes its last change.
                var config = m_Owner as StandInConfigObject;
                int mark = config?.Context.Persistence.Mark ?? 0;
                SetValueWithoutCommand(value);
                if (config == null)
                    return;
                IMethodData description = config.EvvazaBasicsFacade.CreateMethodData("GetUndoDescription");
                string text = config.BaseActions.CallMethod(description) ? description.ReturnValue as string : null;
                ((UndoManager)config.Context.DlcManager.Load(UndoManager.DlcName)).Record(string.IsNullOrEmpty(text) ? "set " + m_Attribute : text, mark, config.Context.Persistence.Mark);
            }
        }
        public Type PropertyType => PropertyValue?.GetType() ?? typeof(object);
        public object PropertyOwner => m_Owner;
        public bool ReadOnly => false;
        public bool Browsable => true;
        public bool Enable => true;
        public TypeConverter TypeConverter => TypeDescriptor.GetConverter(PropertyType);
        public object TypeEditor => null;
        public object GetService(Type serviceType) => null;
        public void SetValueWithoutCommand(object value) => m_Owner.AttributeAccess.SetAnyAttribute(m_Attribute,
            value is byte[] bytes && m_Owner.AttributeAccess.GetAnyAttribute<object>(m_Attribute) is Siemens.Automation.ObjectFrame.CoreBlob ? new Siemens.Automation.ObjectFrame.CoreBlob(bytes) : value);

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (m_Changed == null)
                    m_Owner.Events.RegisterAttributeChanged(m_Attribute, OnAttributeChanged);
                m_Changed += value;
            }
            remove
            {
                m_Changed -= value;
                if (m_Changed == null)
                    m_Owner.Events.UnregisterAttributeChanged(m_Attribute, OnAttributeChanged);
            }
        }

        private void OnAttributeChanged(object sender, ConfigObjectEventArgs e) =>
            m_Changed?.Invoke(this, new PropertyAdapterUpdateEventArgs(PropertyChangedReason.Other));
    }
}
