using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using HostStandIn;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Application.ProductPackageInfo;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Xunit;

namespace Drives.Tests
{
    public class Hsp0311Tests
    {
        private const string SaveParameter = "Siemens.Welrator.Evvaza.HSP0311.SaveParameter";
        private readonly Project m_Project = Sample.Open("HSP0311");
        private StandInConfigObject Drive => m_Project.Device("GaNDrive_1");
        private UndoManager Undo => (UndoManager)m_Project.Context.DlcManager.Load(UndoManager.DlcName);

        private IMethodData Call(StandInConfigObject device, string name, params KeyValuePair<string, object>[] arguments)
        {
            IMethodData data = device.EvvazaBasicsFacade.CreateMethodData(name);
            foreach (KeyValuePair<string, object> argument in arguments)
                data.Arguments.Add(argument.Key, argument.Value);
            Assert.True(device.BaseActions.CallMethod(data), name + " is registered");
            return data;
        }

        private static KeyValuePair<string, object> Arg(string key, object value) => new KeyValuePair<string, object>(key, value);

        private string Run(params string[] actions)
        {
            int i = 0;
            return new Start.Actions(m_Project, Drive).Run(actions.ToList(), ref i);
        }

        [Fact]
        public void ParameterMethods_ReadTheDescriptionDefault_WriteAndSaveTheValue_AsAnUndoableSave()
        {
            Assert.Equal(0.3f, Call(Drive, "DCGetParameters", Arg("1460", null)).ReturnValue);

            Assert.Equal(true, Call(Drive, "DCSetParameters", Arg("1460", 0.5)).ReturnValue);

            Assert.Equal(0.5f, Call(Drive, "DCGetParameters", Arg("1460", null)).ReturnValue);
            Assert.NotEmpty(((CoreBlob)Drive.Core.Attributes["GaNDrive_Parameters"]).Data);
            Assert.Equal(SaveParameter, Undo.NextUndo);
            Undo.Undo();
            Assert.False(Drive.Core.Attributes.ContainsKey("GaNDrive_Parameters"));
        }

