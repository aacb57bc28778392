// The start's actions on one device; each later part adds the actions its jobs need.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HostStandIn;
using System.Xml.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Application.ProductPackageInfo;
using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;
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
            int mark0 = m_Project.Context.Persistence.Mark;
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
                    var steps = new List<KeyValuePair<string, string>>();
                    // the steps up to png FILE, which ends them (an undo after it is the action)
                    while (png == null && i < args.Count && (args[i] == "undo" || i + 1 < args.Count && (args[i] == "png" || args[i] == "click" || args[i] == "enter" || args[i] == "type" || args[i] == "wait")))
                    {
                        if (args[i] == "png")
                            png = args[i + 1];
                        else
                            steps.Add(new KeyValuePair<string, string>(args[i], args[i] == "undo" ? "" : args[i + 1]));
                        i += args[i] == "undo" ? 1 : 2;
                    }
                    int mark = m_Project.Context.Persistence.Mark;
                    Control control = action == "page"
                        ? EditorPages.CreatePage(m_Project, OnlineDevice ?? m_Device, id)
                        : EditorPages.CreateView(m_Project, OnlineDevice ?? m_Device, id);
                    // An online page's reads are answered within the drive's read cycle of one second.
                    List<string> shown = EditorPages.Show(control, m_Device + " - " + id, png, steps, OnlineDevice != null ? 1100 : 0);
                    return action + " " + id + (png != null ? " saved to " + png : " closed")
                        + string.Concat(shown.Select(d => Environment.NewLine + d)) + Written(mark);
                }
                case "undo":
                    return Undo();
                case "print":
                    return Print();
                case "exchange":
                {
                    string type = args[i++];
                    var attributes = new List<string>();
                    while (i < args.Count && args[i].Contains("="))
                        attributes.Add(args[i++]);
                    return Exchange(type, attributes);
                }
                case "product":
                    return Product();
                case "todata":
                    return ToData();
                case "function":
                {
                    string name = args[i++];
                    var arguments = new List<string>();
                    while (i < args.Count && args[i].Contains("="))
                        arguments.Add(args[i++]);
                    return Function(name, arguments);
                }
                case "download":
                    return string.Join(Environment.NewLine, LoadFramework.Download(m_Project, m_Device, Inputs(args, ref i))) + Written(mark0);
                case "upload":
                {
                    bool intoNew = i < args.Count && args[i] == "new";
                    i += intoNew ? 1 : 0;
                    return string.Join(Environment.NewLine, LoadFramework.Upload(m_Project, m_Device, intoNew, Inputs(args, ref i))) + Written(mark0);
                }
                case "diagnose":
                    return Diagnose(args[i++]);
                case "trace":
                    return Trace(args, ref i);
                case "drive":
                {
                    ushort driveObject = ushort.Parse(args[i++], CultureInfo.InvariantCulture);
                    return DriveSide(driveObject, args[i++]);
                }
                default:
                    throw new ArgumentException("Unknown action " + action);
            }
        }

        private HostServices Services => new HostServices(m_Project.Context);

        /// <summary>The device's online object while it is online, else null.</summary>
        private StandInConfigObject OnlineDevice => ((CoreObject)Services.Online.FindOnlineObject(m_Device.Core))?.ConfigObject;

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
            // the first write is the attribute itself; the ones after it are what the parts did upon it
            return name + " = " + Project.Text(value) + " (" + code + ")" + Written(mark + 1);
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
                string text = argument.Substring(eq + 1);
                data.Arguments.Add(key[0], key.Length > 1 && key[1] == "object" ? ObjectAt(text) : Project.Value(key.Length > 1 ? key[1] : null, text));
            }
            int mark = m_Project.Context.Persistence.Mark;
            if (!m_Device.BaseActions.CallMethod(data))
                return "method " + name + ": not registered";
            return "method " + name + " = " + Show(data.ReturnValue) + Written(mark);
        }

        /// <summary>function NAME [KEY:TYPE=VALUE…]: the host's online function on the online device (else the device): each of its ACFs that provides online functions runs it.</summary>
        private string Function(string name, IEnumerable<string> arguments)
        {
            StandInConfigObject device = OnlineDevice ?? m_Device;
            var argument = new NameObjectCollection();
            foreach (string text in arguments)
            {
                int eq = text.IndexOf('=');
                string[] key = text.Substring(0, eq).Split(':');
                argument.Add(key[0], Project.Value(key.Length > 1 ? key[1] : null, text.Substring(eq + 1)));
            }
            var lines = new List<string>();
            foreach (Siemens.Automation.DomainServices.IOnlineFunctionProvider provider in device.Acfs.Acfs.OfType<Siemens.Automation.DomainServices.IOnlineFunctionProvider>())
            {
                try
                {
                    provider.DoOperation(name, argument, device.Core);
                    lines.Add("function " + name + " done");
                }
                catch (NotSupportedException)
                {
                    lines.Add("function " + name + ": not supported");
                }
            }
            return lines.Count == 0 ? "function " + name + ": no provider" : string.Join(Environment.NewLine, lines);
        }

        /// <summary>KEY:object=PATH: the config object of the project object at PATH, as the host hands it.</summary>
        private object ObjectAt(string path) =>
            m_Project.Find(path)?.ConfigObject ?? throw new ArgumentException("No object " + path);

        /// <summary>The attributes written since the mark, one line each with the value they hold now.</summary>
        private string Written(int mark) =>
            string.Concat(m_Project.Context.Persistence.WrittenSince(mark).Select(w => Environment.NewLine + "  " + w.Item1.Name + "." + w.Item2 + " = "
                + (!w.Item1.Attributes.TryGetValue(w.Item2, out object value) ? "(none)"
                    : value is Siemens.Automation.ObjectFrame.CoreBlob blob ? "(" + blob.Data.Length + " bytes)"
                    : value is byte[] bytes ? "(" + bytes.Length + " bytes)" : Show(value))));

        /// <summary>undo: undoes the last undo unit; prints its description as the host's undo list shows it.</summary>
        private string Undo()
        {
            UndoManager undo = Services.Undo;
            if (!undo.CanUndo)
                return "undo: nothing to undo";
            string description = undo.NextUndo;
            undo.Undo();
            return "undo " + description;
        }

        /// <summary>print: the host's printing of the device: a print section handed to each print anchor registered for the device type.</summary>
        private string Print()
        {
            var report = new PrintReport(m_Device.Core.Name);
            foreach (XElement anchor in m_Project.Registry.Entries(Project.DeviceType(m_Device), "PrintAnchor"))
            {
                IMethodData data = m_Device.EvvazaBasicsFacade.CreateMethodData();
                data.Name = "ProcessPrintAnchor";
                data.Arguments.Add("AnchorId", (string)anchor.Attribute("id"));
                data.Arguments.Add("PrintActionItem", report);
                data.Arguments.Add("PrintSection", report);
                data.Arguments.Add("SectionSortIndex", 0);
                data.Arguments.Add("PropertySortIndex", 0);
                m_Device.BaseActions.CallMethod(data);
            }
            return "print " + report.Name + string.Concat(report.Sections.OrderBy(s => s.SortIndex).Select(s => Environment.NewLine + "  " + (s.Caption ?? s.Name)
                + string.Concat(s.Properties.OrderBy(p => p.SortIndex).Select(p => Environment.NewLine + "    " + p.Name + (string.IsNullOrEmpty(p.SecondColumn) ? "" : " (" + p.SecondColumn + ")") + ": " + p.Value))));
        }

        /// <summary>exchange TYPE [ATTR=VALUE…]: exchanges the device for a module of TYPE, whose type attributes are the device's with the given ones; checks, then runs the exchange's steps as one undo unit.</summary>
        private string Exchange(string typeName, IEnumerable<string> attributes)
        {
            var newType = new ConfigObjectTypeInfo(typeName, new DlcVersion(1, 0, 0, 0));
            foreach (KeyValuePair<string, string> attribute in ((ConfigObjectTypeInfo)m_Device.ConfigObjectType).TypeAttributes)
                newType.TypeAttributes[attribute.Key] = attribute.Value;
            foreach (string attribute in attributes)
                newType.TypeAttributes[attribute.Substring(0, attribute.IndexOf('='))] = attribute.Substring(attribute.IndexOf('=') + 1);
            var data = new ExchangeActionData(m_Device, newType, ActionRoles.Source | ActionRoles.Target);
            int mark = m_Project.Context.Persistence.Mark;
            m_Device.Actions.RaiseInit("Exchange", data, checkOnly: true);
            if (data.ReturnCode != ActionReturnCode.Ok)
                return "exchange to " + typeName + ": " + data.ReturnCode;
            m_Device.Actions.RaiseInit("Exchange", data);
            Services.Undo.Record("exchange " + m_Device.Core.Name + " to " + typeName, mark, m_Project.Context.Persistence.Mark);
            return "exchange to " + typeName + ": " + data.ReturnCode + Written(mark);
        }

        /// <summary>product: the product-package information of the device type's registered provider, as the host's catalogue asks it.</summary>
        private string Product()
        {
            string type = Project.DeviceType(m_Device);
            var lines = new List<string>();
            foreach (XElement entry in m_Project.Registry.Entries(type, "ProductPackage").Concat(m_Project.Registry.Entries(type, "MethodProvider")))
            {
                if (!(m_Project.Context.DlcManager.Load((string)entry.Attribute("class")) is IProductPackageInfo package))
                    continue;
                lines.Add("product package " + package.GetType().Name);
                if (package is IProductPackageViewsInfo views)
                    lines.Add("  views: included " + Show(views.GetInlcudedViews()) + ", excluded " + Show(views.GetExcludedViews()));
                if (package is IProductPackageCatalogInfo catalog)
                    lines.AddRange(catalog.GetSupportedProductIds().Select(id => "  product " + id + (catalog.IsEnabled(id, true) ? " (enabled)" : " (disabled)")));
            }
            return lines.Count == 0 ? "product: no product package registered for " + type : string.Join(Environment.NewLine, lines);
        }

        /// <summary>todata: as a technology object connecting to the drive: the registered sync services responsible for the device hand out the data of each data set.</summary>
        private string ToData()
        {
            var lines = new List<string>();
            foreach (XElement entry in m_Project.Registry.Entries(Project.DeviceType(m_Device), "SyncService"))
            {
                var provider = (IToDoSynchronServiceProvider)m_Project.Context.DlcManager.Load((string)entry.Attribute("class"));
                if (!provider.IsResponsibleForDriveObject(m_Device.Core))
                    continue;
                IToDoDriveDataSetSynchronService service = provider.GetServiceForDo(m_Device.Core);
                service.GetEnabledDataSets(out IEnumerable<uint> dataSets);
                foreach (uint dataSet in dataSets)
                {
                    service.GetSynchronServiceForDDS(dataSet).GetDoParamValues(out Guid fingerprint, out IDictionary<DOParameter, IDoParameter> values);
                    lines.Add("todata data set " + dataSet + " (" + fingerprint + ")");
                    lines.AddRange(values.Select(v => "  " + v.Key + " = " + Show(v.Value?.Value)));
                }
            }
            return lines.Count == 0 ? "todata: no sync service is responsible for " + m_Device.Core.Name : string.Join(Environment.NewLine, lines);
        }

        /// <summary>download / upload [MESSAGE_ID=INPUT…]: the inputs a user gives to load messages (an option), by message id.</summary>
        private static Dictionary<string, string> Inputs(IList<string> args, ref int i)
        {
            var inputs = new Dictionary<string, string>();
            for (; i < args.Count && args[i].Contains("="); i++)
                inputs[args[i].Substring(0, args[i].IndexOf('='))] = args[i].Substring(args[i].IndexOf('=') + 1);
            return inputs;
        }

        /// <summary>command ID: runs the command on the device through the command processor.</summary>
        private string Command(string id)
        {
            ICommandProcessor processor = Services.CommandProcessor;
            ICommand command = processor.CreateCommand(id, new List<object> { m_Device.Core });
            // As the host's menus and toolbars: a command its target shows disabled or hidden is not run.
            var ui = new CommandUIState();
            if (((HostStandIn.CommandProcessor)processor).FindTarget(command)?.UpdateCommandUI(command, ui) == true && !(ui.Enabled && ui.Visible))
                return "command " + id + ": " + (ui.Visible ? "disabled" : "hidden");
            command = processor.Execute(command);
            return "command " + id + " = " + command.CommandResult;
        }

        /// <summary>The UI state a command target sets for a command (shown and enabled unless it says otherwise).</summary>
        private sealed class CommandUIState : ICommandUIUpdate
        {
            public bool Enabled { get; set; } = true;
            public bool Visible { get; set; } = true;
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

        /// <summary>
        /// drive DO PARAM[INDEX]=VALUE: the device's side, not the host's: sets a value in the device's simulated drive as the
        /// drive itself does (a fault, an alarm entry, a measured value, the load it turns); no reaction to a host's write runs.
        /// </summary>
        private string DriveSide(ushort driveObject, string assignment)
        {
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(assignment, @"^[pr]?(\d+)(?:\[(\d+)\])?=(.+)$");
            if (!match.Success)
                throw new ArgumentException("drive DO PARAM[INDEX]=VALUE: " + assignment);
            ushort number = ushort.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            ushort index = match.Groups[2].Success ? ushort.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : (ushort)0;
            SimulatedDrive drive = ((StandInConnectionService)m_Project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(m_Device.Core);
            SimulatedDrive.Parameter parameter = drive.Find(driveObject, number);
            if (parameter == null || index >= parameter.Values.Length)
                return "drive " + driveObject + " " + assignment + ": no such parameter";
            string text = match.Groups[3].Value;
            parameter.Values[index] = SimulatedDrive.Convert(parameter.Type, text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? (object)long.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture) : text);
            return "drive " + driveObject + " " + assignment.Substring(0, assignment.IndexOf('=')) + " = " + Show(parameter.Values[index]);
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
