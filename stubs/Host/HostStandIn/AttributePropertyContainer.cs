// Stand-in for the host framework: a config object's attributes as bindable properties (what the property view binds its pages to).
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;

namespace HostStandIn
{
    /// <summary>The properties of a config object: its attributes (a described "Xdd:" attribute by its name), each handed out as one adapter per name.</summary>
    public class AttributePropertyContainer : IPropertyContainer
    {
        private readonly StandInConfigObject m_Owner;
        private readonly Dictionary<string, AttributePropertyAdapter> m_Adapters = new Dictionary<string, AttributePropertyAdapter>();

        public AttributePropertyContainer(StandInConfigObject owner) { m_Owner = owner; }

        public IPropertyAdapter this[string name]
        {
            get
            {
                if (!m_Adapters.TryGetValue(name, out AttributePropertyAdapter adapter))
                    m_Adapters[name] = adapter = new AttributePropertyAdapter(m_Owner, name, name);
                return adapter;
            }
        }

        public IList<string> Properties => m_Owner.Core.Attributes.Keys
            .Select(k => k.StartsWith(AttributeAccess.CompositePrefix, StringComparison.Ordinal) ? k.Substring(AttributeAccess.CompositePrefix.Length) : k).Distinct().ToList();

        public event EventHandler ObjectChanged;
    }
}
