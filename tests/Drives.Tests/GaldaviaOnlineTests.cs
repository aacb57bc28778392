/*
 * These tests run the sample project's drive through the host's start and its services, then check
 * the simulated drive and the run's output. Each test opens the sample, gets the simulated drive
 * paired with Drive_1/DriveUnit, and fills that drive's cells with the values it needs. It then
 * runs actions through Sample.Run or the local Run wrapper and checks three things: the drive's
 * cells (addressed by 1 or 2, a parameter number and an optional index), the output text, and
 * state reached by reflection. OnlinePage, Type, Compare and Descendants build and read editor
 * pages on the device's online object. OnlineAcf, State, WriterSymbol and CallWriter find the
 * online ACF's state observer and symbol writer by interface name. The tests that go online end by
 * going offline again.
 */
using System.Linq;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Xunit;

namespace Drives.Tests
{
    /// <summary>The GALDAVIA drive (011) online through the start: load service, drive commands, state observer, master control.</summary>
    public class GaldaviaOnlineTests
    {
        /// <summary>
        /// Prefix joined with a further name in the close message that the master-control test
        /// expects.
        /// </summary>
        private const string G = "Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.";

        /// <summary>
        /// Loads the connection service by its DLC name and asks it for the simulated drive paired
        /// with the core object at Drive_1/DriveUnit. Writing this drive's cells sets what the
        /// device holds before an action, and reading them shows what the action wrote.
        /// </summary>
        private static SimulatedDrive DriveOf(Project project) =>
            ((StandInConnectionService)project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(project.Find("Drive_1/DriveUnit"));

        [Fact]
        public void Download_ChecksAsLoadMessages_WritesTheOfflineParameters()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);

            // After the project and the device name comes the answer given to the run's dialogs
            // (here "yes"), then the actions, which run in the order given.
            string output = Sample.Run(project, "DriveUnit", "yes", "download", "offline");

            // The load check reports a difference between the offline and online motor, but the
            // download still goes through, as the "download done" line shows.
            Assert.Contains("load message OfflineOnlineDifferents\n  [LoadIfOK] DriveUnit: CyvetraV90.Messages Text_MotorId_NoMotorOnline: 1FL6022-2AF21-1AA1", output);
            Assert.Contains("download done", output);
            // The boxed types must match the cell's type exactly: 60f for p1217 and a ushort 10021
            // for p29000.
            Assert.Equal(60f, drive[2, 1217]);
            Assert.Equal((ushort)10021, drive[2, 29000]);
        }

        [Fact]
        public void Upload_TakesTheDrivesValuesIntoTheOfflineParameters()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            // 250 differs from the project's 60, so the later read proves that the upload took the
            // drive's value.
            drive[2, 1217] = 250f;

            // "1217=" with no value reads p1217 through V90GetParameters after the upload; the
            // null answer gives no reply to dialogs.
            string output = Sample.Run(project, "DriveUnit", null, "upload", "offline", "method", "V90GetParameters", "1217=");

