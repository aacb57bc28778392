/*
 * Compiles, checks and builds adapter models for the controllers of the PNDRIVER sample, whose
 * controller PNDriver_1 sits under PC_System_1. Open gives each test its own temporary folder,
 * because compiling writes the controller's XML configuration there. CompiledFile reads that file
 * back after asserting success and the expected path. Check reduces each consistency message to
 * its identifier, so the tests compare rule names in the order they are reported. The remaining
 * tests change firmware, attributes or links on the opened project before compiling or checking.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using HostStandIn;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;
using Xunit;

namespace Drives.Tests
{
    public class PnDriverTests
    {
        private const string Cpu = "PC_System_1/PNDriver_1";
        private const string Interface = Cpu + "/PROFINET_interface_1";

        private static Project Open()
        {
            Project project = Sample.Open("PNDRIVER");
            // A random subfolder under the temp path keeps the compiled files of separate tests
            // apart.
            project.Folder = Path.Combine(Path.GetTempPath(), "PnDriverTests", Path.GetRandomFileName());
            return project;
        }

        private static XElement CompiledFile(Project project)
        {
            CompileFramework.Result result = CompileFramework.Compile(project, project.Device("PNDriver_1"));
            Assert.Equal(CompileReturnValue.Success, result.ReturnValue);
            // Exactly one file is expected; its name joins device, interface and
            // PNDriverConfiguration under AdditionalFiles/PNDriver in the project folder.
            string file = Assert.Single(result.Files);
            Assert.Equal(Path.Combine(project.Folder, "AdditionalFiles", "PNDriver", "PNDriver_1.PROFINET_interface_1.PNDriverConfiguration.xml"), file);
            return XDocument.Load(file).Root;
        }

        /// <summary>
        /// Takes the part after the first '/' and cuts it at the first space; for example
        /// "a/CC_PNDRIVER_NO_INTERFACE text" gives CC_PNDRIVER_NO_INTERFACE.
        /// </summary>
        private static string[] Check(Project project, string device) =>
            ConsistencyCheck.Run(project, project.Device(device)).Messages.Select(m => m.Split('/')[1].Split(' ')[0]).ToArray();

        [Fact]
        public void Compile_WritesTheRenumberedConfigurationOfTheController()
        {
            // Object elements nest as hardware, CPU, interface and IO system, each marked by its
            // ClassRID: 1, 2, 3 and 5.
            XElement hw = CompiledFile(Open());

            Assert.Equal("1", (string)hw.Element("ClassRID"));
            XElement cpu = Assert.Single(hw.Elements("Object"));
            Assert.Equal("2", (string)cpu.Element("ClassRID"));
            XElement itf = cpu.Element("Object");
            Assert.Equal(new[] { "3", "2", "32768", "16" },
                new[] { (string)itf.Element("ClassRID"), (string)itf.Element("Key").Attribute("AID"), (string)itf.Element("Key"), (string)itf.Element("Link").Element("AID") });
            XElement system = itf.Elements("Object").Single(o => (string)o.Element("ClassRID") == "5");
            Assert.NotNull(system.Element("RID"));
            // No element anywhere in the output is named Flags.
            Assert.Empty(hw.Descendants("Flags"));
            XElement drive = system.Elements("Object").Single(o => (string)o.Attribute("Name") == "Drive_Device_1");
            Assert.Equal("GSDML-V2.4-Drive-20240101.xml", (string)drive.Element("GSDMLFile"));
            Assert.Equal("6", (string)drive.Element("ClassRID"));
            // The drive's ClassRID 11 object carries its IP address as a variable value.
            Assert.Equal("192.168.0.2", (string)drive.Elements("Object").Single(o => (string)o.Element("ClassRID") == "11").Element("Variable").Element("Value"));
            XElement idevice = system.Elements("Object").Single(o => (string)o.Element("ClassRID") == "13");
            // The IDevice entry has no such address object.
            Assert.DoesNotContain(idevice.Elements("Object"), o => (string)o.Element("ClassRID") == "11");
            // The submodule that has Telegram_1 as a variable value holds, under AID 5, a Struct
            // whose keyed elements are compared as key:value pairs.
            XElement telegram = drive.Descendants("Object").Single(o => o.Elements("Variable").Any(v => (string)v.Element("Value") == "Telegram_1"));
            XElement addresses = telegram.Elements("Variable").Single(v => (string)v.Element("AID") == "5").Element("Value");
            Assert.Equal("Struct", (string)addresses.Attribute("Type"));
            Assert.Equal(new[] { "6:256", "7:6", "8:256", "9:6" }, addresses.Elements("Element").Select(e => (string)e.Attribute("Key") + ":" + (string)e));
        }

        [Fact]
        public void Compile_KeepsTheReservedSlotsOfTheCpuFromFirmware22On()
        {
            Project project = Open();
            // At the sample's firmware the CPU has no variable with AID 17; setting V2.2 adds one
            // with value 4.
            Assert.DoesNotContain(CompiledFile(project).Element("Object").Elements("Variable"), v => (string)v.Element("AID") == "17");

            project.Find(Cpu).Attributes["FwVersion"] = "V2.2";
            Assert.Contains(CompiledFile(project).Element("Object").Elements("Variable"), v => (string)v.Element("AID") == "17" && (string)v.Element("Value") == "4");
        }

        [Fact]
        public void Compile_WithoutAPnDriverControllerFails()
        {
            Project project = Open();
            // Compiling PNDriver_2 fails with error id 4097 and writes no file.
            CompileFramework.Result result = CompileFramework.Compile(project, project.Device("PNDriver_2"));

            Assert.Equal(CompileReturnValue.Failure, result.ReturnValue);
            Assert.Contains(result.Messages, m => m.Contains("CC_COMPILE_ERROR_ERRORID: 4097"));
            Assert.Empty(result.Files);
        }

        [Fact]
        public void Check_LogsTheControllersInconsistencies()
        {
            Project project = Open();

            // With its default data, PNDriver_1 breaks nine rules, listed in the order the check
            // reports them.
            Assert.Equal(new[]
            {
                "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_WARNING_PNDRIVER", "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_PNDRIVER",
                "CC_INTEGRATED_IDEVICE_NOT_ALLOWED", "CC_NOT_ALLOWED_PRIORITIZED_STARTUP_ERROR_PNDRIVER",
                "CC_PNCONTROLLER_ERROR_CHECK_INPUT_PIP_SIZE_AGAINST_CPU_LIMIT", "CC_PNCONTROLLER_ERROR_CHECK_TDC_AGAINST_TDCMIN",
                "CC_CUSTOMIZED_VENDORID_OUTOFRANGE", "CC_CUSTOMIZED_DEVICEID_OUTOFRANGE", "CC_CUSTOMIZED_ORDER_NUMBER_TOO_LONG",
            }, Check(project, "PNDriver_1"));
            Assert.Equal(new[] { "CC_PNDRIVER_NO_INTERFACE" }, Check(project, "PNDriver_2"));

            // With the controller as a stack root element, the check reports nothing.
            project.Device("PNDriver_1").OperationalMode = Siemens.Welrator.HwConfiguration.Basics.Basics.OperationalModes.StackRootElement;
            Assert.Empty(Check(project, "PNDriver_1"));
        }

        [Fact]
        public void Check_RulesFollowFirmwareCustomizationAndTopology()
        {
            Project project = Open();
            project.Find(Cpu).Attributes["FwVersion"] = "V2.2";
            project.Find(Cpu).Attributes["PnCustomizationEnabled"] = false;
            project.Find(Cpu + "/PROFINET_interface_1/Port_1").Links.Clear();
            project.Find(Interface).Attributes["PnIsoTDCConsistencyCheckAsWarning"] = true;
            project.Find(Interface).Attributes["PnIsoTpaMaxInCopyLen"] = 23;

            // Compared with the default messages, the TDC and prioritized startup rules now warn
            // instead of failing, and the IDevice, input PIP size and three customization messages
            // are gone.
            Assert.Equal(new[]
            {
                "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_WARNING_PNDRIVER", "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_PNDRIVER",
                "CC_NOT_ALLOWED_PRIORITIZED_STARTUP_WARNING_PNDRIVER", "CC_PNCONTROLLER_WARNING_CHECK_TDC_AGAINST_TDCMIN",
            }, Check(project, "PNDriver_1"));

            // Changing only the plugged drive's type name removes the plugged-with-PNDRIVER error.
            project.Find("Drive_Device_1/Rack_0/Drive_1").Attributes["InvariantTypeName"] = "FullDrive_Basic";
            Assert.DoesNotContain("CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_PNDRIVER", Check(project, "PNDriver_1"));
        }

        [Fact]
        public void AdapterModel_OfTheLocalIDevice_IsBuiltAndInterpreted()
        {
            Project project = Open();
            // Building the models for PNDriver_1 gives one result, which holds the model of the
            // local IDevice and the object it is interpreted into.
            ModelBuilders.Result result = Assert.Single(ModelBuilders.Run(project, project.Device("PNDriver_1")));

            IAdapterObject device = Assert.Single(result.Model);
            Assert.Equal("iIODevice", device.AdapterModelObjectName);
            Assert.Equal(271u, device.GetAdapterAttributeUInt32("AS_LADDR"));
            Assert.Equal(100u, device.GetAdapterAttributeUInt32("AS_GeoAddress_IOsystem"));
            Assert.Equal(new byte[] { 0x85, 0xDC, 8, 0, 0, 0, 2, 4, 0, 42, 0, 0 }, (byte[])device.GetAdapterAttribute("AS_Tinfo"));
            IAdapterObject module = Assert.Single(device.Elements);
            // The module holds a proxy followed by two submodules, and only those two submodules
            // are checked for address lengths.
            Assert.Equal(new[] { "ModuleProxy", "IOSubmodule", "IOSubmodule" }, module.Elements.Select(e => e.AdapterModelObjectName));
            IAdapterObject[] submodules = module.Elements.Skip(1).ToArray();
            Assert.Equal(new uint[] { 16, 0 }, submodules.Select(s => s.GetAdapterAttributeUInt32("AS_Addresses_Ilength")));
            Assert.Equal(0u, submodules[1].GetAdapterAttributeUInt32("AS_Addresses_Qlength"));
            // The device's AS_IuMProxy refers to the proxy by the proxy's runtime id.
            Assert.Equal(module.Elements.First().GetAdapterAttributeUInt32("AS_AsRuntimeId"), device.GetAdapterAttributeUInt32("AS_IuMProxy"));

            // After the run, the interface's PnIoOperatingMode reads 10.
            Assert.Equal(10u, project.Find(Interface).Get<uint>("PnIoOperatingMode"));
            Assert.Equal("Local_IDevice_UploadProxy", result.Interpreted.CoreObject.ToString());
            // The interpreted LADDR is the low 16 bits of the device's runtime id.
            Assert.Equal(device.GetAdapterAttributeUInt32("AS_AsRuntimeId") & 0xFFFF, result.Interpreted.AttributeAccess.GetAnyAttribute<uint>("LADDR"));
        }

        [Fact]
        public void AdapterModel_CarriesSubmoduleCommentsOnlyWhenAskedTo()
        {
            Project project = Open();
            // Rebuilds the model on each call and picks the first submodule after the proxy.
            IAdapterObject transferArea(bool comments) =>
                ModelBuilders.Run(project, project.Device("PNDriver_1"), comments).Single().Model[0].Elements.Single().Elements.ElementAt(1);

            // Only a build that asks for comments carries the submodule's comment attribute.
            Assert.Null(transferArea(false).GetAdapterAttribute("AsComment[1033]"));
            Assert.Equal("Setpoints from the line controller", transferArea(true).GetAdapterAttribute("AsComment[1033]"));
        }
    }
}
