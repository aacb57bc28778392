// Stand-in for the host framework: the host's project manager: the open project's folder.
using Siemens.Automation.CommonServices;

namespace HostStandIn
{
    public class ProjectManager : StandInDlc, IProjectManager
    {
        public const string DlcName = "Siemens.Automation.CommonServices.ProjectManager";

        /// <summary>The project's folder; created when asked for, as the host's project folder always exists.</summary>
        public string CurrentProjectPath
        {
            get
            {
                System.IO.Directory.CreateDirectory(((WorkingContext)WorkingContext).Project.Folder);
                return ((WorkingContext)WorkingContext).Project.Folder;
            }
        }
    }
}
