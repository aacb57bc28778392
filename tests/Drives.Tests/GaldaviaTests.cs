/*
 * Checks the GALDAVIA sample drive's business logic offline through three routes. The first calls
 * methods directly with CreateMethodData and BaseActions.CallMethod (Call). The second runs the
 * Start tool's word commands through Sample.Run and asserts on the printed transcript. The third
 * builds editor pages as WinForms controls. Parameters are kept as a byte blob in the drive's
 * CyvetraV90_P_Parameters core attribute; writes change that blob and leave undo steps that
 * several tests walk back. Wait is internal so other test classes can pump messages while an
 * online page answers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HostStandIn;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;
using Xunit;

namespace Drives.Tests
{
    /// <summary>The GALDAVIA drive (011) offline: parameter model, commands, isochronous mode, method provider, TO data, pages.</summary>
    public class GaldaviaTests
    {
        /// <summary>
        /// Namespace prefix for DLCs that are loaded by their full type name.
        /// </summary>
        private const string G = "Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.";

        /// <summary>
        /// Arguments are added in the order given. The assert message names the method, so a
        /// missing registration shows which one failed. The caller reads ReturnValue from the
        /// returned data.
        /// </summary>
        private static IMethodData Call(StandInConfigObject device, string method, params (string Key, object Value)[] arguments)
        {
            IMethodData data = device.EvvazaBasicsFacade.CreateMethodData(method);
            foreach (var argument in arguments)
                data.Arguments.Add(argument.Key, argument.Value);
            Assert.True(device.BaseActions.CallMethod(data), method + " is registered");
            return data;
        }

        /// <summary>
        /// A null argument value makes this a read of the numbered parameter.
        /// </summary>
        private static object Parameter(StandInConfigObject drive, int number) =>
            Call(drive, "V90GetParameters", (number.ToString(), null)).ReturnValue;

        [Fact]
        public void ParameterModel_TakesStoredValuesFromTheBlobAndTheRestFromTheDescription()
        {
            StandInConfigObject drive = Sample.Open("GALDAVIA").Device("DriveUnit");

            // Assert.Equal on boxed values compares type as well as value, so each expected
            // literal carries the parameter's CLR type: (ushort)10021 would not equal an int
            // 10021.
            Assert.Equal((ushort)10021, Parameter(drive, 29000));
            Assert.Equal(3000f, Parameter(drive, 1082));
            Assert.Equal((ushort)1, Parameter(drive, 1215));
            Assert.Equal(20f, Parameter(drive, 1226));
        }

        [Fact]
        public void SetParameters_StoresTheBlobThroughAnUndoableSaveParameter()
        {
            Project project = Sample.Open("GALDAVIA");
            StandInConfigObject drive = project.Device("DriveUnit");
            // Taken before any write; Assert.Equal compares byte arrays element by element.
            byte[] before = ((CoreBlob)drive.Core.Attributes["CyvetraV90_P_Parameters"]).Data;

            Call(drive, "V90SetParameters", ("1082", 2500f));
            byte[] first = ((CoreBlob)drive.Core.Attributes["CyvetraV90_P_Parameters"]).Data;
            Call(drive, "V90SetParameters", ("1082", 2000f));
            Assert.Equal(2000f, Parameter(drive, 1082));
            // The first write changed the blob; the second is checked through the parameter model
            // instead.
            Assert.NotEqual(before, first);

            var undo = (UndoManager)project.Context.DlcManager.Load(UndoManager.DlcName);
            // The most recent undo step is the SaveParameter of the second write.
            Assert.Equal("Siemens.Welrator.Evvaza.GALDAVIA.SaveParameter", undo.NextUndo);
            // Each Undo takes back one write: first the blob returns to its state after 2500, then
            // to the original.
            undo.Undo();
            Assert.Equal(first, ((CoreBlob)drive.Core.Attributes["CyvetraV90_P_Parameters"]).Data);
            undo.Undo();
            Assert.Equal(before, ((CoreBlob)drive.Core.Attributes["CyvetraV90_P_Parameters"]).Data);
        }

        [Fact]
        public void CompareStates_WithoutOnlineData_OrderNumberNotAvailableAndFirmwareDifferent()
        {
            StandInConfigObject drive = Sample.Open("GALDAVIA").Device("DriveUnit");

            // Each entry has fields separated by ",\t"; the second field is empty with no online
            // data.
            var offline = (string[])Call(drive, "getDownloadCompareState").ReturnValue;
            var extended = (string[])Call(drive, "getExtendedDownloadCompareState", ("OnlineTarget", drive)).ReturnValue;

            Assert.Equal(new[] { "Text_order_number,\t,\t6SL3 210-5FE10-4UFx,\t-1", "Text_Firmware_version,\t,\tV1.0,\t-4" }, offline);
            // The extended call, with the drive itself passed as OnlineTarget, starts with the
            // same two entries.
            Assert.Equal(offline, extended.Take(2));
        }

        [Fact]
        public void IOSystemConnectionChanged_InSpeedControl_SetsTelegram111AndLeavesIsochronousMode()
        {
            Project project = Sample.Open("GALDAVIA");
            StandInConfigObject drive = project.Device("DriveUnit");
            // p29003 is set to 1 first, so the connection change takes the path this test checks.
            Call(drive, "V90SetParameters", ("29003", 1));

            // State 0 goes to the interface device, not the drive; the drive's p922 and PnIsochron
            // flag change in response.
            Call(project.Device("PROFINET_interface"), "IOSystemConnectionChanged", ("State", 0));

            Assert.Equal((ushort)111, Parameter(drive, 922));
            Assert.False(drive.Core.Get<bool>("PnIsochron"));
            // PnIrtSyncRole is stored as a byte, so the expected 0 is cast to match the boxed
            // value.
            Assert.Equal((byte)0, project.Find("Drive_1/DriveUnit/IO_device_1").Attributes["PnIrtSyncRole"]);
        }

        [Fact]
        public void IOSystemConnectionChanged_OnAnS71200_TurnsTelegram105Into3()
        {
            Project project = Sample.Open("GALDAVIA");
            StandInConfigObject drive = project.Device("DriveUnit");
            // Changing the controller's Subtype selects the controller-specific branch of the
            // reaction.
            project.Find("PLC_1/CPU").ConfigObject.AttributeAccess.SetAnyAttribute("Subtype", "S71200.CPU");
            // Written as an int; the read below gets a ushort back.
            Call(drive, "V90SetParameters", ("922", 105));

            Call(project.Device("PROFINET_interface"), "IOSystemConnectionChanged", ("State", 0));

            Assert.Equal((ushort)3, Parameter(drive, 922));
            Assert.False(drive.Core.Get<bool>("PnIsochron"));
        }

        [Fact]
        public void IODeviceCalculateTiTo_FromTheTelegramsIsochronousTimes()
        {
            Project project = Sample.Open("GALDAVIA");
            StandInConfigObject port = project.Device("PROFINET_interface");

            // The controller's interface config object is passed as the master. ReturnValue is
            // only true; the times land as long attributes on the port's core.
            IMethodData data = Call(port, "IODeviceCalculateTiTo", ("MasterInterfaceSubmodule", project.Find("PLC_1/CPU/PROFINET_interface").ConfigObject));

            Assert.Equal(true, data.ReturnValue);
            Assert.Equal(250L, port.Core.Attributes["PnIsoTi"]);
            Assert.Equal(375L, port.Core.Attributes["PnIsoTo"]);
            Assert.Equal(2000000L, port.Core.Attributes["PnIsoTiRanges"]);
            Assert.Equal(125L, port.Core.Attributes["PnIsoT_IO_BASE"]);
        }

        [Fact]
        public void ConnectToMastersystem_FromTheStart_WithTheControllersInterface_RefusesAControllerWithFirmwareBelowV2()
        {
            Project project = Sample.Open("GALDAVIA");
            // Each word after the method name has the form name:type=value, and the object
            // argument is given as a project path.
            string Connect(string method) => Sample.Run(project, "PROFINET_interface", null, "method", method, "Check:bool=true", "Source:object=PLC_1/CPU/PROFINET_interface");

            Assert.Equal("method ConnectToMastersystem = True", Connect("ConnectToMastersystem"));
            project.Find("PLC_1/CPU").ConfigObject.AttributeAccess.SetAnyAttribute("FwVersion", "V1.8");
            // After the controller's firmware attribute is set to V1.8, both connect methods
            // return False.
            Assert.Equal("method ConnectToMastersystem = False", Connect("ConnectToMastersystem"));
            Assert.Equal("method ConnectToSubnet = False", Connect("ConnectToSubnet"));
        }

        [Fact]
        public void Product_FromTheStart_OnTheInterface_AsksTheRegisteredMethodProvider()
        {
            // The "product" word prints the method provider's package, its views and its product
            // line.
            string product = Sample.Run(Sample.Open("GALDAVIA"), "PROFINET_interface", null, "product");

            Assert.StartsWith("product package AcfDriveMethodProvider\n  views: included [", product);
            Assert.EndsWith("DDETableViewId], excluded []\n  product Siemens.Welrator.HSP.HW.HSP_V15_0185_001_V90_PN:01.00.00.00 (enabled)", product);
        }

        [Fact]
        public void StarterEditorCommand_OnTheDrive_OpensTheEditorOfItsHeadModule()
        {
            Project project = Sample.Open("GALDAVIA");
            // OpenedEditors is static, so it is cleared first; entries left by other tests in the
            // process would make Single fail.
            StarterObjectCommandTarget.OpenedEditors.Clear();

            Assert.Equal("command BasicsBrowsing.PnvStarterObjectParameterizationEditor = Success",
                Sample.Run(project, "Drive_1", null, "command", "BasicsBrowsing.PnvStarterObjectParameterizationEditor"));

            var opened = StarterObjectCommandTarget.OpenedEditors.Single();
            Assert.Equal("BasicsBrowsing.PnvStarterObjectParameterizationEditor", opened.Key);
            // The command is run on Drive_1, but the editor opens for Drive_1/DriveUnit;
            // Assert.Same requires that very object.
            Assert.Same(project.Find("Drive_1/DriveUnit"), opened.Value);
        }

        [Fact]
        public void ToData_FromTheStart_HandsOutTheChangedDriveParameter()
        {
            Project project = Sample.Open("GALDAVIA");
            // The provider is loaded as a DLC by full type name; the service for data set 0 of
            // Telegram_1 is taken.
            var provider = (IToDoSynchronServiceProvider)project.Context.DlcManager.Load(G + "BusinessLogic.GALDAVIA.Basics.ToDoSyncService.ToDoSynchronServiceProvider");
            IToDoParameterSynchronService service = provider.GetServiceForDo(project.Find("Drive_1/DriveUnit/Telegram_1")).GetSynchronServiceForDDS(0);
            var changed = new List<DOParameter>();
            // Subscribed before the write, so the event raised by V90SetParameters is caught.
            service.ParameterChanged += (sender, e) => changed.AddRange(e.ChangedParameters);

            // Writes 2.5 as a float to p2003, then "todata" prints the data sets.
            string data = Sample.Run(project, "DriveUnit", null, "method", "V90SetParameters", "2003:float=2.5", "todata");

            Assert.Contains(DOParameter.PositioningMode, changed);
            Assert.Contains("\ntodata data set 0 (", data);
            Assert.Contains("\n  PositioningMode = 2.5\n", data);
        }

        [Fact]
        public void ToData_NeedEncoder_IsTheSensorBitOfTheOperationModeWord()
        {
            string data = Sample.Run(Sample.Open("GALDAVIA"), "DriveUnit", null, "todata");

            // the sample's word has the drive-system-ready bit (2), not the sensor bit (1)
            Assert.Contains("\n  NeedEncoder = 0\n  NeedDriveSystemReady = 2\n", data.Replace("\r", ""));
        }

        [Fact]
        public void Close_OfTheStart_AsksTheLoadedDlcsIncludingTheCloseCheckOfThePages()
        {
            // Main is run directly so its closing step can be checked; the console is restored in
            // finally.
            var output = new System.IO.StringWriter();
            System.IO.TextWriter console = System.Console.Out;
            System.Console.SetOut(output);
            try { Start.Program.Main(new[] { Sample.ProjectPath("GALDAVIA"), "DriveUnit", "page", "CyvetraV90MasterControlUserCTL", "png", Sample.Png() }); }
            finally { System.Console.SetOut(console); }

            // The last two lines: the close check answers Undefined, then the project closes. The
            // carriage returns are removed so the "\n" text matches.
            Assert.EndsWith("close: " + G + "BusinessLogic.GALDAVIA.Online.CanCloseCheck: Undefined\nclose: closed\n", output.ToString().Replace("\r", ""));
        }

        [Fact]
        public void Pages_AllNineteenOpenOfflineWithTheDrivesValues()
        {
            Project project = Sample.Open("GALDAVIA");
            StandInConfigObject drive = project.Device("DriveUnit");
            // 19 page ids; the "CyvetraV90" prefix and "UserCTL" suffix are added below.
            string[] ids = { "MotorSelection", "MotorBrake", "DriveSettings", "DriveSettingsLimits", "ActualValues", "Status_ZSW1",
                "Autotuning", "AutotuningExecution", "Alarms", "RamToRom", "NewStart", "ResetToFactory", "DriveToCard", "CardToDrive",
                "GetControl", "AlarmsHistory", "Clock", "MasterControl", "DriveControl" };

            foreach (string id in ids)
            {
                using (Control view = EditorPages.CreatePage(project, drive, "CyvetraV90" + id + "UserCTL"))
                    Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));
            }
            // A label's text shows the brake page filled its controls, not just that it was
            // created.
            using (Control brake = EditorPages.CreatePage(project, drive, "CyvetraV90MotorBrakeUserCTL"))
                Assert.Contains(Descendants(brake), c => c.Text == "Motor holding brake like sequence control");
        }

        [Fact]
        public void PageEdit_FromTheStart_WritesTheParameter_UndoNamesItAndRestoresTheBlob()
        {
            Project project = Sample.Open("GALDAVIA");
            byte[] before = ((CoreBlob)project.Find("Drive_1/DriveUnit").Attributes["CyvetraV90_P_Parameters"]).Data;

            // Opens the page, enters 150 for p1216, renders it to a png, reads p1216, then undoes
            // the edit.
            string output = Sample.Run(project, "DriveUnit", null, "page", "CyvetraV90MotorBrakeUserCTL", "enter", "EditField1216=150", "png", Sample.Png(),
                "method", "V90GetParameters", "1216=", "undo");

            Assert.Contains("\nmethod V90GetParameters = 150\nundo DriveUnit, Text_UndoTextBox p1216 Motor holding brake opening time", output);
            // The undo restores the blob to its bytes from before the edit.
            Assert.Equal(before, ((CoreBlob)project.Find("Drive_1/DriveUnit").Attributes["CyvetraV90_P_Parameters"]).Data);
        }

        [Fact]
        public void PageEdit_UndoneWhileThePageIsOpen_TheNextReadGivesTheOldValue()
        {
            // The undo is issued while the page is still open, and the read that follows is
            // expected to return 1.
            string output = Sample.Run(Sample.Open("GALDAVIA"), "DriveUnit", null, "page", "CyvetraV90MechanicalSystemCTL", "enter", "EditField29248=4", "undo",
                "method", "V90GetParameters", "29248=");

            Assert.Contains("\nundo DriveUnit, Text_UndoTextBox Text_Label29248Text_DoubleDot: 1 -> 4", output);
            Assert.EndsWith("\nmethod V90GetParameters = 1", output);
        }

        [Fact]
        public void PageOpenedAndClosedWithoutAnEdit_KeepsTheDecimalsOfItsRealParameters()
        {
            Project project = Sample.Open("GALDAVIA");

            // Writes 60.6 as a float, then opens and renders the page without an entry before
            // reading p1217.
            string output = Sample.Run(project, "DriveUnit", null, "method", "V90SetParameters", "1217:float=60.6",
                "page", "CyvetraV90MotorBrakeUserCTL", "png", Sample.Png(), "method", "V90GetParameters", "1217=0");

            // The read still prints 60.6, so opening and closing the page did not round the value.
            Assert.EndsWith("\nmethod V90GetParameters = 60.6", output);
        }

        /// <summary>Runs the window messages until the condition holds (an online page's cyclic reads answer within a second; a busy machine takes longer).</summary>
        internal static bool Wait(System.Func<bool> condition)
        {
            // Polls every 20 ms for at most 10 seconds. DoEvents runs pending messages on this
            // thread, so the page's timers and callbacks can advance before each check.
            for (var time = System.Diagnostics.Stopwatch.StartNew(); time.ElapsedMilliseconds < 10000; System.Threading.Thread.Sleep(20))
            {
                Application.DoEvents();
                if (condition())
                    return true;
            }
            // A timeout returns false instead of throwing, so callers assert the result
            // themselves.
            return false;
        }

        /// <summary>
        /// Pre-order walk of all nested controls, the same as in the positioner tests.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
