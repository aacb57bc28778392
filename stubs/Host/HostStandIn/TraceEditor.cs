// Stand-in for the host framework: the trace editor on one device: its strategy, a configuration with the device logic's pages, and the trace job on the device.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication.PropertyEditor;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.TechTrace.Editor.Interfaces.Strategy;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement.Data.Serializer;

namespace HostStandIn
{
    /// <summary>
    /// Opens the device type's registered trace strategy (TraceStrategy) on the device and a configuration whose
    /// device logic shows its property pages (the controls the page layout names, created by calling the page's
    /// target objects); steps act on those controls as a user does, or run the trace job on the device.
    /// </summary>
    public class TraceEditor
    {
        private readonly Project m_Project;
        private readonly ITraceDeviceStrategy m_Strategy;
        private readonly Form m_Window = new Form { Text = "Trace" };
        private ITraceDeviceJobLogic m_Job;
        private TraceRecord m_Record;

        public TraceRecord Configuration { get; }
        public ITraceDeviceConfigurationLogic Logic { get; }

        private TraceEditor(Project project, StandInConfigObject device)
        {
            m_Project = project;
            string strategy = (string)project.Registry.Entries(Project.DeviceType(device), "TraceStrategy").First().Attribute("class");
            m_Strategy = (ITraceDeviceStrategy)project.Context.DlcManager.Load(strategy);
            Configuration = new TraceRecord("Trace_1", device.Core);
            m_Strategy.Initialize(device.Core, CreateOnlineJob, job => { if (job == m_Job) m_Job = null; });
            Logic = m_Strategy.CreateConfigurationLogic();
            // the configuration is part of the project: each change is stored as the device's attribute (one undoable write)
            Logic.DeviceDataChanged += (sender, e) =>
            {
                Configuration.DeviceData = WriteDeviceData(Logic);
                device.AttributeAccess.SetAnyAttribute("TraceConfiguration." + Configuration.ConfigurationName, Configuration.Save());
            };
            Logic.ReadConfiguration(Configuration, false);
            ShowPages();
        }

        public static TraceEditor Open(Project project, StandInConfigObject device) => new TraceEditor(project, device);

        /// <summary>A job for the trace the strategy found on the device, with a record of that name.</summary>
        private ITraceDeviceJobLogic CreateOnlineJob(string name)
        {
            m_Record = TraceRecord.Transient(name, Configuration.DeviceCoreObject);
            m_Job = m_Strategy.CreateJobLogic();
            m_Job.ReadRecord(m_Record, true);
            return m_Job;
        }

        private static string WriteDeviceData(ITraceDeviceLogic logic)
        {
            var text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                logic.WriteDeviceData(writer, WriteDeviceDataReason.Save);
            return text.ToString();
        }

        /// <summary>Each page the device logic describes: its layout names per control the target object and method that fill it.</summary>
        private void ShowPages()
        {
            var descriptions = (IEnumerable<IPvcContentDescriptionEx>)((IPropertyContainer)Logic)["PvcContentDescriptions"].PropertyValue;
            int y = 0;
            foreach (IPvcContentDescriptionEx description in descriptions)
            {
                IReadOnlyDictionary<string, object> targets = description.CreateTargetObjects(m_Project.Context, new PropertyPageConfiguration());
                foreach (XmlElement control in description.XmlNode.SelectNodes("//Control"))
                {
                    var panel = new Panel { Name = control.GetAttribute("name"), Location = new System.Drawing.Point(0, y), Size = new System.Drawing.Size(1000, 300), AutoSize = true };
                    m_Window.Controls.Add(panel);
                    object target = targets[control.GetAttribute("target")];
                    target.GetType().GetMethod(control.GetAttribute("method")).Invoke(target, new object[] { panel });
                    y += panel.Height;
                }
            }
            m_Window.Size = new System.Drawing.Size(1000, Math.Max(y, 300));
            m_Window.ShowInTaskbar = false;
            m_Window.Show(); // the pages set themselves up when their controls are created
            Application.DoEvents();
        }

        /// <summary>Whether the step takes an argument.</summary>
        public static bool TakesArgument(string step) =>
            new[] { "add", "copy", "cut", "paste", "delete", "mode", "trigger", "event", "bit", "threshold", "recording" }.Contains(step);