            Assert.DoesNotContain("Text_OnlineOfflineIncompatible", output);
            Assert.Contains("upload done", output);
            // The method read is the last action, so its result ends the output.
            Assert.EndsWith("method V90GetParameters = 250", output);
        }
    
        [Fact]
        public void MainUpload_CreatesANewOfflineDriveInTheProject_WithTheDrivesValues()
        {
            Project project = Sample.Open("GALDAVIA");
            DriveOf(project)[2, 1217] = 250f;
            // The count is taken before the run so that the test can prove exactly one device was
            // added.
            int devices = project.Devices.Count;

            string output = Sample.Run(project, "DriveUnit", null, "upload", "new", "offline");

            Assert.Contains("upload: new device DriveUnit in GALDAVIA\n", output);
            // Last() relies on the new device being appended to the end of the project's device
            // list.
            StandInConfigObject created = project.Devices.Last();
            Assert.Equal(devices + 1, project.Devices.Count);
            Assert.Same(project.Root, created.Core.Parent);
            // The value is read through the same method interface the start uses; 250 rather than
            // the sample's 60 proves it came from the drive.
            var data = created.EvvazaBasicsFacade.CreateMethodData("V90GetParameters");
            data.Arguments.Add("1217", null);
            Assert.True(created.BaseActions.CallMethod(data));
            Assert.Equal(250f, data.ReturnValue);
        }

        [Fact]
        public void MainUpload_Saved_TheNextRunOpensTheNewDrive()
        {
            // A random temporary copy of the sample is used so that the "save" action writes to
            // this copy and the shared sample file stays unchanged.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xml");
            System.IO.File.Copy(Sample.ProjectPath("GALDAVIA"), file);
            Project project = Host.Open(file);
            DriveOf(project)[2, 1217] = 250f;
            // "save" writes the project back to the temporary file, and the Host.Open below reads
            // that file fresh.
            Sample.Run(project, "DriveUnit", null, "upload", "new", "offline", "save");

            // the new drive lies in the project's root: its path is its name
            Assert.Equal("method V90GetParameters = 250", Sample.Run(Host.Open(file), "DriveUnit", null, "method", "V90GetParameters", "1217="));
            System.IO.File.Delete(file);
        }

        [Fact]
        public void Download_IntoARunningDrive_IsStoppedUntilTheDriveIsOff()
        {
            Project project = Sample.Open("GALDAVIA");
            // The drive is given the p29000 value that the download test shows the project holds.
            DriveOf(project)[2, 29000] = (ushort)10021;

            // r899 bit 2: operation enabled (the drive runs)
            string output = Sample.Run(project, "DriveUnit", null, "drive", "2", "r899=0x207", "download", "drive", "2", "r899=0x201", "download", "offline");

            // The first r899 is 0x207, which has bit 2 set (0x207 & 4 = 4), so the first download
            // is refused with Text_BZInRunError. The second r899 is 0x201 = 513, with bit 2 clear,
            // so the second download completes. Because all of this is one expected string, it
            // also checks the order of the steps.
            Assert.Contains("[APPLICATION_ERROR] DriveUnit: CyvetraV90.Messages Text_BZInRunError\ndownload not confirmed\ndrive 2 r899 = 513\ndownload done", output);
        }

        [Fact]
        public void Online_CompareStateFromTheDrivesIdentity_ResetToFactoryOverTheConnectionsNode()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            // 250 differs from the 100 the reset leaves, so the reset's effect shows.
            drive[2, 1217] = 250f;

            string output = Sample.Run(project, "DriveUnit", null, "online", "method", "getDownloadCompareState",
                "function", "DiagFctResetToFactory", "RetainIMData:bool=false", "offline");

            // Each row holds a text key, the drive's value, the project's value and a code. Here
            // the code is 0, while the offline rows of the other device's test show -1 and -4.
            Assert.Contains("method getDownloadCompareState = [Text_order_number,\t6SL3 210-5FE10-4UF0,\t6SL3 210-5FE10-4UFx,\t0, Text_Firmware_version,\tV1.0,\tV1.0,\t0]", output);
            Assert.Contains("function DiagFctResetToFactory done", output);
            // DiagFctResetToFactory, called with the typed argument RetainIMData:bool=false, took
            // p1217 from 250 back to 100.
            Assert.Equal(100f, drive[2, 1217]);
        }

        [Fact]
        public void OnlinePage_ComparesEachFieldWithTheProject_AFieldWrittenToTheDriveBecomesIdentical()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            drive[2, 1216] = 100f;
            // The page is built on the online object, so its fields and compare icons refer to the
            // drive; the using block disposes the page before going offline.
            using (System.Windows.Forms.Control page = OnlinePage(project, "CyvetraV90MotorBrakeUserCTL"))
            {
                // p1216: drive and project 100; p1217: the drive's default 100, the project 60
                Assert.True(GaldaviaTests.Wait(() => Compare(page, 1216) == "identical" && Compare(page, 1217) == "different"), Compare(page, 1216) + " " + Compare(page, 1217));
                // the project's value typed into the online field is written to the drive: identical
                Type(Descendants(page).Single(c => c.Name == "EditField1217"), "60");
                // Wait polls because the value reaches the drive and the compare icon changes only
                // after the field is left. The second message shows the icon p1217 had when the
                // wait failed.
                Assert.True(GaldaviaTests.Wait(() => 60f.Equals(drive[2, 1217]) && Compare(page, 1217) == "identical"), Compare(page, 1217));
            }
            // GoOffline runs only after the page is disposed, and its result must be true.
            Assert.True(((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).GoOffline(project.Device("DriveUnit").Core));
        }

        [Fact]
        public void Part001PageOnline_ShowsTheDrivesGearAndItsLimit_AFieldIsWrittenToTheDrive()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            drive[2, 29248] = 2;
            using (System.Windows.Forms.Control page = OnlinePage(project, "CyvetraV90MechanicalSystemCTL"))
            {
                System.Windows.Forms.Control Field(string name) => Descendants(page).Single(c => c.Name == name);
                // The online field fills after the page is created, so the test polls until it
                // shows the drive's 2.
                Assert.True(GaldaviaTests.Wait(() => Field("EditField29248").Text == "2"), Field("EditField29248").Text);
                // The limit field is expected to show int.MaxValue / 2, which is 1073741823.
                Assert.Equal((int.MaxValue / 2).ToString(), Field("EditMaxLUPerLoadRev").Text);
                Type(Field("EditField29247"), "5000");
                // Convert.ToInt64 compares the value whatever numeric type the write stored in the
                // cell.
                Assert.True(GaldaviaTests.Wait(() => System.Convert.ToInt64(drive[2, 29247]) == 5000), System.Convert.ToString(drive[2, 29247]));
            }
            Assert.True(((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).GoOffline(project.Device("DriveUnit").Core));
        }

        /// <summary>Takes the drive online and creates the page on its online object, as the host's editor does.</summary>
        private static System.Windows.Forms.Control OnlinePage(Project project, string id)
        {
            var online = (OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName);
            // FindOnlineObject needs the device to be online, so GoOnline must succeed first.
            Assert.True(online.GoOnline(project.Device("DriveUnit").Core));
            // The page gets the online object's config object rather than the offline device, as
            // the host's editor does when online.
            return EditorPages.CreatePage(project, ((CoreObject)online.FindOnlineObject(project.Device("DriveUnit").Core)).ConfigObject, id);
        }

        /// <summary>Types the text into the page's field and leaves it, as a user does.</summary>
        private static void Type(System.Windows.Forms.Control field, string text)
        {
            // Setting Text only changes what the field shows.
            field.Text = text;
            // OnLeave and then OnValidated raise the Leave and Validated events in the order a
            // user's leaving the field does; both are non-public, so they are invoked by
            // reflection.
            foreach (string step in new[] { "OnLeave", "OnValidated" })
                typeof(System.Windows.Forms.Control).GetMethod(step, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(field, new object[] { System.EventArgs.Empty });
        }

        /// <summary>The compare icon that the page's comparison control of a servo parameter shows (the host's identical or different icon).</summary>
        private static string Compare(System.Windows.Forms.Control page, ushort number)
        {
            // Public is included too, so the lookups find members of any access.
            const System.Reflection.BindingFlags Internal = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            // The comparison controls are matched by type name. For each one, the non-public
            // m_PropertyBinding gives the Symbol, and the Symbol gives the ParameterNumber, which
            // is tested against the asked number.
            foreach (System.Windows.Forms.Control control in Descendants(page).Where(c => c.GetType().Name == "ComparisonCtl"))
            {
                object binding = control.GetType().GetField("m_PropertyBinding", Internal).GetValue(control);
                object symbol = binding.GetType().GetProperty("Symbol", Internal).GetValue(binding);
                if ((ushort)symbol.GetType().GetProperty("ParameterNumber", Internal).GetValue(symbol) == number)
                {
                    var icon = (System.Drawing.Bitmap)((System.Windows.Forms.Control)control.GetType().GetField("panel1", Internal).GetValue(control)).BackgroundImage;
                    // The icon is told apart by one pixel: the shown background at (8, 8) against
                    // each host icon's bitmap at (16, 16). If it matches neither icon, the result
                    // is "neither icon".
                    int shown = icon.GetPixel(8, 8).ToArgb();
                    return shown == Siemens.Automation.Basics.Icons.ICO_PE_CompareOffEqual.ToBitmap().GetPixel(16, 16).ToArgb() ? "identical"
                        : shown == Siemens.Automation.Basics.Icons.ICO_PE_CompareOnUnEqual.ToBitmap().GetPixel(16, 16).ToArgb() ? "different" : "neither icon";
                }
            }
            // This text names the parameter in the Wait failure message when no comparison control
            // is bound to it.
            return "no comparison of p" + number;
        }

        /// <summary>
        /// Walks the tree depth first: each child, then the child's own descendants, recursively.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control control) =>
            control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>The online drive's ACF (the pages' while online).</summary>
        private static object OnlineAcf(Project project) =>
            ((CoreObject)((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).FindOnlineObject(project.Find("Drive_1/DriveUnit"))).ConfigObject.AcfManager.GetAcfByName("AcfCyvetraV90");

        /// <summary>The flags of an ACF's drive state observer (r899, r2139, r4730).</summary>
        private static string State(object acf)
        {
            // ISymbols is found among the ACF's interfaces by name. The non-public DriveState
            // property's ToString gives flag names such as "Offline", or text that contains
            // "Fault" or "Commissioning".
            object observer = acf.GetType().GetInterfaces().Single(i => i.Name == "ISymbols").GetProperty("StateObserver").GetValue(acf);
            return observer.GetType().GetProperty("DriveState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(observer).ToString();
        }

        [Fact]
        public void StateObserver_AFaultOfTheDrive_IsTheNewStateItsListenersGet()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            Sample.Run(project, "DriveUnit", null, "online");
            object acf = OnlineAcf(project);
            object observer = acf.GetType().GetInterfaces().Single(i => i.Name == "ISymbols").GetProperty("StateObserver").GetValue(acf);
            // StateChangedHandler is the observer's non-public delegate field of listeners.
            var listener = observer.GetType().GetField("StateChangedHandler", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // The queue is concurrent because the handler adds to it while Wait reads it.
            var newStates = new System.Collections.Concurrent.ConcurrentQueue<string>();
            // Each raised event's non-public NewState is recorded as text.
            System.Action<object, System.EventArgs> changed = (sender, e) =>
                newStates.Enqueue(e.GetType().GetProperty("NewState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(e).ToString());
            // A delegate of the field's own type is built from the lambda's target and method,
            // combined with the listeners already there, and written back. This way the observer
            // calls the test's handler along with its own listeners.
            listener.SetValue(observer, System.Delegate.Combine((System.Delegate)listener.GetValue(observer), System.Delegate.CreateDelegate(listener.FieldType, changed.Target, changed.Method)));

            // The file's own comment marks 8 in r2139 as a fault.
            drive[2, 2139] = 8; // a fault

            // On failure, the message shows the observer's current state and every state the
            // handler received.
            Assert.True(GaldaviaTests.Wait(() => newStates.Any(s => s.Contains("Fault"))), State(acf) + ": " + string.Join(" | ", newStates));
            Sample.Run(project, "DriveUnit", null, "offline");
        }

        [Fact]
        public void MasterControl_TakenAndSwitchedOnOnTheDriveControlPage_RefusesOfflineAndTheClose_ReleasedBothGo()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);

            // Goes online and opens the drive control page. It takes control and confirms with
            // OkButton, then waits until buttonOn is usable and switches the drive on. The closing
            // "offline" is expected to be refused.
            string taken = Sample.Run(project, "DriveUnit", "ok", "online", "page", "CyvetraV90DriveControlUserCTL",
                "click", "buttonGet", "click", "OkButton", "wait", "buttonOn", "click", "buttonOn", "png", Sample.Png(), "offline");

            Assert.Contains("\nclose refused\n", taken);
            Assert.EndsWith(" (refused)", taken);
            Assert.Equal((short)12, drive[2, 3980]);
            // The mask 6 keeps bits 1 and 2 of r899; both must be set. For example, 0x207 & 6 = 6.
            Assert.Equal(6, System.Convert.ToInt32(drive[2, 899]) & 6); // switched on, operation enabled
            object acf = OnlineAcf(project);
            Assert.True(GaldaviaTests.Wait(() => State(acf).Contains("Commissioning")), State(acf));
            // While control is held, DlcManager.Close is refused, and its returned text must name
            // the CanCloseCheck message.
            Assert.Contains(G + "BusinessLogic.GALDAVIA.Online.CanCloseCheck: ShowErrorMessage", ((DlcManager)project.Context.DlcManager).Close());

            // The drive is still online from the first run, so this run starts at the page: it
            // switches off, releases control, and then goes offline.
            string released = Sample.Run(project, "DriveUnit", "ok", "page", "CyvetraV90DriveControlUserCTL", "wait", "buttonOff", "click", "buttonOff",
                "wait", "buttonRelease", "click", "buttonRelease", "png", Sample.Png(), "offline");

            Assert.DoesNotContain("close refused", released);
            Assert.EndsWith("DriveUnit: Offline", released);
            Assert.Equal((short)0, drive[2, 3980]);
            // The observer reads "Offline" once control is released and the drive is offline.
            Assert.Equal("Offline", State(acf));
        }
    
        /// <summary>Runs the start's actions; fails on a drive command's error message.</summary>
        private static string Run(Project project, params string[] actions)
        {
            // Only messages logged after this count are checked, so messages that other tests
            // logged earlier do not fail this run.
            int logged = FeedbackContext.Messages.Count;
            string output = Sample.Run(project, "DriveUnit", "ok", actions);
            Assert.DoesNotContain(FeedbackContext.Messages.Skip(logged), m => m.Text.Contains("Text_Error_Function"));
            return output;
        }

        [Fact]
        public void Commands_SaveCardTransfersFactoryResetAndRestart_FromThePagesButtons()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            drive[2, 1217] = 250f;

            Run(project, "online", "page", "CyvetraV90RamToRomUserCTL", "click", "buttonMyAction", "png", Sample.Png(),
                "page", "CyvetraV90DriveToCardUserCTL", "click", "buttonMyAction", "png", Sample.Png());
            // The command cells 977 and 804 read 0 once the RamToRom and DriveToCard buttons have
            // run.
            Assert.Equal((ushort)0, drive[1, 977]);
            Assert.Equal((ushort)0, drive[1, 804]);
            // Changing p1217 to 300 shows that the factory reset puts it back to 100, not to the
            // saved 250.
            drive[2, 1217] = 300f;
            Run(project, "page", "CyvetraV90ResetToFactoryUserCTL", "click", "buttonMyAction", "png", Sample.Png());
            Assert.Equal(100f, drive[2, 1217]);
            Assert.Equal((ushort)0, drive[1, 976]);
            // the permanent memory too holds the factory settings now: only the card brings the saved 250 back
            drive.Store("ROM");

            // Card-to-drive followed by a new start brings back the 250 that was saved to the card
            // earlier.
            Run(project, "page", "CyvetraV90CardToDriveUserCTL", "click", "buttonMyAction", "png", Sample.Png(),
                "page", "CyvetraV90NewStartUserCTL", "click", "buttonMyAction", "png", Sample.Png(), "offline");

            Assert.Equal(250f, drive[2, 1217]);
            Assert.Equal((ushort)0, drive[1, 972]);
        }

        [Fact]
        public void Commands_AcknowledgeClearHistoryRemoveCardAndTuning_FromThePagesButtons_StateFollowsTheFault()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);

            // r2139 = 0x8 and r947[0] = 7900 are set on the drive before going online, so the
            // first diagnose already reports Fault.
            Assert.EndsWith("diagnose OperatingMode = Fault (Normal (0))", Run(project, "drive", "2", "r2139=0x8", "drive", "2", "r947[0]=7900", "online", "diagnose", "OperatingMode"));
            object acf = OnlineAcf(project);
            Assert.True(GaldaviaTests.Wait(() => State(acf).Contains("Fault")), State(acf));
            // button1 on the alarms page acknowledges the fault; the state then loses its Fault
            // flag and p3981 reads 0.
            Run(project, "page", "CyvetraV90AlarmsUserCTL", "click", "button1", "png", Sample.Png());
            Assert.True(GaldaviaTests.Wait(() => !State(acf).Contains("Fault")), State(acf));
            Assert.Equal((ushort)0, drive[2, 3981]);
            // After the acknowledgement, index 0 of p947 is cleared and 7900 shows up at index 8.
            Assert.Equal(new object[] { (ushort)0, (ushort)7900 }, new[] { drive[2, 947, 0], drive[2, 947, 8] }); // into the history
            Assert.EndsWith("diagnose OperatingMode = Run (Normal (0))", Run(project, "diagnose", "OperatingMode"));

            // Runs, in order: clearing the alarm history, the removed-card button, opening the
            // autotuning page, and taking control. None of the buttons may report that it is not
            // available.
            Assert.DoesNotContain("button1: not available", Run(project, "page", "CyvetraV90AlarmsHistoryUserCTL", "click", "button1", "wait", "button1", "png", Sample.Png(),
                "page", "CyvetraV90CardToDriveUserCTL", "click", "buttonRemovedCard", "png", Sample.Png(),
                "page", "CyvetraV90AutotuningUserCTL", "png", Sample.Png(), "page", "CyvetraV90GetControlUserCTL", "click", "buttonGet", "click", "OkButton", "png", Sample.Png()));

            Assert.Equal((ushort)0, drive[2, 947, 8]);
            Assert.Equal((ushort)3, drive[1, 9400]);

            // the one-button tuning: 011 writes its command p29021; the page then shows the gains the drive holds after it
            // (the drive's load inertia ratio and dynamic factor make them differ from its defaults)
            drive[2, 29022] = 2f;
            // p29022 and p29023 are both set to 2 before tuning.
            drive[2, 29023] = 2f;
            int tunings = 0;
            // Counts the writes of p29021 that the tuning button makes.
            drive.OnWrite(29021, (d, o, i) => tunings++);
            ushort[] gains = { 29120, 29121, 29110 };
            // The three gains are taken before tuning, so the Wait can detect that any of them
            // changed.
            object[] before = gains.Select(p => drive[2, p]).ToArray();
            Run(project, "page", "CyvetraV90AutotuningExecutionUserCTL", "click", "buttonExecute", "png", Sample.Png());
            Assert.True(GaldaviaTests.Wait(() => !before.SequenceEqual(gains.Select(p => drive[2, p]))), "the drive tuned");
            // A fresh page on the online object gives the fields whose shown text is compared with
            // the drive's gains after tuning.
            System.Windows.Forms.Control page = EditorPages.CreatePage(project, ((CoreObject)((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).FindOnlineObject(project.Find("Drive_1/DriveUnit"))).ConfigObject, "CyvetraV90AutotuningExecutionUserCTL");
            var fields = new[] { "EditField29120_0", "EditField29121_0", "EditField29110" }.Select(n => Descendants(page).Single(c => c.Name == n)).ToArray();
            EditorPages.Show(page, "tuning", Sample.Png(), new System.Collections.Generic.KeyValuePair<string, string>[0], 1100);
            // Control is released before going offline, as the master-control test needs for
            // offline to succeed.
            Run(project, "page", "CyvetraV90GetControlUserCTL", "click", "buttonRelease", "png", Sample.Png(), "offline");

            Assert.NotEqual(0, tunings);
            // Both sides are formatted to at most three decimals in the invariant culture, so
            // 0.12345 and "0.1234" both become "0.123".
            string Text(object value) => System.Convert.ToDouble(value).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
            Assert.Equal(gains.Select(p => Text(drive[2, p])), fields.Select(f => Text(double.Parse(f.Text, System.Globalization.CultureInfo.InvariantCulture))));
        }

        /// <summary>The drive object's symbol of the parameter, holding 50 to write.</summary>
        private static object WriterSymbol(object acf, ushort number)
        {
            // getSymbol(ushort, ushort) is called with 2 and the number; the symbol's non-public
            // CurrentValue is then set to 50f, the value the writes send.
            object symbol = acf.GetType().GetInterfaces().Single(i => i.Name == "ISymbols").GetMethod("getSymbol", new[] { typeof(ushort), typeof(ushort) }).Invoke(acf, new object[] { (ushort)2, number });
            symbol.GetType().GetProperty("CurrentValue", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(symbol, 50f);
            return symbol;
        }

        /// <summary>Calls the ACF's symbol writer method of that name taking a symbol first.</summary>
        private static void CallWriter(object acf, string method, params object[] arguments) => acf.GetType().GetInterfaces().Single(i => i.Name == "ISymbolWriter").GetMethods()
            .Single(m => m.Name == method && m.GetParameters().Length == arguments.Length && m.GetParameters()[0].ParameterType.Name == "Symbol").Invoke(acf, arguments);

        [Fact]
        public void CyclicWrite_ASymbolEndedWhileAnotherIsAdded_IsNoLongerWritten()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            Assert.True(((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).GoOnline(project.Device("DriveUnit").Core));
            object acf = OnlineAcf(project);
            // Each call builds a new symbol object for the number.
            object Symbol(ushort number) => WriterSymbol(acf, number);
            void Call(string method, params object[] arguments) => CallWriter(acf, method, arguments);
            int ended = 0, added = 0;
            drive.OnWrite(1216, (d, o, i) => ended++);
            drive.OnWrite(1217, (d, o, i) => added++);
            // p1226 stays in cyclic writing for the whole test, so the cyclic writer keeps running
            // while p1216 leaves and p1217 joins.
            Call("WriteCyclic", Symbol(1226), 200u);
            Call("WriteCyclic", Symbol(1216), 200u);
            Assert.True(GaldaviaTests.Wait(() => ended > 0), "p1216 written");

            // p1216 ended and p1217 added before the next write
            Call("EndWriteCyclic", Symbol(1216));
            // p1217 is added right after p1216 ends, before the writer's next round.
            Call("WriteCyclic", Symbol(1217), 200u);
            Assert.True(GaldaviaTests.Wait(() => added > 0), "p1217 written");
            // The counter is reset after p1217's first write, so later writes of p1216 count from
            // here.
            ended = 0;
            int writes = added;
            // added > writes + 1 means p1217 was written at least two more times.
            Assert.True(GaldaviaTests.Wait(() => added > writes + 1), "p1217 written twice more");

            // During those rounds, p1216 must not be written again.
            Assert.Equal(0, ended);
            Call("EndWriteCyclic", Symbol(1226));
            Call("EndWriteCyclic", Symbol(1217));
            Assert.True(((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).GoOffline(project.Device("DriveUnit").Core));
        }

        [Fact]
        public void CyclicWrite_NotAnsweredYet_AWriteOnceAnsweredMeanwhile_StartsNoSecondCyclicWrite()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            Assert.True(((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).GoOnline(project.Device("DriveUnit").Core));
            object acf = OnlineAcf(project);
            object Symbol(ushort number) => WriterSymbol(acf, number);
            void Call(string method, params object[] arguments) => CallWriter(acf, method, arguments);
            // the drive answers the first cyclic write of p1216 only when released (it lets other requests through meanwhile)
            int cyclic = 0, once = 0;
            // The first write of p1216 blocks in Monitor.Wait for up to 30 seconds, and
            // Monitor.Wait requires d to be locked by the caller. While it waits, the lock on d is
            // released, so other requests can pass. The PulseAll under lock(drive) further down
            // wakes it.
            drive.OnWrite(1216, (d, o, i) => { if (++cyclic == 1) System.Threading.Monitor.Wait(d, 30000); });
            drive.OnWrite(1217, (d, o, i) => once++);
            Call("WriteCyclic", Symbol(1216), 100u);
            Assert.True(GaldaviaTests.Wait(() => cyclic == 1), "p1216 written");

            // The write-once of p1217 must be answered while the cyclic write is still blocked.
            Call("WriteAsync", Symbol(1217));
            Assert.True(GaldaviaTests.Wait(() => once == 1), "p1217 written");
            var time = System.Diagnostics.Stopwatch.StartNew();
            // Wait serves here only as a one-second pause; its result is ignored.
            GaldaviaTests.Wait(() => time.ElapsedMilliseconds > 1000);

            // p1216 is written just once: the answered write-once did not start a second cyclic
            // write.
            Assert.Equal(1, cyclic);
            lock (drive)
                System.Threading.Monitor.PulseAll(drive);
            // The blocked write is released before the cyclic write is ended and the device goes
            // offline.
            Call("EndWriteCyclic", Symbol(1216));
            Assert.True(((OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName)).GoOffline(project.Device("DriveUnit").Core));
        }

        [Fact]
        public void Download_OfAChangedControlMode_SavesAndRestartsTheDrive()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            drive[2, 29000] = (ushort)10021;

            // p29003 is changed to 1 through V90SetParameters and then downloaded.
            Run(project, "method", "V90SetParameters", "29003=1", "download", "offline");

            Assert.Equal((ushort)1, drive[2, 29003]);
            // Restore("ROM") loads the drive's stored copy, so p29003 still reading 1 proves the
            // download saved the value.
            Assert.True(drive.Restore("ROM"));
            Assert.Equal((ushort)1, drive[2, 29003]);
        }
    }
}