        [Fact]
        public void Online_OperationValuesShowTheSimulatedDrive_CompareReadsItsIdentity_Offline()
        {
            // The drive's state observer is one per process ("should be singleton"); a sample opened by an earlier test left its own.
            Drive.AcfManager.GetAcfByName("AcfGaNDrive").GetType().GetField("m_StateObserver", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            var online = (OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName);
            SimulatedDrive device = ((StandInConnectionService)m_Project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(Drive.Core);
            device[2, 61] = 1500f;

            Assert.True(online.GoOnline(Drive.Core));
            StandInConfigObject onlineDrive = ((CoreObject)online.FindOnlineObject(Drive.Core)).ConfigObject;
            using (Control page = EditorPages.CreatePage(m_Project, onlineDrive, "HSP311Control_OperationValues"))
            {
                Control panel = page.Controls[0];
                var speed = (Control)panel.GetType().GetField("edit_p0063", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                Assert.True(GaldaviaTests.Wait(() => speed.Text.StartsWith("1500")), "p61 shows the drive's value, not the project's " + Drive.Core.Attributes["Id_p61_ActualSpeedValue"]);
            }
            var rows = (string[])Call(Drive, "getDownloadCompareState").ReturnValue;
            Assert.Equal("Text_order_number,\t6BK1 136-6AB00-0BU0,\t6BK1 136-6AB00-0BU0,\t0", rows[0]);
            Assert.Equal("Text_Firmware_version,\tV1.0.0,\tV1.0,\t0", rows[1]);

            Assert.True(online.GoOffline(Drive.Core));
            Assert.Null(online.FindOnlineObject(Drive.Core));
        }

        [Fact]
        public void DownloadCompareState_ReportsOrderNumberAndFirmwareOfTheProject_WithoutOnlineValues()
        {
            var rows = (string[])Call(Drive, "getDownloadCompareState").ReturnValue;
            var extended = (string[])Call(Drive, "getExtendedDownloadCompareState", Arg("OnlineTarget", Drive)).ReturnValue;

            Assert.Equal("Text_order_number,\t,\t6BK1 136-6AB00-0BU0,\t-1", rows[0]);
            Assert.Equal("Text_Firmware_version,\t,\tV1.0,\t-4", rows[1]);
            Assert.Null(rows[2]);
            Assert.Equal(rows, extended);
            Assert.Null(Call(Drive, "getExtendedDownloadCompareState", Arg("OnlineTarget", null)).ReturnValue);
        }

        [Fact]
        public void PrintAnchor_PrintsTheSafetyChangeLogAndFunctions_WithTheDescriptionTexts()
        {
            var report = new PrintReport("Drive");
            Call(Drive, "ProcessPrintAnchor", Arg("AnchorId", "PrintAcfDriverControllerMenu"), Arg("PrintActionItem", report),
                Arg("PrintSection", report), Arg("SectionSortIndex", 10), Arg("PropertySortIndex", 0));

            Assert.Equal(new[] { "Text_SI_ChangeLog", "Text_SI_Function" }, report.Sections.Select(s => s.Name));
            Assert.Equal(new[] { 12, 13 }, report.Sections.Select(s => s.SortIndex));
            Assert.Equal(new[] { "Safety parameter 9799", "Safety parameter 9781" }, report.Sections[0].Properties.Select(p => p.Name));
            Assert.Contains(report.Sections[1].Properties, p => p.Name == "Safe torque off" && p.Value == "no");
            Assert.All(report.Sections.SelectMany(s => s.Properties), p => Assert.True(p.Images.ContainsKey("IcoExclamation")));

            var other = new PrintReport("Drive");
            Call(Drive, "ProcessPrintAnchor", Arg("AnchorId", "OtherAnchor"), Arg("PrintSection", other));
            Assert.Empty(other.Sections);
        }

        [Fact]
        public void IsochronousTiTo_IsCalculatedFromTheStationsSubmodulesAndTheControllersSendClock()
        {
            StandInConfigObject ioDevice = m_Project.Device("PN_IO");
            StandInConfigObject controller = m_Project.Find("PLC_1/PN_IF").ConfigObject;

            Assert.Equal(true, Call(ioDevice, "IODeviceCalculateTiTo", Arg("MasterInterfaceSubmodule", controller)).ReturnValue);

            Assert.Equal(250L, ioDevice.Core.Attributes["PnIsoTi"]);
            Assert.Equal(375L, ioDevice.Core.Attributes["PnIsoTo"]);
            Assert.Equal(1000000L, ioDevice.Core.Attributes["PnIsoTiRanges"]);
            Assert.Equal(125L, ioDevice.Core.Attributes["PnIsoT_IO_BASE"]);
        }

        [Fact]
        public void IsochronousTiTo_OfANonIsochronousInterface_LeavesItsTimes()
        {
            StandInConfigObject ioDevice = m_Project.Device("PN_IO");
            ioDevice.Core.Attributes["PnIsochron"] = false;

            Assert.Equal(true, Call(ioDevice, "IODeviceCalculateTiTo", Arg("MasterInterfaceSubmodule", null)).ReturnValue);

            Assert.False(ioDevice.Core.Attributes.ContainsKey("PnIsoTi"));
        }

        [Fact]
        public void ProductPackage_NamesTheModulesCatalogProductAndTheTableViews()
        {
            XElement entry = m_Project.Registry.Entries("HSP0311", "ProductPackage").Single();
            object package = m_Project.Context.DlcManager.Load((string)entry.Attribute("class"));

            Assert.Equal(new[] { "Siemens.Welrator.HSP.HW.HSP_V16_0311_002_ET200SP_TM_GaN_2_0:01.00.00.00" },
                ((IProductPackageCatalogInfo)package).GetSupportedProductIds());
            Assert.True(((IProductPackageCatalogInfo)package).IsEnabled("any", true));
            var views = (IProductPackageViewsInfo)package;
            Assert.Equal(2, views.GetInlcudedViews().Count);
            Assert.Empty(views.GetExcludedViews());
        }

        [Fact]
        public void EditorCommandOfTheDevice_IsRedirectedToItsTargetData()
        {
            int before = StarterObjectCommandTarget.OpenedEditors.Count;

            Assert.Equal("command BasicsBrowsing.PnvStarterObjectDiagnosticsEditor = Success", Run("command", "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor"));

            KeyValuePair<string, ICoreObject> opened = StarterObjectCommandTarget.OpenedEditors.Skip(before).Single();
            Assert.Equal("BasicsBrowsing.PnvStarterObjectDiagnosticsEditor", opened.Key);
            Assert.Same(m_Project.Find("Station_1/GaNDrive_1/TargetData"), opened.Value);
        }

        /// <summary>The designer leaves the controls unnamed: the control in the field of that name of the page or a control on it.</summary>
        private static Control Field(Control root, string name)
        {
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
            throw new KeyNotFoundException(name);
        }

        /// <summary>Clicks the handler of the page (or a control on it) and closes the modal dialog it opens: the dialog's type.</summary>
        private static string OpenDialog(Control page, string handler)
        {
            var pending = new Queue<Control>(new[] { page });
            MethodInfo click = null;
            Control owner = null;
            while (click == null && pending.Count > 0)
            {
                owner = pending.Dequeue();
                click = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                foreach (Control child in owner.Controls)
                    pending.Enqueue(child);
            }
            string shown = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null)
                        return;
                    shown = dialog.GetType().Name;
                    timer.Stop();
                    dialog.Close();
                };
                timer.Start();
                click.Invoke(owner, new object[] { owner, System.EventArgs.Empty });
            }
            return shown;
        }

