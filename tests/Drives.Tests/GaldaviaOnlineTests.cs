using System.Linq;
using HostStandIn;
using Siemens.Automation.ObjectFrame;
using Xunit;

namespace Drives.Tests
{
    /// <summary>The GALDAVIA drive (011) online through the start: load service, drive commands, state observer, master control.</summary>
    public class GaldaviaOnlineTests
    {
        private static SimulatedDrive DriveOf(Project project) =>
            ((StandInConnectionService)project.Context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(project.Find("Drive_1/DriveUnit"));

        [Fact]
        public void Download_ChecksAsLoadMessages_WritesTheOfflineParameters()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);

            string output = Sample.Run(project, "DriveUnit", null, "download");

            Assert.Contains("load message OfflineOnlineDifferents\n  [LoadIfOK] DriveUnit: CyvetraV90.Messages Text_MotorId_NoMotorOnline: 1FL6022-2AF21-1AA1", output);
            Assert.EndsWith("download done", output);
            Assert.Equal(60f, drive[2, 1217]);
            Assert.Equal((ushort)10021, drive[2, 29000]);
        }

        [Fact]
        public void Upload_TakesTheDrivesValuesIntoTheOfflineParameters()
        {
            Project project = Sample.Open("GALDAVIA");
            SimulatedDrive drive = DriveOf(project);
            drive[2, 1217] = 250f;

            string output = Sample.Run(project, "DriveUnit", null, "upload", "method", "V90GetParameters", "1217=");

            Assert.DoesNotContain("Text_OnlineOfflineIncompatible", output);
            Assert.Contains("upload done", output);
            Assert.EndsWith("method V90GetParameters = 250", output);
        }
    }
}
