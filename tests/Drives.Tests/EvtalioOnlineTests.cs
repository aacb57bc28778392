/*
 * Tests of the EVTALIO sample's drive online. They drive the start's actions (set, download,
 * upload, online, page, view) through Sample.Run, call the online functions of the online object's
 * AcfFC2 directly, and open pages and views of the online object. Each result is checked against
 * the simulated drive, whose values the tests also set directly beforehand, as the drive itself
 * would hold them. Each test works on its own project, since xUnit builds a new instance of the
 * class for every test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HostStandIn;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Xunit;

namespace Drives.Tests
{
    /// <summary>006 online on the EVTALIO sample: download and upload through the registered load services, and the online functions, against the simulated drive.</summary>
    public class EvtalioOnlineTests
    {
        private readonly Project m_Project = Sample.Open("EVTALIO");
        private StandInConfigObject Drive => m_Project.Device("Drive_1");

        /// <summary>
        /// The simulated drive behind Drive_1, found through the connection service as the start's
        /// drive action finds it. Its indexer takes drive object, parameter number and, optionally,
        /// index, and reads or writes the drive's own values; Saved holds the values the drive has
        /// saved.
        /// </summary>
        private SimulatedDrive Device => ((StandInConnectionService)m_Project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(Drive.Core);

        /// <summary>
        /// Same words as the start's command line after the device, e.g. "set", "v_p000505=2",
        /// "download", "MESSAGE_DESC_RAM_TO_ROM=True". No dialog answer is given.
        /// </summary>
        private string Run(params string[] actions) => Sample.Run(m_Project, "Drive_1", null, actions);

        /// <summary>
        /// Invariant culture, so a float prints as "42.5" on any machine.
        /// </summary>
        private static string Text(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);

        /// <summary>The online functions of the online object's ACF, as 005's pages reach them.</summary>
        private IAccessOnlineSymbolData Online()
        {
            var online = (OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName);
            // GoOnline must succeed first: FindOnlineObject only yields the online object while
            // the device is online, and the functions come from that object's ACF, not the offline
            // one's.
            Assert.True(online.GoOnline(Drive.Core));
            return ((IFC2ServiceProvider)((CoreObject)online.FindOnlineObject(Drive.Core)).ConfigObject.AcfManager.GetAcfByName("AcfFC2")).AccessOnlineSymbolData;
        }

        [Fact]
        public void Download_WritesTheOfflineParameters_EndsCommissioning_AndSavesWithTheRamToRomOption()
        {
            // The set changes the offline attribute; the download writes it to the drive. The
            // input answers the RAM-to-ROM load message with True, so the drive also saves.
            string printed = Run("set", "v_p000505=2", "download", "MESSAGE_DESC_RAM_TO_ROM=True");

            Assert.Contains("download done", printed);
            Assert.Contains("MESSAGE_DESC_RAM_TO_ROM", printed);
            Assert.Equal((ushort)2, Device[1, 505]);
            // Besides the written parameter, the download leaves these three parameters at the
            // values checked here.
            Assert.Equal((ushort)0, Device[1, 10]);
            Assert.Equal((ushort)100, Device[1, 7855]);
            Assert.Equal((ushort)0, Device[1, 3996]);
            // The saved value is 2 only because the option was given.
            Assert.Equal((ushort)2, Device.Saved[(1, 505)][0]);

            // without the option the drive keeps its saved parameters
            Assert.Contains("download done", Run("set", "v_p000505=3", "download"));
            // Second download without the option: the live value becomes 3 while the saved one
            // stays 2 from the first download.
            Assert.Equal((ushort)3, Device[1, 505]);
            Assert.Equal((ushort)2, Device.Saved[(1, 505)][0]);
        }

        [Fact]
        public void Download_ReportsTheParametersTheDriveRefused_AndFails()
        {
            // Messages keeps growing across runs, so the count taken before the run limits the
            // check to what this download logged.
            int logged = FeedbackContext.Messages.Count;
            // The drive refuses 60000 for p344 index 1, so the download fails even though p505 is
            // valid.
            string printed = Run("set", "v_p000344_0001=60000", "set", "v_p000505=2", "download");

            Assert.Contains("download failed", printed);
            List<string> feedback = FeedbackContext.Messages.Skip(logged).Select(m => m.Text).ToList();
            Assert.Contains("FC2BusinessLogic.FeedbackService FEEDBACK_MESSAGE_FAILED_PARAMETERS: 344, 1, 2", feedback);
            Assert.Contains("FC2BusinessLogic.FeedbackService FEEDBACK_MESSAGE_DOWNLOAD_NOT_SUCCESSFUL", feedback);
            // The refused value never reaches the drive, which keeps 10 there.
            Assert.Equal(10f, Device[1, 344, 1]);
            Assert.Equal((ushort)0, Device[1, 10]);
        }

        /// <summary>
        /// Each case puts the drive into a state that one of the download's checks rejects; the
        /// printed text must carry that check's message id.
        /// </summary>
        [Theory]
        [InlineData("slot", "MESSAGE_DESC_CHECK_PHYSICALDEVICESLOTNUMBER_PRECONDITION")]
        [InlineData("running", "MESSAGE_DESC_OPERATION_ENABLED")]
        [InlineData("no control", "MESSAGE_DESC_AXIS_CONTROL_ACTIVE")]
        [InlineData("firmware", "MESSAGE_DESC_CHECK_COMPATIBILITY_PRECONDITION")]
        [InlineData("guid", "MESSAGE_DESC_CHECK_COMPATIBILITY_PRECONDITION")]
        public void Download_IsStoppedByItsChecks_WithTheirMessage(string drive, string message)
        {
            switch (drive)
            {
                case "slot": Device.Slot = 2; break;
                case "running": Device[1, 899] = 0x205; break;
                case "no control": Device[1, 899] = 0x001; break;
                case "firmware": Device[1, 3954, 2] = 51000000u; break;
                case "guid": Device[1, 3954, 5] = 0xABCDu; break;
            }

            // The RAM-to-ROM input is given, but the download stops before that message is asked,
            // so it never shows.
            string printed = Run("set", "v_p000505=2", "download", "MESSAGE_DESC_RAM_TO_ROM=True");

            Assert.Contains("download not confirmed", printed);
            Assert.Contains(message, printed);
            Assert.DoesNotContain("RAM_TO_ROM", printed);
            // Nothing is written: p505 stays at 1, the sample drive's starting value.
            Assert.Equal((ushort)1, Device[1, 505]);
        }

        [Fact]
        public void Upload_TakesTheDrivesValuesOffline_ATelegramDifferenceOnlyOnceConfirmed()
        {
            // Three drive values differ from offline; the p922 difference is the one that raises
            // the telegram message.
            Device[1, 922] = 999;
            Device[1, 505] = 3;
            Device[1, 344, 2] = 42.5f;

            // With no input for the telegram message, the upload is not confirmed and the offline
            // p922 keeps "1".
            string refused = Run("upload");
            Assert.Contains("upload not confirmed", refused);
            Assert.Contains("MESSAGE_DESC_TELEGRAM_CONFIGURATION", refused);
            Assert.Equal("1", Text(Drive.Core.Attributes["v_p000922"]));

            // Answering the message with True lets all three values come offline. Attribute names
            // pad the number to six digits and the index to four: p344 index 2 becomes
            // v_p000344_0002.
            string printed = Run("upload", "MESSAGE_DESC_TELEGRAM_CONFIGURATION=True");
            Assert.Contains("upload done", printed);
            Assert.Equal("999", Text(Drive.Core.Attributes["v_p000922"]));
            Assert.Equal("3", Text(Drive.Core.Attributes["v_p000505"]));
            Assert.Equal("42.5", Text(Drive.Core.Attributes["v_p000344_0002"]));
            Assert.False((bool)Drive.Core.Attributes["v_UploadingStarted"]);
        }

        [Fact]
        public void OnlineFunctions_FactoryResetSafetyResetAndPasswordReset_EndWithTheDriveReady()
        {
            IAccessOnlineSymbolData online = Online();
            Device[1, 505] = 3;
            Device[1, 9601] = 1u;

            // The safety reset clears p9601 but leaves other parameters alone: p505 stays 3.
            Assert.True(online.RestoreSafetyIntegratedParameters());
            Assert.Equal(0u, Device[1, 9601]);
            Assert.Equal((ushort)3, Device[1, 505]);
            Assert.Equal((ushort)0, Device[1, 10]);

            Device[1, 9601] = 1u;
            // The factory reset, by contrast, returns p505 to 1.
            Assert.True(online.RestoreFactorySettings());
            Assert.Equal((ushort)1, Device[1, 505]);
            Assert.Equal(0u, Device[1, 9601]);
            Assert.Equal((ushort)0, Device[1, 970]);

            Device[1, 9760] = 0x1234u;
            Device[1, 9762] = 7u;
            // After the password reset, p9761 holds p9760's value and p9762 is cleared.
            Assert.True(online.ResetSecurityPassword());
            Assert.Equal(0x1234u, Device[1, 9761]);
            Assert.Equal(0u, Device[1, 9762]);
            Assert.Equal((ushort)0, Device[1, 10]);
        }

        [Fact]
        public void OnlineFunctions_SafetyCommissioning_AcceptedEndsIt_RefusedStaysInIt()
        {
            IAccessOnlineSymbolData online = Online();
            // p10 is set to 95 first, so the refused end at the bottom must bring back exactly
            // this value.
            Device[1, 10] = 95;
            Device[1, 9601] = 1u;

            // The given password 5 lands in both p9762 and p9763.
            Assert.True(online.StartSafetyIntegratedCommissioning(5u));
            Assert.Equal(5u, Device[1, 9762]);
            Assert.Equal(5u, Device[1, 9763]);
            Assert.True(online.EndSafetyIntegratedCommissioning(true));
            Assert.Equal((ushort)0, Device[1, 9701]);
            Assert.Equal((ushort)0, Device[1, 10]);
            Assert.Equal(9601u, Device[1, 9798]);

            // Refusing sets p10 back to 95, where accepting left it at 0.
            Assert.True(online.EndSafetyIntegratedCommissioning(false));
            Assert.Equal((ushort)95, Device[1, 10]);
        }

        [Fact]
        public void OnlineFunctions_RamToRom_AlarmsAndFaults_AcknowledgedIntoTheHistory_HistoryDeleted()
        {
            IAccessOnlineSymbolData online = Online();
            Device[1, 505] = 4;
            // The live p505 of 4 is copied into the saved values.
            Assert.True(online.ForceRamToRom());
            Assert.Equal((ushort)4, Device.Saved[(1, 505)][0]);
            Assert.Equal((ushort)0, Device[1, 971]);

            // With the index-1 entries as set here, only 1009 counts as an active alarm, while the
            // history lists both codes in index order.
            Device[1, 2122, 0] = 1009;
            Device[1, 2122, 1] = 1001;
            Device[1, 2124, 1] = 5;
            Device[1, 2146, 1] = 3;
            Device[1, 945, 0] = 7900;
            Device[1, 949, 0] = 12;
            Assert.Equal(new[] { "1009" }, online.GetActiveAlarms().Select(a => Text(a.AlarmCode)));
            Assert.Equal(new[] { "1009", "1001" }, online.GetAlarmHistory().Select(a => Text(a.AlarmCode)));
            Assert.Equal(new[] { "7900" }, online.GetActiveFaults().Select(f => Text(f.FaultCode)));

            // Writing 1 to p3981 acknowledges the fault: it leaves the active list and enters the
            // history with a removal time set.
            Assert.True(online.WriteSymbolValue("v_p003981", 1));
            Assert.Empty(online.GetActiveFaults());
            Fault acknowledged = Assert.Single(online.GetFaultHistory());
            Assert.Equal("7900", Text(acknowledged.FaultCode));
            Assert.NotEqual("0", Text(acknowledged.FaultTimeRemovedDays));
            Assert.Equal((ushort)1, Device[1, 952]);

            // Writing 0 to p952 deletes the fault history.
            Assert.True(online.WriteSymbolValue("v_p000952", 0));
            Assert.Empty(online.GetFaultHistory());
        }

        /// <summary>Opens a page of the online drive from the start, takes the steps, answers its dialogs, and returns what the start prints.</summary>
        private string Page(string answer, params string[] steps) =>
            Sample.Run(m_Project, "Drive_1", answer, new[] { "online", "page" }.Concat(steps).Concat(new[] { "png", Sample.Png() }).ToArray());

        /// <summary>
        /// Depth-first flattening of the control tree: each child is followed by all of its
        /// descendants, so the assertions below depend on this order.
        /// </summary>
        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>A page of the online object, as the host shows it while online.</summary>
        private Control OnlinePage(string id)
        {
            // Called only to go online; the functions it returns are not needed here.
            Online();
            var online = (OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName);
            // The page is built on the online object, as the start's page action does while the
            // device is online.
            return EditorPages.CreatePage(m_Project, ((CoreObject)online.FindOnlineObject(Drive.Core)).ConfigObject, id);
        }

        [Fact]
        public void AlarmPages_AcknowledgeMovesTheFaultToTheHistory_ExportWritesItAsCsv_DeleteClearsIt()
        {
            Device[1, 945, 0] = 7900;
            Device[1, 949, 0] = 12;
            Device[1, 2122, 0] = 1009;
            string csv = Path.Combine(Path.GetTempPath(), "export.csv");
            // Deleted first, so the read below can only see what this export wrote.
            File.Delete(csv);

            // Acknowledging moves fault 7900 from p945 index 0 to index 8.
            Page("yes", "AlarmsUserCTL", "click", "ackButton");
            Assert.Equal((ushort)0, Device[1, 945, 0]);
            Assert.Equal((ushort)7900, Device[1, 945, 8]);

            Page("yes", "AlarmsHistoryUserCTL", "click", "expButton");
            string exported = File.ReadAllText(csv);
            Assert.Contains("7900", exported);
            Assert.Contains("1009", exported);

            Page("yes", "AlarmsHistoryUserCTL", "click", "delButton");
            Assert.Equal((ushort)0, Device[1, 945, 8]);
        }

        [Fact]
        public void DiagnosticPages_ShowTheDrivesEnablesSafetyStatusAndChecksums()
        {
            Device[1, 46] = 2u;
            Device[1, 9601] = 1u;
            Device[1, 9773] = 0x80000001u;
            Device[1, 9798] = 0x1234u;
            using (Control page = OnlinePage("DriveEnablesUserCTL"))
                Assert.Contains("OFF2 enable missing", All(page).OfType<System.Windows.Forms.Label>().Select(l => l.Text));
            using (Control page = OnlinePage("SafetyDiagnosticsUserCTL"))
            {
                List<string> texts = All(page).OfType<System.Windows.Forms.Label>().Select(l => l.Text).ToList();
                // The order of the labels follows the control tree walked by All.
                Assert.Equal(new[] { "Status bit 1", "Status bit 0", "Label_SI_status_r9773_31", "Label_InternalEvent" }, texts);
            }
            using (Control page = OnlinePage("ChecksumMenuUserCTL"))
                Assert.Equal(new[] { "0X0", "0X0", "0X1234", "0X0" }, All(page).OfType<System.Windows.Forms.TextBox>().Select(t => t.Text));
        }

        [Fact]
        public void RamToRomAndFactoryResetPages_SaveAndReset_TheSafetyResetOnlyWithTheDrivesPassword()
        {
            Device[1, 505] = 4;
            Page("yes", "SaveRAMToEEPROMCtl", "click", "m_ButtomSave");
            Assert.Equal((ushort)4, Device.Saved[(1, 505)][0]);

            Device[1, 9760] = 0x12ABu;
            Device[1, 9601] = 1u;
            // The password is compared against p9760 as hex text: "12" is not 0x12AB, so the
            // dialog is rejected and no reset runs.
            string refused = Page("yes", "RestoreFactorySettingCtl", "enter", "m_ComboBoxParametersType=ComboboxText_RFS_SIParameters", "click", "m_ButtomStart",
                "enter", "SI_Password=12", "click", "OkButton", "click", "RejectButton");
            Assert.DoesNotContain("progress", refused);
            Assert.Equal(1u, Device[1, 9601]);

            // "12ab" matches 0x12AB regardless of case, so the safety reset runs, leaving p505 at
            // 4.
            Page("yes", "RestoreFactorySettingCtl", "enter", "m_ComboBoxParametersType=ComboboxText_RFS_SIParameters", "click", "m_ButtomStart",
                "enter", "SI_Password=12ab", "click", "OkButton");
            Assert.Equal(0u, Device[1, 9601]);
            Assert.Equal((ushort)4, Device[1, 505]);

            // Resetting all parameters returns p505 to 1 and sets p9400 to 1.
            Page("yes", "RestoreFactorySettingCtl", "enter", "m_ComboBoxParametersType=ComboboxText_RFS_AllParameters", "click", "m_ButtomStart");
            Assert.Equal((ushort)1, Device[1, 505]);
            Assert.Equal((ushort)0, Device[1, 10]);
            Assert.Equal((ushort)1, Device[1, 9400]);
        }

        [Fact]
        public void MemoryCardPages_SaveTheDrivesSavedParametersAsABackup_AndLoadItBack_AMissingBackupIsReported()
        {
            Device[1, 505] = 4;
            // The backup goes into slot 3, and p804 reads 0 afterwards.
            Page("ok", "LoadFromDriveToMemoryCardCtl", "enter", "m_TextBoxP802=3", "click", "m_ButtonSave");
            Assert.Equal((ushort)0, Device[1, 804]);

            Device[1, 971] = 1;
            // Slot 4 holds no backup, which the drive reports as 1001 in p804.
            Page("ok", "LoadFromMemoryCardToDriveCtl", "enter", "m_TextBoxP802=4", "click", "m_ButtonLoad");
            Assert.Equal((ushort)1001, Device[1, 804]);
            Page("ok", "LoadFromMemoryCardToDriveCtl", "enter", "m_TextBoxP802=3", "click", "m_ButtonLoad");
            Assert.Equal((ushort)0, Device[1, 804]);
            // The backup holds the saved value 1, not the live 4 it had at save time, so loading
            // it gives 1 both live and saved.
            Assert.Equal((ushort)1, Device[1, 505]);
            Assert.Equal((ushort)1, Device.Saved[(1, 505)][0]);
        }

        [Fact]
        public void SafetyCommissioningPage_EnabledInTheView_StartsWithTheDrivesPasswordOnly_EndAcceptsTheParameters()
        {
            // Editing the cell in the online view writes 1 straight to the drive's p9601.
            Run("online", "view", "MenuParameterListView", "click", "Value:p9601", "enter", "Value=1", "png", Sample.Png());
            Assert.Equal(1u, Device[1, 9601]);

            // 5 is not the drive's password, so the dialog is rejected and p10 stays 0; 0 is
            // accepted and p10 becomes 95.
            Page("yes", "SafetyIntegratedCommissioningCtl", "click", "m_SafetyIntegratedCommissioning", "enter", "SI_Password=5", "click", "OkButton", "click", "RejectButton");
            Assert.Equal((ushort)0, Device[1, 10]);
            Page("yes", "SafetyIntegratedCommissioningCtl", "click", "m_SafetyIntegratedCommissioning", "enter", "SI_Password=0", "click", "OkButton");
            Assert.Equal((ushort)95, Device[1, 10]);

            // A further click while p10 is 95 ends commissioning.
            Page("yes", "SafetyIntegratedCommissioningCtl", "click", "m_SafetyIntegratedCommissioning");
            Assert.Equal((ushort)0, Device[1, 10]);
            // The start prints the attributes written by the page, which include the checksum
            // p9798 as read from the drive.
            Assert.Contains("Drive_1.v_r009798 = 9601", Page("yes", "ChecksumMenuUserCTL"));
        }
    
        [Fact]
        public void ParameterListOnline_ShowsTheDrivesValues_WritesAnEditedValueAndTheTelegramToTheDriveOnly()
        {
            Device[1, 180] = 2;

            // Edits in the online view go to the drive only; the offline attributes checked next
            // keep 1 and InOutLength stays 4.
            Run("online", "view", "MenuParameterListView", "click", "Value:p180", "enter", "Value=3", "click", "Value:p922", "enter", "Value=999", "png", Sample.Png());

            Assert.Equal((ushort)3, Device[1, 180]);
            Assert.Equal((ushort)999, Device[1, 922]);
            Assert.Equal("1", Text(Drive.Core.Attributes["v_p000180"]));
            Assert.Equal("1", Text(Drive.Core.Attributes["v_p000922"]));
            Assert.Equal("4", Text(Drive.Core.Attributes["InOutLength"]));

            // Changed on the drive itself, so a freshly created view must read 4 from the drive,
            // not 3 from the earlier edit.
            Device[1, 180] = 4;
            var online = (OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName);
            using (Control view = EditorPages.CreateView(m_Project, ((CoreObject)online.FindOnlineObject(Drive.Core)).ConfigObject, "MenuParameterListView"))
            {
                var body = All(view).OfType<Siemens.Automation.UI.Controls.Grid.Grid>().First().Body;
                // Each grid row is a property container; Value finds the row by its Number column
                // and reads its Value column.
                var rows = Enumerable.Range(0, body.GridData.GetRowCount()).Select(i => (Siemens.Automation.Basics.DataBinding.IPropertyContainer)body.GridData.RowFromIndex(i)).ToList();
                string Value(string number) => Text(rows.Single(r => Text(r["Number"].PropertyValue) == number)["Value"].PropertyValue);
                Assert.Equal("4", Value("p180"));
                Assert.Equal("999", Value("p922"));
            }
        }
    }
}