        [Fact]
        public void PanelDialogs_OpenOffline()
        {
            using (Control page = EditorPages.CreatePage(m_Project, Drive, "HSP311Control_Reg_BasicSetup"))
                Assert.Equal("Dialog_Control_Parameter", OpenDialog(page, "regelparam_calc_Click"));
            using (Control page = EditorPages.CreatePage(m_Project, Drive, "HSP311Control_DrvSetup_Selection"))
                Assert.Equal("Dialog_DriveConfig", OpenDialog(page, "ButtonDriveImport_Click"));
        }

        [Fact]
        public void AllPanels_OpenOffline_WithTheProjectsValues()
        {
            XElement factory = m_Project.Registry.Entries("HSP0311", "UserControlFactory").Single();
            string[] pages = factory.Elements("Page").Select(p => (string)p.Attribute("id")).ToArray();

            foreach (string page in pages)
                using (Control view = EditorPages.CreatePage(m_Project, Drive, page))
                    Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));

            using (Control temperatures = EditorPages.CreatePage(m_Project, Drive, "HSP311Control_Diag_Temperatures"))
            {
                // shown with the digits after the dot of the description's display and edit format (%.3f)
                Assert.Equal("41.500", Field(temperatures, "edit_p0037_0").Text);
                Assert.Equal("38.250", Field(temperatures, "edit_p0037_4").Text);
            }
        }

        [Fact]
        public void ModuleExchange_ToAnotherModuleOfEqualFirmware_StartsTheNewModuleFromItsDefaults()
        {
            Call(Drive, "DCSetParameters", Arg("1460", 0.5));
            Assert.NotEmpty(((CoreBlob)Drive.Core.Attributes["GaNDrive_Parameters"]).Data);
            var newType = new ConfigObjectTypeInfo("GaNDrive_STO", new Siemens.Automation.Basics.DlcVersion(1, 0, 0, 0));
            newType.TypeAttributes["FwVersion"] = "V1.0";
            newType.TypeAttributes["OrderNumber"] = "6BK1 138-6AB00-0BU0";
            var exchange = new Exchange(Drive, newType, ActionRoles.Target);

            Drive.Actions.RaiseInit("Exchange", exchange, checkOnly: true);
            Assert.NotEmpty(((CoreBlob)Drive.Core.Attributes["GaNDrive_Parameters"]).Data);

            Drive.Actions.RaiseInit("Exchange", exchange);
            Assert.Equal(0.3f, Call(Drive, "DCGetParameters", Arg("1460", null)).ReturnValue);
        }

        private class Exchange : IExchangeActionData, IActionDataExchangeItem
        {
            private readonly ActionRoles m_Roles;

            public Exchange(StandInConfigObject current, Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo newType, ActionRoles roles)
            {
                CurrentObject = current;
                ConfigObjectType = newType;
                m_Roles = roles;
            }

            public Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase CurrentObject { get; }
            public Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo ConfigObjectType { get; }
            public object FirstItem => this;
            public IFeedbackContext FeedbackContext { get; } = new FeedbackContext();
            public ActionReturnCode ReturnCode { get; set; }
            public ActionRoles GetRoles(Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObject configObject) => m_Roles;
        }
    }
}
