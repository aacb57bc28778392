/*
 * These tests cover the sample project's GaNDrive_1 module, the PN_IO device's isochronous times
 * and an editor command's target. xUnit creates a new instance for each test, and the field
 * initializer opens a new sample project each time. Offline behaviour is checked through Call,
 * which invokes the device's registered methods. Start actions run through Run or Sample.Run, and
 * the tests check output text, project attributes, undo entries and logged messages. The online
 * tests get the simulated drive with Online(), set its cells, and go online as a separate action.
 * They then read pages, toolbar commands and the ACF's state observer, which is reached by
 * reflection, and finish by going offline.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using HostStandIn;
using Siemens.Automation.CommonServices;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Xunit;

namespace Drives.Tests
{
    public class Hsp0311Tests
    {
        /// <summary>
        /// The undo entry that DCSetParameters is expected to leave on top of the undo stack.
        /// </summary>
        private const string SaveParameter = "Siemens.Welrator.Evvaza.HSP0311.SaveParameter";
        private readonly Project m_Project = Sample.Open("HSP0311");
        private StandInConfigObject Drive => m_Project.Device("GaNDrive_1");
        /// <summary>
        /// The undo manager is loaded by its DLC name each time it is used.
        /// </summary>
        private UndoManager Undo => (UndoManager)m_Project.Context.DlcManager.Load(UndoManager.DlcName);

        private IMethodData Call(StandInConfigObject device, string name, params KeyValuePair<string, object>[] arguments)
        {
            // Arguments are added in the order given, and a null value is passed for a parameter
            // that is read.
            IMethodData data = device.EvvazaBasicsFacade.CreateMethodData(name);
            foreach (KeyValuePair<string, object> argument in arguments)
                data.Arguments.Add(argument.Key, argument.Value);
            // CallMethod returns false for a name the device does not know, so the assertion
            // reports which method was missing.
            Assert.True(device.BaseActions.CallMethod(data), name + " is registered");
            return data;
        }

        private static KeyValuePair<string, object> Arg(string key, object value) => new KeyValuePair<string, object>(key, value);

        private string Run(params string[] actions)
        {
            int i = 0;
            // Start.Actions.Run reads the actions from index i onward and advances i through the
            // ref parameter; the index it ends at is not used here.
            return new Start.Actions(m_Project, Drive).Run(actions.ToList(), ref i);
        }

        [Fact]
        public void ParameterMethods_ReadTheDescriptionDefault_WriteAndSaveTheValue_AsAnUndoableSave()
        {
            // 0.3 is the value read when the project holds no value of its own for p1460.
            Assert.Equal(0.3f, Call(Drive, "DCGetParameters", Arg("1460", null)).ReturnValue);

            // A double 0.5 is passed in and read back below as the float 0.5f.
            Assert.Equal(true, Call(Drive, "DCSetParameters", Arg("1460", 0.5)).ReturnValue);

            Assert.Equal(0.5f, Call(Drive, "DCGetParameters", Arg("1460", null)).ReturnValue);
            // The written value lives in the device's GaNDrive_Parameters blob attribute.
            Assert.NotEmpty(((CoreBlob)Drive.Core.Attributes["GaNDrive_Parameters"]).Data);
            Assert.Equal(SaveParameter, Undo.NextUndo);
            Undo.Undo();
            // Undoing the save removes the attribute entirely; it does not just restore the old
            // bytes.
            Assert.False(Drive.Core.Attributes.ContainsKey("GaNDrive_Parameters"));
        }

        [Fact]
        public void Online_OperationValuesShowTheSimulatedDrive_Offline()
        {
            var online = (OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName);
            SimulatedDrive device = ((StandInConnectionService)m_Project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(Drive.Core);
            // 1500 exists only on the drive, so the field shows it only if the page reads online.
            device[2, 61] = 1500f;

            Assert.True(online.GoOnline(Drive.Core));
            StandInConfigObject onlineDrive = ((CoreObject)online.FindOnlineObject(Drive.Core)).ConfigObject;
            using (Control page = EditorPages.CreatePage(m_Project, onlineDrive, "HSP311Control_OperationValues"))
            {
                // The page's single child is the panel; the speed field is its non-public
                // edit_p0063.
                Control panel = page.Controls[0];
                var speed = (Control)panel.GetType().GetField("edit_p0063", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                Assert.True(GaldaviaTests.Wait(() => speed.Text.StartsWith("1500")), "p61 shows the drive's value, not the project's " + Drive.Core.Attributes["Id_p61_ActualSpeedValue"]);
            }

            Assert.True(online.GoOffline(Drive.Core));
            // After going offline, the online object no longer exists.
            Assert.Null(online.FindOnlineObject(Drive.Core));
        }

        private const string Toolbar = "Siemens.Welrator.HwConfiguration.EditorSupport.Toolbar.HSP311.";

        /// <summary>The simulated drive of the sample module.</summary>
        private SimulatedDrive Online()
        {
            // Returns the simulated drive without going online; going online is a separate
            // "online" action.
            return ((StandInConnectionService)m_Project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(Drive.Core);
        }

        /// <summary>The state observer the drive's ACF hands to its panels.</summary>
        private static object StateObserver(StandInConfigObject device)
        {
            object acf = device.AcfManager.GetAcfByName("AcfGaNDrive");
            // The observer is looked up on each call through the ACF's ISymbols interface.
            return acf.GetType().GetInterfaces().Single(i => i.Name == "ISymbols").GetProperty("StateObserver").GetValue(acf);
        }

        /// <summary>The drive state the state observer holds now (its flags' names).</summary>
        private string DriveState()
        {
            object observer = StateObserver(Drive);
            return observer.GetType().GetProperty("DriveState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(observer).ToString();
        }

        [Fact]
        public void StateObserver_OfASecondModule_FollowsItsOwnDrive()
        {
            SimulatedDrive device = Online();
            // 0x000F has bit 3 (value 8) set. The status-word test reads bit 3 of p967 as the
            // fault.
            device[2, 967] = 0x000F;
            // another module of this type, whose observer was asked first (as its open page does)
            StateObserver(Sample.Open("HSP0311").Device("GaNDrive_1"));

            // The other project's observer was created first, yet this module's observer must
            // still follow this module's own drive.
            Run("online");

            Assert.True(GaldaviaTests.Wait(() => DriveState().Contains("Fault")), DriveState());
            Run("offline");
            Assert.Equal("Offline", DriveState());
        }

        [Fact]
        public void Online_AValueWrittenFromTheDriveOptimizationPage_ReachesTheDrive_AndIsReadBack()
        {
            SimulatedDrive device = Online();

            string shown = Sample.Run(m_Project, "GaNDrive_1", "ok", "online", "page", "HSP311Control_CommissioningDriveOptimization",
                "enter", "textBox_p1460=0.7", "click", "regelparam_transfer", "png", Sample.Png(),
                "page", "HSP311Control_CommissioningDriveOptimization", "png", Sample.Png(), "offline");

            // The drive holds the float 0.7f that was entered and transferred.
            Assert.Equal(0.7f, device[2, 1460]);
            // the page reads the drive's value back into its read-back field
            Assert.Contains("png\n  GaNDrive_1.Id_p1460_SpeedContr_PropGain_IBNread = 0.699999988079071\n", shown);
        }

        [Fact]
        public void ToolbarCommands_DisabledOffline_OnlineTheStateObserverShowsTheDrivesFault_UntilQuitErrorsAcknowledgesIt_RamToRomSaves()
        {
            SimulatedDrive device = Online();
            device[2, 967] = 0x000F;
            // While offline, the toolbar command reports itself as disabled and does not run.
            Assert.Equal("command " + Toolbar + "QuitErrors: disabled", Run("command", Toolbar + "QuitErrors"));

            Run("online");
            Assert.True(GaldaviaTests.Wait(() => DriveState().Contains("Fault")), DriveState());
            // Messages are counted from here, so that only the ones the two commands log get
            // checked.
            int logged = FeedbackContext.Messages.Count;
            StandInConfigObject onlineDrive = ((CoreObject)((OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName)).FindOnlineObject(Drive.Core)).ConfigObject;
            using (Control page = EditorPages.CreatePage(m_Project, onlineDrive, "HSP311Control_Diag_ZSW"))
            {
                // Field is used because the page's controls carry no Name and can only be found by
                // their field name.
                var fault = (LED)Field(page, "led_p0967_3");
                Assert.True(GaldaviaTests.Wait(() => fault.State), "the status word page's fault LED shows bit 3 of the drive's p967");

                Assert.Equal("command " + Toolbar + "QuitErrors = Success", Run("command", Toolbar + "QuitErrors"));
                // Acknowledging clears bit 3: 0x000F becomes 0x0007, and bits 0 to 2 remain.
                Assert.Equal((ushort)0x0007, device[2, 967]);
                Assert.True(GaldaviaTests.Wait(() => !DriveState().Contains("Fault") && !fault.State), DriveState());
                // Bit 2 of 0x0007 is still set, so its LED stays on.
                Assert.True(((LED)Field(page, "led_p0967_2")).State);
            }
            // The three remaining bits show up as the ReadyTurnOn, ReadyToRun and Running flags,
            // along with Online.
            Assert.Equal("Online, ReadyTurnOn, ReadyToRun, Running", DriveState());
            device[2, 1460] = 0.9f;
            Assert.Equal("command " + Toolbar + "RAMtoROM = Success", Run("command", Toolbar + "RAMtoROM"));
            // The command cell p971 reads 0 once RAMtoROM has finished.
            Assert.Equal((ushort)0, device[2, 971]);
            // the drive's permanent memory holds what it had in RAM
            Assert.True(device.Restore("Factory") && device.Restore("ROM"));
            Assert.Equal(0.9f, device[2, 1460]);
            // Exactly these two messages, in this order, are logged by the two commands.
            Assert.Equal(new[] { "GaNDrive.Messages Text_FunctionFinished: Text_QuitErrors, GaNDrive_1, ", "GaNDrive.Messages Text_FunctionFinished: Text_ProgCaptRamToRom, GaNDrive_1, " },
                FeedbackContext.Messages.Skip(logged).Select(m => m.Text));

            Run("offline");
            // After going offline, the command is disabled again.
            Assert.Equal("command " + Toolbar + "RAMtoROM: disabled", Run("command", Toolbar + "RAMtoROM"));
        }

        [Fact]
        public void DriveCommandSequence_RunsEachFunctionOnTheDrive_InOrder()
        {
            SimulatedDrive device = Online();
            // These values differ from what the functions leave behind: p1460 0.9, p2111 3, and
            // 7016 at index 1 of p947.
            device[2, 1460] = 0.9f;
            device[2, 2111] = 3;
            device[2, 947, 1] = 7016;
            Run("online");
            object acf = Drive.AcfManager.GetAcfByName("AcfGaNDrive");
            // Execute is picked from the IDriveCommand interface by name, by its two parameters,
            // and by a first parameter of type IList<string>; null is passed as the second
            // argument.
            MethodInfo execute = acf.GetType().GetInterfaces().Single(i => i.Name == "IDriveCommand").GetMethods()
                .Single(m => m.Name == "Execute" && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType == typeof(IList<string>));
            int logged = FeedbackContext.Messages.Count;
            // the command parameters of the functions, as the drive sees them written
            ushort[] commands = { 2111, 952, 9700, 9701, 340, 970, 971, 972, 3981 };
            // The callbacks lock the list because the drive answers writes on its own thread.
            var written = new List<ushort>();
            foreach (ushort number in commands)
                device.OnWrite(number, (d, o, i) => { lock (written) written.Add(number); });

            // The nine functions run in the order listed.
            execute.Invoke(acf, new object[] { new List<string> { "ClearWarnings", "ClearAlarms", "SafetyCopyParams", "SafetyReinitParams", "CalcControlSettings", "ResetToFactory", "RamToRom", "ResetDrive", "QuittAlarms" }, null });

            // ResetToFactory puts p1460 back to its 0.3.
            Assert.Equal(0.3f, device[2, 1460]);
            Assert.Equal((ushort)0, device[2, 2111]);
            Assert.Equal((ushort)0, device[2, 947, 1]);
            // Distinct keeps the first occurrence of each number, so equality with commands proves
            // that each command parameter was first written in the functions' order.
            Assert.Equal(commands, written.Distinct());
            // Of the nine functions, only QuittAlarms logs a finished message.
            Assert.Equal("GaNDrive.Messages Text_FunctionFinished: Text_QuitErrors, GaNDrive_1, ", FeedbackContext.Messages.Skip(logged).Single().Text);
            Run("offline");
        }

        [Fact]
        public void OnlineFunctionResetToFactory_FromTheStart_ResetsTheDrivesParameters_TheCompareShowsItsIdentity()
        {
            SimulatedDrive device = Online();
            device[2, 1460] = 0.9f;

            string shown = Sample.Run(m_Project, "GaNDrive_1", null, "online", "function", "DiagFctResetToFactory", "method", "getDownloadCompareState", "offline");

            Assert.Equal(0.3f, device[2, 1460]);
            // The whole output is compared. The compare row shows the drive's V1.0.0 against the
            // project's V1.0 with code 0, and two (null) rows follow.
            Assert.Equal(string.Join("\n", "GaNDrive_1: Connected", "function DiagFctResetToFactory done",
                "method getDownloadCompareState = [Text_order_number,\t6BK1 136-6AB00-0BU0,\t6BK1 136-6AB00-0BU0,\t0, Text_Firmware_version,\tV1.0.0,\tV1.0,\t0, (null), (null)]",
                "GaNDrive_1: Offline"), shown);
        }

        [Fact]
        public void DownloadCompareState_ReportsOrderNumberAndFirmwareOfTheProject_WithoutOnlineValues()
        {
            var rows = (string[])Call(Drive, "getDownloadCompareState").ReturnValue;
            var extended = (string[])Call(Drive, "getExtendedDownloadCompareState", Arg("OnlineTarget", Drive)).ReturnValue;

            // When offline, the drive's column is empty, and the codes are -1 for the order number
            // and -4 for the firmware.
            Assert.Equal("Text_order_number,\t,\t6BK1 136-6AB00-0BU0,\t-1", rows[0]);
            Assert.Equal("Text_Firmware_version,\t,\tV1.0,\t-4", rows[1]);
            // A third, null row ends the array.
            Assert.Null(rows[2]);
            // The extended compare, given the device itself as OnlineTarget, yields the same rows.
            Assert.Equal(rows, extended);
            // A null OnlineTarget gives a null result rather than rows.
            Assert.Null(Call(Drive, "getExtendedDownloadCompareState", Arg("OnlineTarget", null)).ReturnValue);
        }

        [Fact]
        public void Print_FromTheStart_PrintsTheSafetySectionsOfTheEnabledFunctions_WithTheValuesAndDescriptionTexts()
        {
            // Both parameters are written in one call: 9799 = 7 and 9501 = 1.
            Call(Drive, "DCSetParameters", Arg("9799", 7), Arg("9501", 1));

            // The print lists 9799 with its new 7, and exactly one safety function as "yes".
            Assert.Equal(string.Join("\n", "print GaNDrive_1", "  Text_SI_ChangeLog", "    Safety parameter 9799: 7 ", "    Safety parameter 9781: 0 ",
                "  Text_SI_Function", "    Safe motion monitoring: yes", "    Safe stop 1: no", "    Safe brake control: no", "    Safe torque off: no", "    Safe limited speed: no",
                "  Text_PS_Communicaion", "    Safety parameter 9613: 0 ", "    Safety parameter 9610: 0 ", "    Safety parameter 9611: 0 ", "    Safety parameter 9615: 0 "),
                Run("print"));
        }

        [Fact]
        public void IsochronousTiTo_IsCalculatedFromTheStationsSubmodulesAndTheControllersSendClock()
        {
            StandInConfigObject ioDevice = m_Project.Device("PN_IO");
            // The controller's interface is passed as MasterInterfaceSubmodule.
            StandInConfigObject controller = m_Project.Find("PLC_1/PN_IF").ConfigObject;

            // The calculation reports true and writes its times as attributes of the IO device.
            Assert.Equal(true, Call(ioDevice, "IODeviceCalculateTiTo", Arg("MasterInterfaceSubmodule", controller)).ReturnValue);

            // Each time is stored as a long, so the expected values are long literals for
            // Assert.Equal.
            Assert.Equal(250L, ioDevice.Core.Attributes["PnIsoTi"]);
            Assert.Equal(375L, ioDevice.Core.Attributes["PnIsoTo"]);
            Assert.Equal(1000000L, ioDevice.Core.Attributes["PnIsoTiRanges"]);
            Assert.Equal(125L, ioDevice.Core.Attributes["PnIsoT_IO_BASE"]);
        }

        [Fact]
        public void IsochronousTiTo_StoresTheInterfacesOutputValidTime()
        {
            StandInConfigObject ioDevice = m_Project.Device("PN_IO");
            // A uint 125 is supplied and read back below as the long 125L.
            ioDevice.Core.Attributes["PnIsoToValid"] = 125u;

            Assert.Equal(true, Call(ioDevice, "IODeviceCalculateTiTo", Arg("MasterInterfaceSubmodule", m_Project.Find("PLC_1/PN_IF").ConfigObject)).ReturnValue);

            Assert.Equal(125L, ioDevice.Core.Attributes["PnIsoT_IO_OutputValid"]);
        }

        [Fact]
        public void IsochronousTiTo_OfANonIsochronousInterface_LeavesItsTimes()
        {
            StandInConfigObject ioDevice = m_Project.Device("PN_IO");
            // With PnIsochron false and no master interface, the call still returns true but
            // writes no times.
            ioDevice.Core.Attributes["PnIsochron"] = false;

            Assert.Equal(true, Call(ioDevice, "IODeviceCalculateTiTo", Arg("MasterInterfaceSubmodule", null)).ReturnValue);

            Assert.False(ioDevice.Core.Attributes.ContainsKey("PnIsoTi"));
        }

        [Fact]
        public void EditorCommandOfTheDevice_IsRedirectedToItsTargetData()
        {
            // Editors opened earlier are skipped by counting them first.
            int before = StarterObjectCommandTarget.OpenedEditors.Count;

            Assert.Equal("command BasicsBrowsing.PnvStarterObjectDiagnosticsEditor = Success", Run("command", "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor"));

            KeyValuePair<string, ICoreObject> opened = StarterObjectCommandTarget.OpenedEditors.Skip(before).Single();
            Assert.Equal("BasicsBrowsing.PnvStarterObjectDiagnosticsEditor", opened.Key);
            // The editor opens on the TargetData child, not on the device the command was given
            // for.
            Assert.Same(m_Project.Find("Station_1/GaNDrive_1/TargetData"), opened.Value);
        }

        /// <summary>The designer leaves the controls unnamed: the control in the field of that name of the page or a control on it.</summary>
        private static Control Field(Control root, string name)
        {
            // Searches breadth first, starting with root, and returns the value of the first
            // control whose type declares a field of that name. Nearer controls therefore win over
            // deeper ones.
            var pending = new Queue<Control>(new[] { root });
            while (pending.Count > 0)
            {
                Control control = pending.Dequeue();
                FieldInfo field = control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (Control)field.GetValue(control);
                foreach (Control child in control.Controls)
                    pending.Enqueue(child);
            }
            // No control in the tree declares the field.
            throw new KeyNotFoundException(name);
        }

        [Fact]
        public void Online_TheDriveOptimizationPagesControllerCalculation_OfTheEnteredLoadInertia_IsTransferredToTheDrive()
        {
            SimulatedDrive device = Online();

            // p1398 = 25 is entered, the controller calculation is run and confirmed with
            // TransmitButton, and the values are transferred to the drive.
            string shown = Sample.Run(m_Project, "GaNDrive_1", "ok", "online", "page", "HSP311Control_CommissioningDriveOptimization",
                "enter", "textBox_p1398=25", "click", "regelparam_calc", "click", "TransmitButton", "click", "regelparam_transfer", "png", Sample.Png(), "offline");

            // the dialog calculates the speed controller from the entered inertia into the online fields; the transfer writes them
            Assert.Contains("\n  GaNDrive_1.Id_p1460_SpeedContr_PropGain = 0.003097\n", shown);
            // the drive answers writes on its own thread; p1398 itself is not checked: the page's cyclic read of the drive's p1398
            // may overwrite the typed inertia before the transfer (the calculation took it already)
            Assert.True(GaldaviaTests.Wait(() => 0.003097f.Equals(device[2, 1460])), System.Convert.ToString(device[2, 1460]));
        }

        [Fact]
        public void Online_CommissioningIdentifications_FromTheStart_PolePairsOfTheMotor_InertiaOfTheDrivesLoad()
        {
            SimulatedDrive device = Online();
            // The 5 in p314 shows up after identification in p30014.
            device[2, 314] = (ushort)5;
            // the drive stays in commissioning mode; the user waits for the job's end and the load inertia's mark (read back from the drive)
            string[] identify = { "page", "HSP311Control_CommissioningIdentEncPoles", "wait", "radioButton_CSD", "click", "radioButton_CSD", "wait", "buttonStartControlledSystemDetection",
                "click", "buttonStartControlledSystemDetection", "wait", "button_SaveMeasuredData", "wait", "sysValMotorLoadMomentInertia.EncVal_TransferredPanel",
                "click", "button_WriteToOfflinePrj", "png", Sample.Png() };

            // the status word page reads the switching-on-inhibited bit the commissioning page asks for; two loads set on the drive's side
            string shown = Sample.Run(m_Project, "GaNDrive_1", "yes", new[] { "online", "page", "HSP311Control_Diag_ZSW", "png", Sample.Png(),
                "page", "HSP311Control_CommissioningIdentEncPoles", "click", "buttonStartModuleConnection", "wait", "buttonStartEncDetection", "click", "buttonStartEncDetection", "wait", "buttonSaveDetectedValues", "png", Sample.Png(),
                "drive", "2", "p1398=2" }.Concat(identify).Concat(new[] { "drive", "2", "p1398=5" }).Concat(identify).Concat(new[] { "offline" }).ToArray());

            // the drive's encoder (the object's) and its motor's pole pairs: identified in commissioning mode
            Assert.Equal((ushort)5, device[2, 30014]);
            // the detected total inertia is the drive's J (p341 + p2725 + p1398) within the trace's mA rounding (the current J·α/Kt at the
            // curve's 1000 rpm/s, Kt = p316 · 0.707 / 1000), split as the page does: rotor and gear as they are, the rest is the load
            double[] detected = Regex.Matches(shown, @"TotalDetectedInertia_CSD = (\S+)").Cast<Match>().Select(m => double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
            // One detection comes from each of the two identification runs: the first with p1398 =
            // 2, the second with p1398 = 5.
            Assert.Equal(2, detected.Length);
            // The loads 2.0 and 5.0 pair with the detections in run order.
            foreach ((double load, double total) in new[] { 2.0, 5.0 }.Zip(detected, (load, total) => (load, total)))
            {
                // For a load of 2: inertia = 2.00001. 2.00001 / 10000 × 2π × 1000 / 60 = 0.020944.
                // Dividing by 240 × 0.707 / 1000 = 0.16968 gives 0.12343, and × 1000 gives about
                // 123.4. For a load of 5, current is about 308.6.
                double inertia = 1e-5 + load, current = inertia / 10000 * 2 * Math.PI * 1000 / 60 / (240 * 0.707 / 1000) * 1000;
                // The allowed error is half a unit of current relative to the inertia: about ±0.4
                // % for a load of 2 and ±0.16 % for a load of 5.
                Assert.InRange(total, inertia * (1 - 0.5 / current), inertia * (1 + 0.5 / current));
            }
            // The project's load inertia is the second detection minus 1e-5, to four decimals.
            Assert.Equal(detected[1] - 1e-5, (double)Drive.Core.Attributes["Id_p1398_Motor_Load_MomentInertia"], 4);
        }

        [Fact]
        public void Online_IdentifiedValues_WrittenToAProjectWithoutOneOfTheirParameters_TheOthersAreWritten()
        {
            Online();
            // The device goes online before p341 is removed, and the run below continues on that
            // same connection.
            Run("online");
            // a project without the rotor inertia, a checked row written before the load inertia
            Drive.Core.Attributes.Remove("Id_p341_Motor_Rotor_Inertia_Moment");

            Sample.Run(m_Project, "GaNDrive_1", "yes", "drive", "2", "p1398=2", "page", "HSP311Control_Diag_ZSW", "png", Sample.Png(),
                "page", "HSP311Control_CommissioningIdentEncPoles", "click", "buttonStartModuleConnection", "wait", "radioButton_CSD", "click", "radioButton_CSD",
                "wait", "buttonStartControlledSystemDetection", "click", "buttonStartControlledSystemDetection", "wait", "button_SaveMeasuredData",
                "wait", "sysValMotorLoadMomentInertia.EncVal_TransferredPanel", "click", "button_WriteToOfflinePrj", "png", Sample.Png(), "offline");

            // Writing the identified values does not create p341, which the project lacks.
            Assert.False(Drive.Core.Attributes.ContainsKey("Id_p341_Motor_Rotor_Inertia_Moment"));
            // The load inertia is still written, even though p341 comes before it.
            Assert.Equal(2.0, (double)Drive.Core.Attributes["Id_p1398_Motor_Load_MomentInertia"], 2);
        }

        [Fact]
        public void PanelDialogs_FromTheStart_ControllerCalculationIsTransmittedOnConfirmation_DriveImportIsShown()
        {
            string calculated = Sample.Run(m_Project, "GaNDrive_1", "ok", "page", "HSP311Control_Reg_BasicSetup", "click", "regelparam_calc", "click", "TransmitButton", "png", Sample.Png());
            // "cancel" answers the drive-import dialog, as the expected "answered Cancel" line
            // shows.
            string import = Sample.Run(m_Project, "GaNDrive_1", "cancel", "page", "HSP311Control_DrvSetup_Selection", "click", "buttonDriveImport", "png", Sample.Png());

            Assert.Contains("\ndialog Dialog_Control_Parameter shown saved to ", calculated);
            // The current controller's gain from the calculation reaches the project once it is
            // confirmed.
            Assert.Contains("\n  GaNDrive_1.Id_p1715_CurrContr_IqPropGain = 4.063\n", calculated);
            Assert.Contains("\ndialog Dialog_DriveConfig answered Cancel", import);
        }

        [Fact]
        public void PanelField_AValueOutOfItsRange_IsRefusedEachTimeItIsLeft()
        {
            // p1441 takes 0 to 50: the second leave of the field must not accept what the first refused
            object before = Drive.Core.Attributes["Id_p1441_SpeedContr_ActVal_Filter"];

            // The out-of-range value is entered twice, so the field is left twice.
            Sample.Run(m_Project, "GaNDrive_1", null, "page", "HSP311Control_Reg_BasicSetup", "enter", "textBox_p1441=5000", "enter", "textBox_p1441=5000", "png", Sample.Png());

            // Both leaves must refuse 5000, leaving the attribute as it was.
            Assert.Equal(before, Drive.Core.Attributes["Id_p1441_SpeedContr_ActVal_Filter"]);
        }

        [Fact]
        public void AllPanels_OpenOfflineAndOnline_WithTheProjectsValues()
        {
            XElement factory = m_Project.Registry.Entries("HSP0311", "UserControlFactory").Single();
            // The page ids come from the module's UserControlFactory registry entry.
            string[] pages = factory.Elements("Page").Select(p => (string)p.Attribute("id")).ToArray();

            // Each page must hold exactly one control that implements ICustomControlInitialize;
            // the check is made offline first.
            foreach (string page in pages)
                using (Control view = EditorPages.CreatePage(m_Project, Drive, page))
                    Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));
            Online();
            Run("online");
            StandInConfigObject onlineDrive = ((CoreObject)((OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName)).FindOnlineObject(Drive.Core)).ConfigObject;
            // The same pages are opened again on the online object.
            foreach (string page in pages)
                using (Control view = EditorPages.CreatePage(m_Project, onlineDrive, page))
                    Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));
            Run("offline");

            using (Control temperatures = EditorPages.CreatePage(m_Project, Drive, "HSP311Control_Diag_Temperatures"))
            {
                // shown with the digits after the dot of the description's display and edit format (%.3f)
                Assert.Equal("41.500", Field(temperatures, "edit_p0037_0").Text);
                // Both values show exactly three decimals.
                Assert.Equal("38.250", Field(temperatures, "edit_p0037_4").Text);
            }
        }

        [Fact]
        public void ModuleExchange_FromTheStart_ToAnotherModuleOfEqualFirmware_StartsTheNewModuleFromItsDefaults()
        {
            Call(Drive, "DCSetParameters", Arg("1460", 0.5));
            int logged = FeedbackContext.Messages.Count;

            // The exchange rewrites the parameter blob, which is shown as 12 bytes.
            Assert.Equal("exchange to GaNDrive_STO: Ok\n  GaNDrive_1.GaNDrive_Parameters = (12 bytes)", Run("exchange", "GaNDrive_STO", "OrderNumber=6BK1 138-6AB00-0BU0"));

            // Two messages, in this order: all drive parameters exchanged, and STO not supported
            // on the new module.
            Assert.Equal(new[] { "GaNDrive.Messages Text_ExchangeAllDriveParams", "GaNDrive.Messages Text_STONoSupportedOnNewModule" },
                FeedbackContext.Messages.Skip(logged).Select(m => m.Text));
            // After the exchange, p1460 reads its 0.3 again instead of the 0.5 that was set.
            Assert.Equal(0.3f, Call(Drive, "DCGetParameters", Arg("1460", null)).ReturnValue);
        }
    }
}
