// Stand-in for the host framework: a config object's methods by name: single methods replace, multicast methods run in priority order.
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace HostStandIn
{
    public class BaseActions : IBaseActions
    {
        private readonly StandInConfigObject m_Owner;
        private readonly Dictionary<string, List<KeyValuePair<int, MethodCallback>>> m_Methods = new Dictionary<string, List<KeyValuePair<int, MethodCallback>>>();

        public BaseActions(StandInConfigObject owner) { m_Owner = owner; }

        public event ActionInitEventHandler CreateInit;
        public event ActionInitEventHandler CopyInit;
        public event ActionInitEventHandler ExchangeInit;

        public IEnumerable<string> MethodNames => m_Methods.Keys;

        public void RegisterMethod(string methodName, MethodCallback callback) =>
            m_Methods[methodName] = new List<KeyValuePair<int, MethodCallback>> { new KeyValuePair<int, MethodCallback>(0, callback) };

        public void RegisterMulticastMethod(string methodName, int priority, MethodCallback callback)
        {
            if (!m_Methods.TryGetValue(methodName, out var list))
                m_Methods[methodName] = list = new List<KeyValuePair<int, MethodCallback>>();
            list.Add(new KeyValuePair<int, MethodCallback>(priority, callback));
        }

        public void UnregisterMethod(string methodName) => m_Methods.Remove(methodName);

        public void UnregisterMulticastMethod(string methodName, int priority, MethodCallback callback)
        {
            if (m_Methods.TryGetValue(methodName, out var list))
                list.RemoveAll(p => p.Key == priority && p.Value == callback);
        }

        /// <summary>A method nothing registered goes to the lean method providers registered for the object's device type (MethodProvider).</summary>
        private bool LeanMethod(IMethodData methodData)
        {
            Project project = m_Owner.Context.Project;
            if (project == null)
                return false;
            foreach (System.Xml.Linq.XElement entry in project.Registry.Entries(Project.DeviceType(m_Owner.Device), "MethodProvider"))
            {
                if (!(m_Owner.Context.DlcManager.Load((string)entry.Attribute("class")) is Siemens.Welrator.HwConfiguration.SecondLevel.ILeanMethodProvider provider))
                    continue;
                if (methodData.ConfigObject == null)
                    methodData.ConfigObject = m_Owner;
                // A provider that executed the method, or answered it (a check), handled it.
                if (provider.TryExecute(null, methodData) || methodData.ReturnValue != null)
                    return true;
            }
            return false;
        }

        /// <summary>The host's own methods, answered when no part registered the name: LAddressGetAddress gives the object's hardware identifier (LADDR).</summary>
        private bool HostMethod(IMethodData methodData)
        {
            switch (methodData.Name)
            {
                case "LAddressGetAddress":
                    if (!m_Owner.Core.Attributes.TryGetValue("LADDR", out object laddr))
                        return false;
                    methodData.ReturnValue = System.Convert.ToInt64(laddr);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Runs the method named in the data on this config object; false when none is registered under that name.</summary>
        public bool CallMethod(IMethodData methodData)
        {
            if (!m_Methods.TryGetValue(methodData.Name, out var list))
                return LeanMethod(methodData) || HostMethod(methodData);
            if (methodData.ConfigObject == null)
                methodData.ConfigObject = m_Owner;
            foreach (var callback in list.OrderBy(p => p.Key).ToList())
                callback.Value(methodData);
            return true;
        }

        /// <summary>Raises the init event of an action ("Create", "Copy" or "Exchange"), then runs the steps its handlers registered.</summary>
        public ActionManager RaiseInit(string action, IActionData data, bool checkOnly = false)
        {
            var manager = new ActionManager(checkOnly);
            var args = new ActionInitEventArgs(data, manager);
            ActionInitEventHandler handler = action == "Create" ? CreateInit : action == "Copy" ? CopyInit : ExchangeInit;
            handler?.Invoke(m_Owner, args);
            manager.Run(data);
            return manager;
        }
    }

    public class ActionManager : IActionManager
    {
        private readonly List<KeyValuePair<int, ActionStepCallback>> m_Steps = new List<KeyValuePair<int, ActionStepCallback>>();

        public ActionManager(bool checkOnly) { IsCheckOnly = checkOnly; }

        public bool IsCheckOnly { get; }

        public void RegisterForStep(int sequenceNumber, ActionStepCallback callback) =>
            m_Steps.Add(new KeyValuePair<int, ActionStepCallback>(sequenceNumber, callback));

        /// <summary>Runs an action: an edit action first hands out the property adapters its items asked for.</summary>
        public void Execute(IActionData actionData)
        {
            (actionData as EditActionData)?.CreatePropertyAdapters();
            Run(actionData);
        }

        public void Run(IActionData data)
        {
            foreach (var step in m_Steps.OrderBy(s => s.Key).ToList())
                step.Value(step.Key, data);
        }
    }
}
