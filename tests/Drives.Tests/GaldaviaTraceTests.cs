using System;
using System.Collections.Generic;
using System.Linq;
using HostStandIn;
using Xunit;

namespace Drives.Tests
{
    /// <summary>The GALDAVIA drive's diagnosis extension and trace strategy (011 SystemDiagnosis, Trace), as the start runs them offline and online.</summary>
    public class GaldaviaTraceTests
    {
        /// <summary>
        /// Runs the action tokens in order with a new runner and joins each action's output with a
        /// newline. Run consumes its own tokens and advances i, which is why the loop has no
        /// increment.
        /// </summary>
        private static string Start(Project project, string device, params string[] actions)
        {
            var start = new Start.Actions(project, project.Device(device));
            var output = new List<string>();
            for (int i = 0; i < actions.Length;)
                output.Add(start.Run(actions, ref i));
            return string.Join("\n", output);
        }

        /// <summary>The start's actions on the drive, one run (its trace editor stays open between calls).</summary>
        private static Func<string[], string> Actions(Project project)
        {
            // Created once, outside the lambda, so every call of the returned function reuses this
            // runner and whatever it has connected or opened.
            var start = new Start.Actions(project, project.Device("DriveUnit"));
            return actions =>
            {
                var output = new List<string>();
                for (int i = 0; i < actions.Length;)
                    output.Add(start.Run(actions, ref i));
                // Carriage returns are dropped so that expected strings can use plain newlines.
                return string.Join("\n", output).Replace("\r", "");
            };
        }

        private static SimulatedDrive DriveOf(Project project) =>
            ((StandInConnectionService)project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(project.Device("DriveUnit").Core);

        [Fact]
        public void Diagnose_Online_AnswersFromTheDrivesParameters()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            drive[2, 2139] = 8; // a fault
            // The serial number text sits at offset 32 of p8820, while the function and location
            // texts share p8806 at offsets 0 and 32.
            drive.WriteText(1, 8820, 32, "ST-0815");
            drive.WriteText(1, 8806, 0, "Conveyor");
            drive.WriteText(1, 8806, 32, "Hall 2");
            drive.WriteText(1, 8930, 0, "driveunit");
            // Writes each address byte by byte, from index 0 upward: four indices for each IPv4
            // value and six for the MAC.
            foreach ((ushort p, byte[] bytes) in new[] { ((ushort)8931, new byte[] { 192, 168, 0, 12 }), ((ushort)8932, new byte[] { 192, 168, 0, 1 }),
                ((ushort)8933, new byte[] { 255, 255, 255, 0 }), ((ushort)8935, new byte[] { 0, 28, 6, 171, 205, 239 }) })
                for (ushort i = 0; i < bytes.Length; i++)
                    drive.Write(1, p, i, bytes[i]);

            // All the diagnose actions run in one runner after going online, so the first output
            // line is the connection report. NUL characters are removed before splitting, so only
            // the text is compared.
            string[] output = Start(project, "DriveUnit", "online", "diagnose", "OperatingMode", "diagnose", "DiagComponentStateDetail", "diagnose", "DiagOrderId",
                "diagnose", "DiagSerialNumber", "diagnose", "DiagTagFunction", "diagnose", "DiagTagLocation", "diagnose", "DiagNameOfCPU", "diagnose", "DiagIpAdresse",
                "diagnose", "DiagRouterDefault", "diagnose", "DiagSubNetworkMask", "diagnose", "DiagMacAddress").Replace("\0", "").Split('\n');

            // OperatingMode reports Fault and the component state reports Defective because r2139
            // on DO 2 holds 8; the test does not write the order number to the drive.
            Assert.Equal(new[]
            {
                "DriveUnit: Connected",
                "diagnose OperatingMode = Fault (Normal (0))",
                "diagnose DiagComponentStateDetail = Defective (Normal (0))",
                "diagnose DiagOrderId = 6SL3 210-5FE10-4UF0 (Normal (0))",
                "diagnose DiagSerialNumber = ST-0815 (Normal (0))",
                "diagnose DiagTagFunction = Conveyor (Normal (0))",
                "diagnose DiagTagLocation = Hall 2 (Normal (0))",
                "diagnose DiagNameOfCPU = driveunit (Normal (0))",
                "diagnose DiagIpAdresse = 192.168.0.12 (Normal (0))",
                "diagnose DiagRouterDefault = 192.168.0.1 (Normal (0))",
                "diagnose DiagSubNetworkMask = 255.255.255.0 (Normal (0))",
                "diagnose DiagMacAddress = 00-1C-06-AB-CD-EF (Normal (0))",
            }, output);
        }

