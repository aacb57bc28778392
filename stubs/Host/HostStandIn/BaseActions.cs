// Stand-in for the host framework: the methods of a config object: registered by name (single or multicast) and called by name; the host's own methods answer when no part registered one.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace HostStandIn
{
    public class BaseActions : IBaseActions
    {
        private readonly StandInConfigObject m_Owner;
        private readonly Dictionary<string, MethodCallback> m_Methods = new Dictionary<string, MethodCallback>();
        private readonly List<Tuple<string, int, MethodCallback>> m_Multicast = new List<Tuple<string, int, MethodCallback>>();

        public BaseActions(StandInConfigObject owner) { m_Owner = owner; }

        public void RegisterMethod(string name, MethodCallback callback) => m_Methods[name] = callback;
        public void UnregisterMethod(string name) => m_Methods.Remove(name);
        public void RegisterMulticastMethod(string name, int priority, MethodCallback callback) => m_Multicast.Add(Tuple.Create(name, priority, callback));
        public void UnregisterMulticastMethod(string name, int priority, MethodCallback callback) =>
            m_Multicast.RemoveAll(m => m.Item1 == name && m.Item2 == priority && m.Item3 == callback);

        /// <summary>Calls the registered method, or every multicast handler in descending priority; false when nothing answers the name.</summary>
        public bool CallMethod(IMethodData methodData)
        {
            if (methodData is MethodData data && data.ConfigObject == null)
                data.ConfigObject = m_Owner;
            if (m_Methods.TryGetValue(methodData.Name, out MethodCallback method))
            {
                method(methodData);
                return true;
            }
            List<MethodCallback> handlers = m_Multicast.Where(m => m.Item1 == methodData.Name).OrderByDescending(m => m.Item2).Select(m => m.Item3).ToList();
            foreach (MethodCallback handler in handlers)
                handler(methodData);
            return handlers.Count > 0 || HostMethod(methodData);
        }

        /// <summary>The host's methods: LAddressGetAddress gives the object's hardware identifier (LADDR).</summary>
        private bool HostMethod(IMethodData methodData)
        {
            switch (methodData.Name)
            {
                case "LAddressGetAddress":
                    if (!m_Owner.Core.Attributes.TryGetValue("LADDR", out object laddr))
                        return false;
                    methodData.ReturnValue = Convert.ToInt64(laddr);
                    return true;
                default:
                    return false;
            }
        }
    }
}
