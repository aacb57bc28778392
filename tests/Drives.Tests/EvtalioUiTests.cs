/*
 * Runs the drive's editor pages and parameter list view in a real Windows Forms tree, against the
 * EVTALIO sample project, and checks what they show and what they write back. Controls are found
 * by walking the whole child tree and matching on type or accessible name. Grid rows are read
 * through the property containers the grid exposes. Some steps go through Start's Actions, the
 * same path the command-line start uses, so that a value is typed and then undone. Dialogs opened
 * modally are answered or closed from an Application.Idle handler that each test removes in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HostStandIn;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Xunit;

namespace Drives.Tests
{
    /// <summary>005: the EVTALIO pages and the parameter list view, offline with the sample project's values.</summary>
    public class EvtalioUiTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this project is opened once
        /// per test and edits made by one test are not seen by the others.
        /// </summary>
        private readonly Project m_Project = Sample.Open("EVTALIO");
        /// <summary>
        /// The device is looked up again on every access rather than being cached.
        /// </summary>
        private StandInConfigObject Drive => m_Project.Device("Drive_1");

        private Control Page(string id) => EditorPages.CreatePage(m_Project, Drive, id);

        /// <summary>
        /// Depth-first pre-order walk over every descendant: each child is yielded before its own
        /// children. The control passed in is not part of the result.
        /// </summary>
        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Single throws when no control or more than one control carries the name, so a page with
        /// duplicate accessible names fails here.
        /// </summary>
        private static T Named<T>(Control page, string accessibleName) where T : Control =>
            All(page).OfType<T>().Single(c => c.AccessibleName == accessibleName);

        private Control ParameterList() => EditorPages.CreateView(m_Project, Drive, "MenuParameterListView");

        /// <summary>
        /// Takes the first Grid met in pre-order; a view with several grids would only ever be
        /// checked through the outermost one.
        /// </summary>
        private static Grid Body(Control view) => All(view).OfType<Grid>().First().Body;

        /// <summary>
        /// A snapshot of the rows at the moment of the call; after the tree selection changes, it
        /// has to be called again, as the menu test does.
        /// </summary>
        private static List<IPropertyContainer> Rows(Grid body) =>
            Enumerable.Range(0, body.GridData.GetRowCount()).Select(i => (IPropertyContainer)body.GridData.RowFromIndex(i)).ToList();

        /// <summary>
        /// Invariant culture keeps numbers formatted the same on any machine; a null value gives an
        /// empty string.
        /// </summary>
        private static string Cell(IPropertyContainer row, string column) => Convert.ToString(row[column].PropertyValue, CultureInfo.InvariantCulture);

        [Fact]
        public void EachRegisteredPage_OpensOffline()
        {
            // Page ids come from the Page elements under each UserControlFactory registry entry
            // for EVTALIO, so a page added to the registry is covered without changing the test.
            foreach (string id in m_Project.Registry.Entries("EVTALIO", "UserControlFactory").SelectMany(e => e.Elements("Page")).Select(e => (string)e.Attribute("id")))
                using (Control view = Page(id))
                    Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));
        }

        [Fact]
        public void ParameterList_TreeShowsTheMenus_GridTheParametersOfTheSelectedOne()
        {
            using (Control view = ParameterList())
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                // The library's tree view is cast to the Windows Forms TreeView to reach Nodes,
                // which is also what the selection below works on.
                var tree = All(view).OfType<Siemens.Automation.UI.Controls.TreeView>().Single();
                Assert.Equal(new[] { "Drive", "Motor", "Control and status words" },
                    ((System.Windows.Forms.TreeView)tree).Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
                // the elements of an array are one row, named after the first
                Assert.Equal(new[] { "p3", "p10", "r65", "r66", "p100", "p180", "p301[0]", "p344[0]", "p505", "p840", "p922", "p1070", "p9601" },
                    Rows(Body(view)).Select(r => Cell(r, "Number")));

                tree.SelectedNode = ((System.Windows.Forms.TreeView)tree).Nodes[1];
                // Lets the queued messages from the selection change run, so the grid has reloaded
                // before it is read again.
                Application.DoEvents();

                // Node 1 is the Motor menu, whose first parameter is an array, shown as its first
                // element p133[0].
                Assert.Equal("p133[0]", Cell(Rows(Body(view))[0], "Number"));
            }
        }

        [Fact]
        public void ParameterList_Value_IsWrittenToTheDrive_AndOutOfRangeIsReported()
        {
            using (Control view = ParameterList())
            {
                IPropertyContainer p180 = Rows(Body(view)).Single(r => Cell(r, "Number") == "p180");
                IPropertyAdapter value = p180["Value"];
                // Validation is a service of the value cell's adapter, not of the row.
                var validate = (IPropertyValidateValue)((IServiceProvider)value).GetService(typeof(IPropertyValidateValue));
                var error = new RolloutInfo();

                // The same RolloutInfo is reused for both checks; its ErrorDescription is read
                // right after the failing one, for 7 against the range 1 .. 4.
                Assert.False(validate.ValidateValue("7", new PETypeDescriptorContext(p180, value), CultureInfo.InvariantCulture, error));
                Assert.Equal("Error_ValueOutOfRange: 1 .. 4", error.ErrorDescription);
                Assert.True(validate.ValidateValue("3", new PETypeDescriptorContext(p180, value), CultureInfo.InvariantCulture, error));

                // Setting PropertyValue on the adapter is the grid's own write path; the attribute
                // check below shows it reaches the drive object.
                value.PropertyValue = "3";

                Assert.Equal("3", Drive.AttributeAccess.GetAnyAttribute<string>("Xdd:v_p000180"));
            }
        }

        [Fact]
        public void ParameterList_ValueTypedIntoTheGridFromTheStart_IsUndoneWithTheTextOf006()
        {
            // The same action words as the command line: open the view, click p180's Value cell,
            // type 3, save a picture, then undo the edit.
            string output = Sample.Run(m_Project, "Drive_1", null, "view", "MenuParameterListView", "click", "Value:p180", "enter", "Value=3", "png", Sample.Png(), "undo");

            Assert.Contains("\n  Drive_1.v_p000180 = 3\nundo p180-Number of drive data sets: 1 -> 3", output);
            // After the undo the drive holds the sample's value 1 again, although the output still
            // records the write of 3.
            Assert.Equal("1", Drive.AttributeAccess.GetAnyAttribute<string>("Xdd:v_p000180"));
        }

        [Fact]
        public void ParameterList_BicoSourcePickedInTheDialogFromTheStart_IsWritten_AndUndone()
        {
            // Each BICO cell opens the source dialog; typing into BicoSearch and pressing OK picks
            // the source, once for p840 and once for p1070.
            string output = Sample.Run(m_Project, "Drive_1", null, "view", "MenuParameterListView", "click", "Value:p840", "enter", "BicoSearch=r52.2", "click", "OkButton",
                "click", "Value:p1070", "enter", "BicoSearch=r21", "click", "OkButton", "png", Sample.Png(), "undo");

            // The undo only reverts the last edit, p1070, so p840 keeps its picked source while
            // p1070 is back at 0.
            Assert.Contains("undo p1070-Main setpoint: 0 -> 86016", output);
            Assert.Equal("212994", Drive.AttributeAccess.GetAnyAttribute<string>("Xdd:v_p000840"));
            Assert.Equal("0", Drive.AttributeAccess.GetAnyAttribute<string>("Xdd:v_p001070"));
        }

        [Fact]
        public void ParameterList_AccessLevelPicker_SetsExpertWithoutAskingForThePassword()
        {
            bool asked = false;
            EventHandler closeDialogs = (s, e) =>
            {
                // Any modal form counts as a password prompt. It is closed with Cancel and noted,
                // so a prompt would fail the test instead of blocking it.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    asked = true;
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            Application.Idle += closeDialogs;
            try
            {
                using (Control view = ParameterList())
                using (var form = new Form())
                {
                    form.Controls.Add(view);
                    form.Show();
                    var picker = All(view).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripControlHost>()).Select(h => h.Control).OfType<System.Windows.Forms.ComboBox>().Single(c => c.AccessibleName == "ParameterList_AccessLevelSelector");
                    picker.SelectedIndex = 1;
                    // Setting SelectedIndex in code raises SelectedIndexChanged but not
                    // SelectionChangeCommitted, so the protected handler is called through
                    // reflection as a user's pick would.
                    typeof(System.Windows.Forms.ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(picker, new object[] { EventArgs.Empty });
                }
            }
            finally
            {
                // Application.Idle is static; leaving the handler attached would close dialogs in
                // later tests.
                Application.Idle -= closeDialogs;
            }

            Assert.False(asked);
            Assert.Equal("3", Drive.AttributeAccess.GetAnyAttribute<string>("Xdd:v_if_p000003"));
        }

        [Fact]
        public void ParameterList_FindThroughTheHostsTaskCard_SelectsTheMatchingRow()
        {
            using (Control view = ParameterList())
            {
                // The editor view is loaded as a DLC, and the host's find-and-replace container is
                // fetched from it as a service.
                var editorView = (IServiceProvider)m_Project.Context.DlcManager.Load("Siemens.Welrator.Evvaza.EVTALIO.UI.EditorViews.GenericEditorView");
                var taskCard = (Siemens.Automation.FrameApplication.FindReplace.FindReplaceDataContainerBase)editorView.GetService(typeof(Siemens.Automation.FrameApplication.FindReplace.FindReplaceDataContainerBase));

                taskCard.FindText = "slip";
                taskCard.Click(Siemens.Automation.FrameApplication.FindReplace.Actions.Find);

                // The match is read from the grid's current selection, so the find has to move the
                // selection, not merely highlight a row.
                var row = (IPropertyContainer)Body(view).SelectionManager.Selection.FirstSelectedAreaConsideringDefaultSelection.RowIdentifiers[0];
                Assert.Equal("r65", Cell(row, "Number"));
            }
        }

        /// <summary>
        /// An empty filter, only there to give SetFilter a non-null value to clear.
        /// </summary>
        private sealed class AnyFilter : Siemens.Automation.Basics.Browsing.IBrowsingFilter { }

        [Fact]
        public void ParameterList_FilterClearedInTheGrid_LeavesNoFilterOnTheRows()
        {
            using (Control view = ParameterList())
            {
                object data = Body(view).GridData;
                // Reads the private field m_BrowsingSupport by name; if it is renamed, GetField
                // returns null and the test fails with a NullReferenceException.
                var browsing = (Siemens.Automation.FrameApplication.BrowsableGridSupport.IBrowsingSupport)data.GetType()
                    .GetField("m_BrowsingSupport", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(data);

                browsing.SetFilter(new AnyFilter());
                // Clearing with null has to reach the provider too, not only the grid's own state.
                browsing.SetFilter(null);

                Assert.Null(browsing.BrowsableProvider.Filter);
            }
        }

        private static void Raise(Control control, string method, EventArgs args) =>
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { args });

        /// <summary>Clicks a cell of the grid where it is painted, as a user would.</summary>
        private static void Click(Grid body, string column, object row)
        {
            // Left edge of the target column plus 2 pixels: a 30-pixel row header when visible,
            // plus the widths of the visible columns before it. With the header shown and a
            // 60-pixel Number column first, Value is clicked at x = 92. An unknown column id sums
            // every visible column and lands past the last one.
            int x = (body.RowHeader.RowHeaderVisible ? 30 : 0) + body.Columns.Where(c => c.Visible).TakeWhile(c => c.Identifier != column).Sum(c => c.Width) + 2;
            // One row height is skipped above the first row. Row index 0 with a RowHeight of 20
            // gives y = 22.
            Raise(body, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, (body.Rows.IndexOf(row) + 1) * body.RowHeight + 2, 0));
        }

        [Fact]
        public void ParameterList_OpenedAgainFromTheStart_WorksAsTheFirstTime()
        {
            string first = System.IO.Path.GetTempFileName(), second = System.IO.Path.GetTempFileName();
            var actions = new Start.Actions(m_Project, Drive);
            var args = new List<string> { "view", "MenuParameterListView", "png", first, "view", "MenuParameterListView", "png", second };

            // Run advances i past the words it consumes, so the loop makes two calls, and both
            // must report the saved picture, the second opening included.
            for (int i = 0; i < args.Count;)
                Assert.StartsWith("view MenuParameterListView saved", actions.Run(args, ref i));
        }

        [Fact]
        public void ParameterList_GoTo_TypedParameterNumberSelectsItsRow()
        {
            // Clicking the Number cell focuses the grid, then typing a number jumps to that
            // parameter's row.
            string output = Sample.Run(m_Project, "Drive_1", null, "view", "MenuParameterListView", "click", "Number:p10", "type", "p505");

            Assert.Contains("\ntype p505: row p505 selected", output);
        }

        [Fact]
        public void ParameterList_BicoInputCell_OffersTheConnectableSourcesOf006()
        {
            var offered = new List<List<string>>();
            IEnumerable<string> Texts(System.Windows.Forms.TreeNodeCollection nodes) =>
                nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Texts(n.Nodes)));
            // Flattens every node text of the BICO dialog's tree, children after their parent,
            // then cancels the dialog so nothing is written.
            EventHandler readDialog = (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.AccessibleName == "BicoInputForm").ToList())
                {
                    offered.Add(Texts(All(dialog).OfType<System.Windows.Forms.TreeView>().Single().Nodes).ToList());
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            Application.Idle += readDialog;
            try
            {
                using (Control view = ParameterList())
                using (var form = new Form())
                {
                    form.Controls.Add(view);
                    form.Show();
                    Grid body = Body(view);
                    foreach (string number in new[] { "p840", "p1070" })
                        Click(body, "Value", Rows(body).Single(r => Cell(r, "Number") == number));
                }
            }
            finally
            {
                Application.Idle -= readDialog;
            }

            // One dialog per clicked cell; p840's list holds the r52 bits but not r21, which only
            // p1070 offers.
            Assert.Equal(2, offered.Count);
            Assert.Contains(offered[0], t => t.StartsWith("r52.0"));
            Assert.Contains(offered[0], t => t.StartsWith("r52.2"));
            Assert.DoesNotContain(offered[0], t => t.StartsWith("r21"));
            Assert.Contains(offered[1], t => t.StartsWith("r21"));
        }

        [Fact]
        public void ParameterList_ValueOutsideTheEnumeration_IsRefusedAsOutOfRange()
        {
            using (Control view = ParameterList())
            {
                IPropertyContainer p10 = Rows(Body(view)).Single(r => Cell(r, "Number") == "p10");
                IPropertyAdapter value = p10["Value"];
                var validate = (IPropertyValidateValue)((IServiceProvider)value).GetService(typeof(IPropertyValidateValue));
                var error = new RolloutInfo();

                // 31 is refused although it lies inside 0 .. 95, because it is not one of the
                // parameter's listed values, while 29 is one of them.
                Assert.False(validate.ValidateValue("31", new PETypeDescriptorContext(p10, value), CultureInfo.InvariantCulture, error));
                Assert.Equal("Error_ValueOutOfRange: 0 .. 95", error.ErrorDescription);
                Assert.True(validate.ValidateValue("29", new PETypeDescriptorContext(p10, value), CultureInfo.InvariantCulture, error));
            }
        }

        [Fact]
        public void DriveEnables_ListsOneRowPerMissingEnable_ByBitNumber()
        {
            int i = 0;
            // 2 has only bit 1 set, so exactly one missing-enable row is expected, showing bit
            // number 1.
            new Start.Actions(m_Project, Drive).Run(new List<string> { "set", "v_r000046=2" }, ref i);

            using (Control page = Page("DriveEnablesUserCTL"))
            {
                List<string> texts = All(page).OfType<System.Windows.Forms.Label>().Select(l => l.Text).ToList();
                Assert.Contains("OFF2 enable missing", texts);
                Assert.Contains("1", texts);
                Assert.DoesNotContain("OFF1 enable missing", texts);
            }
        }

        [Fact]
        public void AlarmsPage_TextOfACode_IsItsResourceText_WithTheValueWhereTheCodeHasAnInfoText()
        {
            using (Control page = Page("AlarmsUserCTL"))
            {
                Control alarms = Assert.Single(page.Controls.Cast<Control>());
                // GetMessage is private, so it is called through reflection with the code and the
                // value 5; codes with an info text get the value in brackets, and unknown ones get
                // the fallback text.
                string Message(string code) => (string)alarms.GetType().GetMethod("GetMessage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(alarms, new object[] { code, "5" });

                Assert.Equal("lbl_01001(5)", Message("1001"));
                Assert.Equal("lbl_01009", Message("1009"));
                Assert.Equal("No description found", Message("9999"));
            }
        }

        [Fact]
        public void Online_StatusWordShowsTheSimulatedDrivesBits_AWriteReachesTheDriveAndIsReadBack_Offline()
        {
            var online = (OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName);
            SimulatedDrive device = ((StandInConnectionService)m_Project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(Drive.Core);
            // 0x0004 sets only bit 2 of parameter 52 in the simulated drive.
            device[1, 52] = 0x0004;

            Assert.True(online.GoOnline(Drive.Core));
            // Going online creates a separate online object; the page is built on its config
            // object, not on the offline drive.
            StandInConfigObject onlineDrive = ((CoreObject)online.FindOnlineObject(Drive.Core)).ConfigObject;
            using (Control page = EditorPages.CreatePage(m_Project, onlineDrive, "CtrlStatusWrdUserCTL"))
            {
                // Status word 1 (a 16-bit bit sequence) of the drive: operation enabled, not ready for switching on.
                Assert.True(Named<Control>(page, "BitInfoStatus_v_r000052_2").Enabled);
                Assert.False(Named<Control>(page, "BitInfoStatus_v_r000052_0").Enabled);
            }
            // Reads and writes on this symbol access reach the simulated drive directly.
            var data = ((Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services.IFC2ServiceProvider)onlineDrive.AcfManager.GetAcfByName("AcfFC2")).AccessOnlineSymbolData;
            Assert.Equal("1", Convert.ToString(data.ReadSymbolValue("v_p000922"), CultureInfo.InvariantCulture));
            Assert.True(data.WriteSymbolValue("v_p000922", 999));
            Assert.Equal((ushort)999, device[1, 922]);
            Assert.Equal("999", Convert.ToString(data.ReadSymbolValue("v_p000922"), CultureInfo.InvariantCulture));
            // The online write does not change the offline project, which keeps 1.
            Assert.Equal("1", Convert.ToString(Drive.Core.Attributes["v_p000922"], CultureInfo.InvariantCulture));
            // A parameter the drive does not have is answered with an error and reads as no value.
            Assert.True(device.Remove(1, 10));
            // A removed parameter reads as null instead of throwing.
            Assert.Null(data.ReadSymbolValue("v_p000010"));

            Assert.True(online.GoOffline(Drive.Core));
            // After going offline, no online object is found for the drive any more.
            Assert.Null(online.FindOnlineObject(Drive.Core));
        }

        [Fact]
        public void ControlStatusWord_OpensWithAHelpTextHoldingMarkupCharacters()
        {
            ((CompositeAttribute)((CompositeAttribute)Drive.Core.Attributes["Xdd:v_r000052"]).Find("HELP")).Value = "Ready & enabled: r52 < 0x10";

            // The help text holds & and <; the page must still open and fill the combo.
            using (Control page = Page("CtrlStatusWrdUserCTL"))
                Assert.Equal("Status word 1", Named<System.Windows.Forms.ComboBox>(page, "ControlStatusWordSelectionCombo_0").Text);
        }

        [Fact]
        public void SafetyCommissioning_NewPasswordCorrectedAfterAMismatch_IsTheOneWrittenToTheDrive()
        {
            var online = (OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName);
            SimulatedDrive device = ((StandInConnectionService)m_Project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(Drive.Core);
            device[1, 9601] = 1;
            Assert.True(online.GoOnline(Drive.Core));
            int oks = 0;
            EventHandler answer = (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.AccessibleName == "SIPassword_Dialog").ToList())
                {
                    // password 0: the current password and the new one twice, first mistyped, then corrected in one box; OK as by the Enter key
                    List<System.Windows.Forms.TextBox> boxes = All(dialog).OfType<System.Windows.Forms.TextBox>().Where(b => b.AccessibleName == "SI_Password").ToList();
                    boxes[0].Text = "0";
                    boxes[1].Text = "12";
                    // The post-increment makes the first round mistype the confirmation as 13, and
                    // every later round type 12 to match.
                    boxes[2].Text = oks++ == 0 ? "13" : "12";
                    Raise(Named<Control>(dialog, "ButtonOk"), "OnClick", EventArgs.Empty);
                }
            };
            Application.Idle += answer;
            try
            {
                using (Control page = EditorPages.CreatePage(m_Project, ((CoreObject)online.FindOnlineObject(Drive.Core)).ConfigObject, "SafetyIntegratedCommissioningCtl"))
                    Raise(All(page).Single(c => c.Name == "m_SafetyIntegratedCommissioning"), "OnClick", EventArgs.Empty);
            }
            finally
            {
                Application.Idle -= answer;
            }

            // Exactly two rounds: the mismatch is refused and the dialog comes back once, then the
            // corrected entry is accepted.
            Assert.Equal(2, oks);
            Assert.Equal(0x12u, Convert.ToUInt32(device[1, 9762], CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ControlStatusWord_OffersTheWordsOfItsMenu_DisabledOffline()
        {
            using (Control page = Page("CtrlStatusWrdUserCTL"))
            {
                var combo = Named<System.Windows.Forms.ComboBox>(page, "ControlStatusWordSelectionCombo_0");
                // Offline, the combo still lists every word of its menu but stays disabled.
                Assert.Equal(new[] { "Status word 1", "Control word 1", "Status word sequence control", "Missing enable signal" }, combo.Items.Cast<string>());
                Assert.False(combo.Enabled);
            }
        }
    }
}