        [Fact]
        public void Diagnose_Online_ADriveWithoutFaultOrWarning_IsOk()
        {
            Project project = Sample.Open("GALDAVIA");

            // With r2139 left untouched, the state detail is Ok.
            Assert.Equal("DriveUnit: Connected\ndiagnose DiagComponentStateDetail = Ok (Normal (0))",
                Start(project, "DriveUnit", "online", "diagnose", "DiagComponentStateDetail").Replace("\r", ""));
        }

        [Fact]
        public void Trace_Online_InstallStartUpload_RecordsTheTracedParametersAroundTheFaultTrigger()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            drive[2, 21] = 1500.5f;
            // One runner serves the whole test, so the trace configured here is the one installed
            // and started below.
            Func<string[], string> Run = Actions(project);
            // A cycle of 1 and a duration of 8 give the 8 uploaded samples, two of them before the
            // trigger; OnError makes the fault bit of r2139 the trigger.
            Run(new[] { "online", "trace", "add", "r21", "trace", "add", "r2139", "trace", "recording", "cycle=1", "trace", "recording", "duration=8",
                "trace", "recording", "pretrigger=2", "trace", "mode", "OnError" });

            Assert.Equal("trace install: True, Trace_Job_Ready, record r21, r2139 (32 bits)\ntrace start: activated True, reading True, PreTrigger",
                Run(new[] { "trace", "install", "trace", "start" }));
            // the signals as the drive takes them: parameter << 16 | DO << 10 | index; the fault bit of r2139 triggers
            Assert.Equal((uint)(21 << 16 | 2 << 10), drive[1, 4730]);
            Assert.Equal((uint)(2139 << 16 | 2 << 10), drive[1, 4731]);
            // The fault is set only after the start, so the pretrigger samples record r2139 as 0.
            drive[2, 2139] = 8;
            string upload = Run(new[] { "trace", "upload" });
            Assert.Equal("trace stop: reading stopped True, deactivated True, Stop", Run(new[] { "trace", "stop" }));

            // Each sample line reads index, r21, r2139. The trigger falls at sample 2, which
            // equals the pretrigger count, and it is the first sample to show the fault value 8.
            Assert.StartsWith("trace upload: Complete, 8 sample(s), trigger at 2\n0: 1500.5, 0\n1: 1500.5, 0\n2: 1500.5, 8", upload);
        }

        [Fact]
        public void Trace_Online_ATraceOnTheDrive_BecomesAJobWithTheDrivesConfiguration()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            // a trace installed earlier: the block header, immediate trigger, r21 of DO 2, 6 ms of 1 ms samples, its name
            drive.WriteText(1, 4768, 0, "HSP185V2");
            drive[1, 4768, 10] = 1;
            drive[1, 4730] = 21 << 16 | 2 << 10;
            drive[1, 4720] = 1;
            drive[1, 4721] = 6;
            drive.WriteText(1, 4769, 0, "Earlier");
            drive[2, 21] = 1500.5f;

            // Nothing is configured through the editor here: start and upload work from the trace
            // the drive already holds, read back as a job.
            string output = Actions(project)(new[] { "online", "trace", "start", "trace", "upload" });