        /// <summary>
        /// Steps: add PARAM (types it into the signal grid's new row), copy/cut/delete N (row N), paste [N] (over row N,
        /// or at the end with 0), mode/event NAME (picks the trigger mode or event), trigger PARAM (types the trigger tag),
        /// bit N (clicks bit N of the trigger's bit pattern), threshold single|lower|upper=VALUE (types the event's limit),
        /// recording cycle|duration|pretrigger=VALUE (sets the recording's field, in ms, as its up/down buttons do);
        /// signals prints the configuration; install, start, stop and upload run the trace job on the device.
        /// </summary>
        public string Run(string step, string argument)
        {
            Grid grid = Find<Grid>(m_Window).FirstOrDefault();
            switch (step)
            {
                case "open":
                    return "trace open: " + m_Strategy.DeviceCategory + " / " + m_Strategy.DeviceType + " " + m_Strategy.DeviceFirmwareVersion
                        + " " + m_Strategy.DeviceOrderNumber + "; " + Describe();
                case "signals":
                    break;
                case "add":
                    System.Windows.Forms.TextBox editor = grid.BeginEdit(grid.Columns[0].Identifier, null);
                    if (editor == null)
                        return "trace add " + argument + ": no new row";
                    editor.Text = argument;
                    Leave(editor);
                    break;
                case "copy":
                case "cut":
                case "paste":
                case "delete":
                    int row = int.Parse(argument, CultureInfo.InvariantCulture) - 1;
                    grid.SelectionManager.ClearSelection();
                    if (row >= 0)
                        grid.SelectionManager.CreateSelection(AreaDescription.AllColumns, new[] { grid.Rows[row].Identifier });
                    if (step == "copy") grid.GridCutCopyPaste.Copy();
                    else if (step == "cut") grid.GridCutCopyPaste.Cut();
                    else if (step == "paste") grid.GridCutCopyPaste.Paste();
                    else grid.Delete();
                    break;
                case "mode":
                case "event":
                    var combo = (ComboBox)Find<Control>(m_Window).First(c => c.Name == (step == "mode" ? "comboBoxTriggerMode" : "comboBoxTriggerEvent"));
                    int index = combo.Items.Cast<object>().ToList().FindIndex(o => Convert.ToString(o.GetType().GetProperty("Id")?.GetValue(o)) == argument);
                    combo.SelectedIndex = index >= 0 ? index : throw new ArgumentException("The trigger page offers no " + step + " " + argument);
                    break;
                case "bit":
                    ((Button)Find<Control>(m_Window).First(c => c.Name == "bit" + argument && c.Visible)).PerformClick();
                    break;
                case "threshold":
                    string[] bound = argument.Split('=');
                    Control box = Find<Control>(m_Window).First(c => string.Equals(c.Name, "textBox" + bound[0] + "Threshold", StringComparison.OrdinalIgnoreCase));
                    box.Text = bound[1];
                    Leave(box);
                    break;
                case "recording":
                    string[] field = argument.Split('=');
                    var upDown = (NumericUpDown)Find<Control>(m_Window).First(c => string.Equals(c.Name, "numericUpDown" + field[0], StringComparison.OrdinalIgnoreCase));
                    upDown.Value = decimal.Parse(field[1], CultureInfo.InvariantCulture);
                    Leave(upDown);
                    break;
                case "trigger":
                    Control tag = Find<Control>(m_Window).First(c => c.Name == "TriggerTag");
                    tag.Text = argument;
                    Leave(tag);
                    break;
                case "install":
                    Configuration.DeviceData = WriteDeviceData(Logic);
                    m_Record = Configuration.CreateRecord();
                    m_Job = m_Strategy.CreateJobLogic();
                    m_Job.ReadRecord(m_Record, false);
                    return "trace install: " + m_Job.InstallJob() + ", " + m_Record.JobState + ", record "
                        + string.Join(", ", m_Record.RecordSignals.Select(s => s.Address + (s.ExpandedRecordSignals.Any() ? " (" + s.ExpandedRecordSignals.Count() + " bits)" : "")));
                case "start":
                    bool activated = m_Job.ActivateJob();
                    return "trace start: activated " + activated + ", reading " + m_Job.StartReadJob() + ", " + m_Record.JobState;
                case "stop":
                    bool stopped = m_Job.StopReadJob();
                    return "trace stop: reading stopped " + stopped + ", deactivated " + m_Job.DeactivateJob() + ", " + m_Record.JobState;
                case "upload":
                    return Upload();
                default:
                    throw new ArgumentException("Unknown trace step " + step);
            }
            return "trace " + step + (argument != null ? " " + argument : "") + ": " + Describe();
        }

        /// <summary>The configuration's signals, the device data's trigger settings, the logic's errors and the undo list's next text.</summary>
        public string Describe()
        {
            var text = new StringBuilder();
            Configuration.DeviceData = WriteDeviceData(Logic); // as the host stores the configuration
            text.Append(string.Join(", ", Configuration.Signals.Select((s, i) => (i + 1) + " " + s)));
            if (Configuration.DeviceData != null)
            {
                var data = new XmlDocument();
                data.LoadXml(Configuration.DeviceData);
                text.Append("; trigger: " + string.Join(" ", data.SelectNodes("//Trigger/*").Cast<XmlElement>()
                    .Where(e => new[] { "Mode", "Signal", "Event", "SignalBitMask", "SignalBitPattern", "SingleThreshold", "LowerThreshold", "UpperThreshold" }.Contains(e.Name))
                    .Select(e => e.Name + "=" + e.GetAttribute("value"))));
            }
            string errors = string.Join(", ", Logic.ErrorDescriptions.Select(e => e.ToString()));
            if (errors.Length > 0)
                text.Append("; errors: " + errors);
            var undo = (UndoManager)m_Project.Context.DlcManager.Load(UndoManager.DlcName);
            return text + "; undo: " + undo.NextUndo;
        }

        /// <summary>Waits (up to 10 s) until the job's record is complete and its samples are read; prints them.</summary>
        private string Upload()
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end && (m_Record.JobState != TraceJobState.Complete || m_Record.Samples.Count < m_Record.SampleLimit || m_Record.SampleLimit == 0))
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return "trace upload: " + m_Record.JobState + ", " + m_Record.Samples.Count + " sample(s), trigger at " + m_Record.TriggerIndex
                + string.Concat(m_Record.Samples.Take(3).Select(s => Environment.NewLine + s.Index + ": " + string.Join(", ", s.Values)));
        }

        /// <summary>The user leaves a field: the control's leave and validation, as focus moving on does.</summary>
        public static void Leave(Control control)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(Control).GetMethod("OnLeave", flags).Invoke(control, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnValidating", flags).Invoke(control, new object[] { new CancelEventArgs() });
            typeof(Control).GetMethod("OnValidated", flags).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static IEnumerable<T> Find<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(Find<T>(c)));
    }
}
