// Stand-in for the host framework: the attribute-changed handlers of one config object, raised by its attribute writes.
using System.Collections.Generic;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class ConfigObjectEvents : IConfigObjectEvents
    {
        private readonly IConfigObject m_Owner;
        private readonly Dictionary<string, List<ConfigObjectEventHandler>> m_Handlers = new Dictionary<string, List<ConfigObjectEventHandler>>();

        public ConfigObjectEvents(IConfigObject owner) { m_Owner = owner; }

        public void RegisterAttributeChanged(string attributeName, ConfigObjectEventHandler handler)
        {
            if (!m_Handlers.TryGetValue(attributeName, out var list))
                m_Handlers[attributeName] = list = new List<ConfigObjectEventHandler>();
            list.Add(handler);
        }

        public void UnregisterAttributeChanged(string attributeName, ConfigObjectEventHandler handler)
        {
            if (m_Handlers.TryGetValue(attributeName, out var list))
                list.Remove(handler);
        }

        public void RaiseAttributeChanged(string attributeName) => RaiseAttributeChanged(attributeName, false);

        public void RaiseAttributeChanged(string attributeName, bool createdDuringUndo)
        {
            if (!m_Handlers.TryGetValue(attributeName, out var list))
                return;
            var args = new ObjectChangedEventArgs(m_Owner, attributeName) { CreatedDuringUndo = createdDuringUndo };
            foreach (ConfigObjectEventHandler handler in list.ToArray())
                handler(m_Owner, args);
        }
    }
}