            // The immediate trigger puts the trigger at sample 0; 6 ms of 1 ms samples gives 6
            // samples, and each line holds only r21, the one signal.
            Assert.Contains("trace upload: Complete, 6 sample(s), trigger at 0\n0: 1500.5\n", output);
        }

        [Fact]
        public void Diagnose_Offline_TheRegisteredExtensionAnswersEachAttributeWithoutDeviceValues()
        {
            Project project = Sample.Open("GALDAVIA");

            // Without the online action there is no connection, so no connection line is printed
            // and no attribute gets a value.
            string output = Start(project, "DriveUnit", "diagnose", "OperatingMode", "diagnose", "DiagComponentStateDetail", "diagnose", "DiagOrderId",
                "diagnose", "DiagNameOfCPU", "diagnose", "DiagIpAdresse", "diagnose", "DiagRouterDefault", "diagnose", "DiagSubNetworkMask", "diagnose", "DiagMacAddress");

            // The result code differs by attribute, OMSFailure, NotFound or Undefined, and each is
            // -1.
            Assert.Equal(new[]
            {
                "diagnose OperatingMode = (none) (OMSFailure (-1))",
                "diagnose DiagComponentStateDetail = (none) (NotFound (-1))",
                "diagnose DiagOrderId = (none) (NotFound (-1))",
                "diagnose DiagNameOfCPU = (none) (Undefined (-1))",
                "diagnose DiagIpAdresse = (none) (Undefined (-1))",
                "diagnose DiagRouterDefault = (none) (Undefined (-1))",
                "diagnose DiagSubNetworkMask = (none) (Undefined (-1))",
                "diagnose DiagMacAddress = (none) (Undefined (-1))",
            }, output.Split('\n'));
        }

        [Fact]
        public void Diagnose_TheDeviceHasOnlyItsStates_AndAnUnknownAttributeIsNotSupported()
        {
            Project project = Sample.Open("GALDAVIA");
            // Loads the diagnosis extension by its DLC name so that its interface can be called
            // without the start action.
            var extension = (Siemens.Welrator.HwConfiguration.Diagnostic.Online.ISdalExtension)project.Context.DlcManager.Load(
                "Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis.SdalExtension");
            // target is the drive unit's core object and device is its parent.
            Siemens.Automation.ObjectFrame.ICoreObject target = project.Device("DriveUnit").Core, device = target.Parent;

            Assert.True(extension.SupportsAttribute(device, "DiagComponentStateDetail"));
            Assert.False(extension.SupportsAttribute(device, "DiagIpAdresse"));
            Assert.True(extension.SupportsAttribute(target, "DiagInstallationDate"));
            Assert.Equal("diagnose DiagUnknown: not supported", Start(project, "DriveUnit", "diagnose", "DiagUnknown"));
            // Called directly, an unknown attribute yields NotConnected as its result code, while
            // the start action prints it as not supported.
            Assert.Equal(Siemens.Automation.DomainServices.OnlineErrorState.NotConnected, extension.GetAttribute(target, "DiagUnknown", out object value).ResultCode);
            // the device's states come from its head module: the same builders answer for both
            Assert.Equal(extension.GetAttribute(target, "DiagComponentStateDetail", out value).ToString(),
                extension.GetAttribute(device, "DiagComponentStateDetail", out value).ToString());
        }

        [Fact]
        public void Trace_SignalsGrid_AddsPastesAndDeletesSignals_EachAnUndoUnitWithItsText()
        {
            Project project = Sample.Open("GALDAVIA");
            var undo = (UndoManager)project.Context.DlcManager.Load(UndoManager.DlcName);
            TraceEditor editor = TraceEditor.Open(project, project.Device("DriveUnit"));
            // Opening the editor describes the device and lists its errors, and an empty signal
            // list is one of them.
            string opened = editor.Run("open", null);
            // the device as the strategy describes it: its parent's type, its own type, firmware and order number
            Assert.StartsWith("trace open: CyvetraV90 / CyvetraV90 PN V1.0 6SL3 210-5FE10-4UFx", opened);
            Assert.Contains("errors: No signal available", opened);
            var texts = new List<string>();
            // copy creates no undo unit, so after it NextUndo still shows the second add's text;
            // that is why the expected list holds three add texts for two adds.
            foreach (var step in new[] { ("add", "r21"), ("add", "r26"), ("copy", "1"), ("paste", "0"), ("delete", "2") })
            {
                editor.Run(step.Item1, step.Item2);
                texts.Add(undo.NextUndo);
            }

            Assert.Equal(new[] { "r21", "r21" }, editor.Configuration.Signals.Select(s => s.Address));
            // Once signals exist, the description lists no errors.
            Assert.DoesNotContain("errors:", editor.Describe());
            Assert.Equal(new[] { "Signal hinzufügen", "Signal hinzufügen", "Signal hinzufügen", "Signal einfügen", "Signal löschen" }, texts);
            // the pasted signal is a copy with its own id
            Assert.Equal(2, editor.Configuration.Signals.Select(s => s.SignalId).Distinct().Count());
        }

        [Fact]
        public void Trace_SignalsGrid_PasteOntoTheNewRow_AppendsTheCopy()
        {
            Project project = Sample.Open("GALDAVIA");
            TraceEditor editor = TraceEditor.Open(project, project.Device("DriveUnit"));
            editor.Run("add", "r21");
            editor.Run("copy", "1");
            editor.Run("paste", "2"); // row 2 is the grid's new row, which holds no signal
            Assert.Equal(new[] { "r21", "r21" }, editor.Configuration.Signals.Select(s => s.Address));
        }

        [Fact]
        public void Trace_SignalsGrid_AsksBeforeTheFifthSignal_AndTakesNoNinth()
        {
            Project project = Sample.Open("GALDAVIA");
            TraceEditor editor = TraceEditor.Open(project, project.Device("DriveUnit"));
            string[] tags = { "r21", "r26", "r27", "r31" };
            foreach (string tag in tags)
                editor.Run("add", tag);
            Host.Answer = "no";
            try
            {
                Assert.Equal("trace add r21: no new row", editor.Run("add", "r21"));
                Host.Answer = "yes";
                // With "yes", the same four tags are added again, duplicates included, reaching
                // eight signals.
                foreach (string tag in tags)
                    editor.Run("add", tag);
                Assert.Equal(8, editor.Configuration.Signals.Count());
                // A ninth signal is refused even though the answer is still "yes".
                Assert.Equal("trace add r21: no new row", editor.Run("add", "r21"));
            }
            finally
            {
                // Host.Answer is static, so it is reset here to keep this answer from reaching
                // other tests.
                Host.Answer = null;
            }
        }

        [Fact]
        public void Trace_TriggerPage_ModeTagEventAndLimit_AreStoredInTheDeviceData_UndoTextsShowOldAndNewValue()
        {
            Project project = Sample.Open("GALDAVIA");
            var undo = (UndoManager)project.Context.DlcManager.Load(UndoManager.DlcName);
            TraceEditor editor = TraceEditor.Open(project, project.Device("DriveUnit"));
            editor.Run("add", "r21");

            // Each setting pushes one undo unit that names the field with its old and new value:
            // mode and tag start empty, the event starts at Rising signal and the lower limit at
            // 0.
            editor.Run("mode", "OnVar");
            Assert.Equal("Value changed: Trigger Mode:  -> On tag", undo.NextUndo);
            editor.Run("trigger", "r26");
            Assert.Equal("Value changed: Event Variable:  -> r26 DC link voltage smoothed", undo.NextUndo);
            editor.Run("event", "FallingEdge");
            Assert.Equal("Value changed: Trigger Event: Rising signal -> Falling signal", undo.NextUndo);
            editor.Run("threshold", "single=-50");
            Assert.Equal("Update Signal: Untergrenze: 0 -> -50", undo.NextUndo);

            // DeviceData is the serialized trigger: OnVar is stored as 7, the falling edge as 3,
            // and the tag as signal 26 of DO 2.
            string data = editor.Configuration.DeviceData;
            Assert.Contains("<Mode value=\"7\" />", data);
            Assert.Contains("<Signal value=\"26\" />", data);
            Assert.Contains("<DO value=\"2\" />", data);
            Assert.Contains("<Event value=\"3\" />", data);
            Assert.Contains("<SingleThreshold value=\"-50\" />", data);
            // a real-valued tag offers no bit pattern; the immediate mode keeps tag and event
            editor.Run("mode", "Immediately");
            Assert.Equal("Value changed: Trigger Mode: On tag -> Immediately", undo.NextUndo);
            Assert.Contains("<Mode value=\"1\" />", editor.Configuration.DeviceData);
            Assert.Contains("<SignalBitMask value=\"0\" />", editor.Configuration.DeviceData);
            // warnings and faults trigger on their bit (7, 3) of the fault word r2139
            editor.Run("mode", "OnWarning");
            // 128 is 1 << 7, so both pattern and mask select bit 7 of r2139 for a warning.
            Assert.Contains("<Signal value=\"2139\" /><SignalBitIndex value=\"-1\" /><SignalBitPattern value=\"128\" /><SignalBitMask value=\"128\" />", editor.Configuration.DeviceData);
            editor.Run("mode", "OnError");
            // 8 is 1 << 3, the fault bit, for OnError.
            Assert.Contains("<SignalBitPattern value=\"8\" /><SignalBitMask value=\"8\" />", editor.Configuration.DeviceData);
        }
        [Fact]
        public void Trace_TriggerPage_BitPatternButtons_StepABitFromIgnoredToOneToZero()
        {
            Project project = Sample.Open("GALDAVIA");
            var undo = (UndoManager)project.Context.DlcManager.Load(UndoManager.DlcName);
            TraceEditor editor = TraceEditor.Open(project, project.Device("DriveUnit"));
            editor.Run("add", "r21");
            editor.Run("mode", "OnVar");
            editor.Run("trigger", "r2139");
            editor.Run("event", "EqualBitPattern");

            // A first press on bit 3 sets it to one: pattern 8, mask 8.
            editor.Run("bit", "3");
            Assert.Contains("<SignalBitPattern value=\"8\" /><SignalBitMask value=\"8\" />", editor.Configuration.DeviceData);
            Assert.Equal("Change Bit Pattern", undo.NextUndo);
            // A second press on bit 3 makes it zero, so it stays in the mask but leaves the
            // pattern. Bit 0 then becomes one, giving pattern 1 and mask 8 | 1 = 9.
            editor.Run("bit", "3");
            editor.Run("bit", "0");
            Assert.Contains("<SignalBitPattern value=\"1\" /><SignalBitMask value=\"9\" />", editor.Configuration.DeviceData);
            // The EqualBitPattern event is stored as 6.
            Assert.Contains("<Event value=\"6\" />", editor.Configuration.DeviceData);
        }
    }
}
