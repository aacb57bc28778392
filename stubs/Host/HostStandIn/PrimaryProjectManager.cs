// Stand-in for the host framework: the primary project manager DLC: the project of the working context is the open one.
using System;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;

namespace HostStandIn
{
    public class PrimaryProjectManager : StandInDlc, IPrimaryProjectManager
    {
        public const string DlcName = "Siemens.Automation.UserProjectManagement.BL.PrimaryProject.PrimaryProjectManager";

        public IPrimaryProject PrimaryProject =>
            ((WorkingContext)WorkingContext).Project is Project project ? new OpenProject(project) : null;

        /// <summary>The stand-in's project is open before any page exists, so this is not raised.</summary>
        public event EventHandler<TiaProjectEventArgs> ProjectOpened;

        private sealed class OpenProject : IPrimaryProject
        {
            private readonly Project m_Project;
            public OpenProject(Project project) { m_Project = project; }
            public string Name => m_Project.Root.Name;
        }
    }
}
