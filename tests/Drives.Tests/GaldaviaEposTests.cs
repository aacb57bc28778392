/*
 * Exercises the positioning and digital-input editor pages of the GALDAVIA sample drive offline.
 * Most tests open the project with Open and build a page with Page. Controls are found by Name
 * through a recursive walk of the control tree. The drive's parameters are read and written with
 * the V90GetParameters and V90SetParameters methods, called through BaseActions. Button clicks go
 * through the protected Control.OnClick by reflection, while an Application.Idle handler closes
 * any modal dialog that opens. Some tests instead drive the Start tool's word commands through
 * Sample.Run, redirecting Console.Out where a page's messages are expected there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HostStandIn;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Xunit;

namespace Drives.Tests
{
    /// <summary>The GALDAVIA positioner and DI/DO pages (001) on the drive of the sample project, offline.</summary>
    public class GaldaviaEposTests
    {
        /// <summary>
        /// Page ids without the "CyvetraV90" prefix and "CTL" suffix that Page adds; the 23 entries
        /// match the count in the test name.
        /// </summary>
        private static readonly string[] s_Pages =
        {
            "ControlModeSelectionUser", "MechanicalSystem", "Modulo", "BacklashCompensation", "TraversingRangeLimitation",
            "TraversingProfileLimitation", "RampDownTimeTPLimitation", "JerkTPLimitation", "ConfigureJogSetPoints",
            "ActiveReferencing", "ApproachDirection", "ReferencingDirection", "ApproachVelocity", "ReferenceApproachVelocity",
            "DirectSetpointSpecification", "PositionMonitoringMenu", "StandstillMonitoringMenu", "FollowingErrorMonitoring",
            "DigitalInputsUser", "DigitalOutputsUser", "Diagnostics", "TraversingBlocks", "ProgramTraversingBlocks"
        };

        /// <summary>
        /// Each test calls this itself, so it works on a project it opened and writes into.
        /// </summary>
        private static (Project Project, StandInConfigObject Drive) Open()
        {
            Project project = Sample.Open("GALDAVIA");
            return (project, project.Device("DriveUnit"));
        }

        private static Control Page(Project project, StandInConfigObject drive, string id) =>
            EditorPages.CreatePage(project, drive, "CyvetraV90" + id + "CTL");

        /// <summary>
        /// The parameter number is the argument key and its value is null; the value read comes
        /// back boxed in ReturnValue. The assert fails the test if CallMethod returns false.
        /// </summary>
        private static object Parameter(StandInConfigObject drive, int number)
        {
            var data = drive.EvvazaBasicsFacade.CreateMethodData("V90GetParameters");
            data.Arguments.Add(number.ToString(), null);
            Assert.True(drive.BaseActions.CallMethod(data));
            return data.ReturnValue;
        }

        /// <summary>
        /// Same route as Parameter, with the value to write as the argument value. Its CLR type is
        /// passed as given, so callers box the type they want written (2u, (ushort)2, 150f).
        /// </summary>
        private static void SetParameter(StandInConfigObject drive, int number, object value)
        {
            var data = drive.EvvazaBasicsFacade.CreateMethodData("V90SetParameters");
            data.Arguments.Add(number.ToString(), value);
            Assert.True(drive.BaseActions.CallMethod(data));
        }

        /// <summary>
        /// Pre-order, depth first: each control comes before its own children, so First finds the
        /// outermost match in tree order.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>
        /// First throws InvalidOperationException when no descendant has the name, which fails the
        /// test at the lookup.
        /// </summary>
        private static Control Named(Control page, string name) => Descendants(page).First(c => c.Name == name);

        /// <summary>Clicks the button as a user does; a modal dialog it opens is recorded and closed.</summary>
        private static List<Form> Click(Control button)
        {
            // Records each modal form that the click opens, in the order the Idle handler met
            // them.
            var shown = new List<Form>();
            // A modal ShowDialog runs its own message loop, which raises Application.Idle. Closing
            // the form there ends ShowDialog, so OnClick returns instead of blocking the test.
            EventHandler close = (s, e) =>
            {
                // ToList takes a snapshot, because closing a form changes Application.OpenForms
                // during the loop. The Contains check keeps a form from being recorded twice.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !shown.Contains(f)).ToList())
                {
                    shown.Add(form);
                    form.Close();
                }
            };
            Application.Idle += close;
            try
            {
                // OnClick is protected, so it is invoked by reflection. An exception in a click
                // handler comes out wrapped in TargetInvocationException.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            }
            finally
            {
                // Removed in finally, so a throwing click leaves no handler on the static Idle
                // event for later tests.
                Application.Idle -= close;
            }
            return shown;
        }

        [Fact]
        public void Pages_AllTwentyThreeOpenOneAfterAnotherWithTheDrivesValues()
        {
            var (project, drive) = Open();
            foreach (string id in s_Pages)
            {
                // Each page holds exactly one child, and that child implements
                // ICustomControlInitialize. The using block disposes a page before the next one
                // opens.
                using (Control view = Page(project, drive, id))
                    Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));
            }
            // The field shows the drive's stored value of 10000 once the page is built.
            using (Control mechanics = Page(project, drive, "MechanicalSystem"))
                Assert.Equal("10000", Named(mechanics, "EditField29247").Text);
        }

        [Fact]
        public void Dialogs_OpenFromTheButtonsOfTheirPages()
        {
            var (project, drive) = Open();
            // Written before any page opens; after the loop the last dialog's field is checked for
            // this value.
            SetParameter(drive, 2634, 1500);
            var dialogs = new List<Form>();
            foreach (var (page, button, dialog) in new[]
            {
                ("DirectSetpointSpecification", "FixedSetPointConfigurationBtn", "MDIFixedSetpointConfigDlgWindow"),
                ("TraversingBlocks", "TraversingBlockSelectionButton", "TraversingBlocksDialogWindow"),
                ("ProgramTraversingBlocks", "TraversingBlockSelectionButton", "FixedStopConfigDialogWindow")
            })
            {
                using (Control view = Page(project, drive, page))
                    dialogs.Add(Assert.Single(Click(Named(view, button))));
                Assert.Equal(dialog, dialogs.Last().GetType().Name);
            }
            // The fixed-stop dialog shows the drive's p2634 (fixed stop: maximum following error).
            Assert.Equal("1500", Named(dialogs.Last(), "EditField_P2634").Text);
            // Close on a modal form hides it without disposing it, so the recorded dialogs are
            // disposed here, after the last one's field was read.
            dialogs.ForEach(d => d.Dispose());
        }

        [Fact]
        public void MechanicalSystem_MaxLuPerLoadRevolutionFollowsTheGear()
        {
            var (project, drive) = Open();
            using (Control page = Page(project, drive, "MechanicalSystem"))
            {
                Control max = Named(page, "EditMaxLUPerLoadRev");
                // With the sample's gear the field shows int.MaxValue, which is 2147483647.
                Assert.Equal(int.MaxValue.ToString(), max.Text);
                // Two load revolutions per motor revolution: half the LU per load revolution fit.
                SetParameter(drive, 29248, 2u);
                // The open page refreshes the field after the parameter write; integer division
                // gives 2147483647 / 2 = 1073741823.
                Assert.Equal((int.MaxValue / 2).ToString(), max.Text);
            }
        }

        [Fact]
        public void RampDown_AcceptTakesTheComputedTimeIntoP1121()
        {
            var (project, drive) = Open();
            using (Control page = Page(project, drive, "RampDownTimeTPLimitation"))
                Click(Named(page, "AcceptedButton"));
            // p1082 3000 rpm at the velocity p2571 of 3000 rpm (10000 LU per revolution), decelerated by p2573 in 5 s.
            Assert.Equal(0.005f, (float)Parameter(drive, 1121), 5);
        }

        [Fact]
        public void ProgramGrid_ShowsSixteenBlocksAndACellEditWritesTheParameter()
        {
            var (project, drive) = Open();
            using (Control page = Page(project, drive, "ProgramTraversingBlocks"))
            {
                // The page can hold several Grid controls, so the first one with rows is taken as
                // the block grid.
                Grid grid = Descendants(page).OfType<Grid>().First(g => g.Rows.Count > 0);
                Assert.Equal(16, grid.Rows.Count);
                // Row 3 gets an integer text and row 4 a fractional one.
                grid.GetCell("Position", grid.Rows.Identifiers[3]).CellData.Content.WriteAttribute("1000");
                grid.GetCell("Position", grid.Rows.Identifiers[4]).CellData.Content.WriteAttribute("12.5");
            }
            // p2617 comes back as an array with one element per block; Convert.ToInt32 reads
            // whichever numeric type the elements have.
            object[] positions = (object[])Parameter(drive, 2617);
            Assert.Equal(1000, Convert.ToInt32(positions[3]));
            // The fractional 12.5 leaves block 4 at 0, while block 3 took 1000.
            Assert.Equal(0, Convert.ToInt32(positions[4]));
        }

        [Fact]
        public void LimitSwitches_OneDigitalInputForBothShowsTheConflictAndKeepsTheFirst()
        {
            var (project, drive) = Open();
            // The page's messages go to the console, so Console.Out is redirected to capture them.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                using (Control page = Page(project, drive, "TraversingRangeLimitation"))
                {
                    var clockwise = (ComboBox)Named(page, "CWL");
                    var counterClockwise = (ComboBox)Named(page, "CCWL");
                    clockwise.SelectedItem = "DI 1";
                    // Choosing DI 1 for one limit switch alone prints no message box.
                    Assert.DoesNotContain("[message box]", output.ToString());
                    counterClockwise.SelectedItem = "DI 1";
                    // The second selection of the same input does not stay on the combo box.
                    Assert.NotEqual("DI 1", counterClockwise.Text);
                }
            }
            finally
            {
                // Restored in finally, so later tests write to the real console even if an assert
                // above fails.
                Console.SetOut(console);
            }
            // The conflict message id is printed, and p29301 reads 3 afterwards.
            Assert.Contains("Text_InterConnectionMessageID", output.ToString());
            Assert.Equal(3, Convert.ToInt32(Parameter(drive, 29301)));
        }

        [Fact]
        public void DigitalInputs_AboveFirmwareV1_NameTheLimitSwitchFunctions()
        {
            var (project, drive) = Open();
            // The firmware attribute is set through the Start tool's set command before the
            // parameters are written and the page opens.
            Sample.Run(project, "DriveUnit", null, "set", "FwVersion=V1.4");
            SetParameter(drive, 29301, 3);
            SetParameter(drive, 29302, 4);

            using (Control page = Page(project, drive, "DigitalInputsUser"))
            {
                // The drop-downs show resource ids, one per function value written above.
                Assert.Equal("Dropdown_DI1_p29301_2", Named(page, "DI 1").Text);
                Assert.Equal("Dropdown_DI1_p29301_3", Named(page, "DI 2").Text);
            }
        }

        [Fact]
        public void DigitalInputs_OneFunctionEnteredOnTwoInputs_IsRefusedByThePagesMessage()
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            string printed;
            try
            {
                // The words open the page, enter the same function on both inputs, then read
                // p29301 and p29302. An argument with an empty value after "=" asks for a read.
                printed = Sample.Run(Sample.Open("GALDAVIA"), "DriveUnit", "no", "set", "FwVersion=V1.4", "page", "CyvetraV90DigitalInputsUserCTL", "enter", "EditFieldP9301=Dropdown_DI1_p29301_4",
                    "enter", "EditFieldP9302=Dropdown_DI1_p29301_4", "method", "V90GetParameters", "29301=", "method", "V90GetParameters", "29302=");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Text_DIInterConnectionMessageInfo", output.ToString());
            // The transcript ends with the two reads, 11 and 0, so the second input did not take
            // the function.
            Assert.EndsWith("\nmethod V90GetParameters = 11\nmethod V90GetParameters = 0", printed);
        }

        [Fact]
        public void MechanicalSystem_ZeroInTheGear_IsRefusedAsOutOfRange()
        {
            // Enters 0 into the gear field, then reads p29248 back.
            string printed = Sample.Run(Sample.Open("GALDAVIA"), "DriveUnit", null, "page", "CyvetraV90MechanicalSystemCTL", "enter", "EditField29248=0",
                "method", "V90GetParameters", "29248=");
            Assert.Contains("enter EditField29248=0: not accepted", printed);
            // The refused entry leaves p29248 at 1.
            Assert.EndsWith("\nmethod V90GetParameters = 1", printed);
        }

        [Fact]
        public void Referencing_ModeHidesOneOfTheDirectionPages()
        {
            var (project, drive) = Open();
            // The page is kept open only for its reaction to p29240 and is not referenced
            // otherwise.
            using (Page(project, drive, "ActiveReferencing"))
            {
                // While the page is open, each write of p29240 switches which of the two Hide
                // attributes on the drive is true.
                SetParameter(drive, 29240, (ushort)2);
                Assert.False(drive.AttributeAccess.GetAnyAttribute<bool>("HideApproachDirectionControl"));
                Assert.True(drive.AttributeAccess.GetAnyAttribute<bool>("HideReferencingDirectionControl"));
                SetParameter(drive, 29240, (ushort)1);
                Assert.True(drive.AttributeAccess.GetAnyAttribute<bool>("HideApproachDirectionControl"));
                Assert.False(drive.AttributeAccess.GetAnyAttribute<bool>("HideReferencingDirectionControl"));
            }
        }

        [Fact]
        public void ClockPage_OpensAfterAParameterWrite()
        {
            var (project, drive) = Open();
            // The write comes first, so the clock page is built from a changed parameter set.
            SetParameter(drive, 1216, 150f);
            using (Control view = Page(project, drive, "ClockUser"))
                Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));
        }
    }
}
