// The start's actions on one device; each later part adds the actions its jobs need.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HostStandIn;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Start
{
    public class Actions
    {
        private readonly Project m_Project;
        private readonly StandInConfigObject m_Device;

        public Actions(Project project, StandInConfigObject device)
        {
            m_Project = project;
            m_Device = device;
        }

        /// <summary>Runs the action at args[i], advances i past its arguments and returns what it prints.</summary>
        public string Run(IList<string> args, ref int i)
        {
            string action = args[i++];
            switch (action)
            {
                case "compile":
                {
                    CompileFramework.Result compiled = CompileFramework.Compile(m_Project, m_Device);
                    return "compile: " + compiled.ReturnValue + string.Concat(compiled.Files.Select(f => Environment.NewLine + "written: " + f));
                }
                case "check":
                    return "check: " + ConsistencyCheck.Run(m_Project, m_Device).Messages.Count + " message(s)";
                case "adaptermodel":
                    return string.Concat(ModelBuilders.Run(m_Project, m_Device).Select(r =>
                        "adapter model of " + r.Source + ":" + Environment.NewLine
                        + string.Concat(r.Model.Select(o => ((Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework.AdapterObject)o).Dump(1)))
                        + "interpreted: " + r.Interpreted + " (LADDR " + r.Interpreted.AttributeAccess.GetAnyAttribute<uint>("LADDR", null, 0u)
                        + "), " + r.Source.Core.Parent + ".PnIoOperatingMode = "
                        + r.Source.LinkAccess.ParentObject.AttributeAccess.GetAnyAttribute<uint>("PnIoOperatingMode", null, 0u) + Environment.NewLine));
                case "set":
                    return Set(args[i++]);
                case "method":
                    {
                        string name = args[i++];
                        var arguments = new List<string>();
                        while (i < args.Count && args[i].Contains("="))
                            arguments.Add(args[i++]);
                        return Method(name, arguments);
                    }
                case "command":
                    return Command(args[i++]);
                case "online":
                case "offline":
                    return Online(action == "online");
                case "save":
                    m_Project.Save();
                    return "saved " + m_Project.Path;
                case "page":
                case "view":
                {
                    string id = args[i++];
                    string png = null;
                    if (i + 1 < args.Count && args[i] == "png")
                    {
                        png = args[i + 1];
                        i += 2;
                    }
                    Control control = action == "page"
                        ? EditorPages.CreatePage(m_Project, m_Device, id)
                        : EditorPages.CreateView(m_Project, m_Device, id);
                    EditorPages.Show(control, m_Device + " - " + id, png);
                    return action + " " + id + (png != null ? " saved to " + png : " closed");
                }
                case "diagnose":
                    return Diagnose(args[i++]);
                case "trace":
                    return Trace(args, ref i);
                default:
                    throw new ArgumentException("Unknown action " + action);
            }
        }

        private HostServices Services => new HostServices(m_Project.Context);

        /// <summary>set ATTR=VALUE: writes the attribute in the type it has (else as text), as one undoable change raising its events.</summary>
        private string Set(string assignment)
        {
            int eq = assignment.IndexOf('=');
            string name = assignment.Substring(0, eq), text = assignment.Substring(eq + 1);
            m_Device.Core.Attributes.TryGetValue(name, out object old);
            object value = old == null ? text : Project.Value(Project.TypeName(old), text);
            int mark = m_Project.Context.Persistence.Mark;
            AttributeAccessCode code = m_Device.AttributeAccess.SetAnyAttribute(name, value);
            Services.Undo.Record("set " + name, mark, m_Project.Context.Persistence.Mark);
            return name + " = " + Project.Text(value) + " (" + code + ")";
        }

        /// <summary>method NAME [KEY=VALUE|KEY:TYPE=VALUE…]: calls the config-object method by name and prints its return value.</summary>
        private string Method(string name, IEnumerable<string> arguments)
        {
            IMethodData data = m_Device.EvvazaBasicsFacade.CreateMethodData();
            data.Name = name;
            foreach (string argument in arguments)
            {
                int eq = argument.IndexOf('=');
                string[] key = argument.Substring(0, eq).Split(':');
                data.Arguments.Add(key[0], Project.Value(key.Length > 1 ? key[1] : null, argument.Substring(eq + 1)));
            }
            if (!m_Device.BaseActions.CallMethod(data))
                return "method " + name + ": not registered";
            return "method " + name + " = " + Show(data.ReturnValue);
        }

        /// <summary>command ID: runs the command on the device through the command processor.</summary>
        private string Command(string id)
        {
            ICommandProcessor processor = Services.CommandProcessor;
            ICommand command = processor.Execute(processor.CreateCommand(id, new List<object> { m_Device.Core }));
            return "command " + id + " = " + command.CommandResult;
        }

        /// <summary>online / offline: through the online service, which tells the registered notifications.</summary>
        private string Online(bool online)
        {
            OnlineService service = Services.Online;
            bool done = online ? service.GoOnline(m_Device.Core) : service.GoOffline(m_Device.Core);
            return m_Device.Core.Name + ": " + service.GetOnlineState(m_Device.Core) + (done ? "" : " (refused)");
        }

        /// <summary>
        /// diagnose ATTR: asks the device type's diagnosis extension for the attribute of the device (its online object
        /// when online), as the host's system diagnosis does: whether it supports it, then a read whose result comes as an event.
        /// </summary>
        private string Diagnose(string attribute)
        {
            var extension = (ISdalExtension)m_Project.Context.DlcManager.Load(
                (string)m_Project.Registry.Entries(Project.DeviceType(m_Device.Device), "DiagnosisExtension").First().Attribute("class"));
            ICoreObject core = Services.Online.FindOnlineObject(m_Device.Core) ?? m_Device.Core;
            if (!extension.SupportsAttribute(core, attribute))
                return "diagnose " + attribute + ": not supported";
            string shown = null;
            extension.AsyncGetAttribute(core, attribute, (sender, e) =>
                shown = "diagnose " + attribute + " = " + (e.ErrorResult.ResultCode == OnlineErrorState.Good ? Show(e.Result) : "(none)") + " (" + e.ErrorResult + ")");
            extension.EndSequence(core, attribute);
            return shown;
        }

        /// <summary>trace STEP [ARG]: one step of the host's trace editor on the device (see HostStandIn.TraceEditor).</summary>
        private string Trace(IList<string> args, ref int i)
        {
            m_Trace = m_Trace ?? TraceEditor.Open(m_Project, m_Device);
            string step = args[i++];
            string argument = TraceEditor.TakesArgument(step) && i < args.Count ? args[i++] : null;
            return m_Trace.Run(step, argument);
        }

        private TraceEditor m_Trace;

        private static string Show(object value) =>
            value == null ? "(null)"
            : value is string || !(value is System.Collections.IEnumerable e) ? Convert.ToString(value, CultureInfo.InvariantCulture)
            : "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]";

        /// <summary>The host services the actions use, loaded through the DLC manager.</summary>
        private sealed class HostServices
        {
            private readonly WorkingContext m_Context;
            public HostServices(WorkingContext context) { m_Context = context; }
            public ICommandProcessor CommandProcessor => (ICommandProcessor)m_Context.DlcManager.Load(HostStandIn.CommandProcessor.DlcName);
            public UndoManager Undo => (UndoManager)m_Context.DlcManager.Load(UndoManager.DlcName);
            public OnlineService Online => (OnlineService)m_Context.DlcManager.Load(OnlineService.DlcName);
        }
    }
}
