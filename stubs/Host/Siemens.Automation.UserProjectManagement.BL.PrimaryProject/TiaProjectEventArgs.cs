// Stand-in for the host framework: tells of a project that was opened or closed.
using System;

namespace Siemens.Automation.UserProjectManagement.BL.PrimaryProject
{
    public class TiaProjectEventArgs : EventArgs
    {
        public TiaProjectEventArgs(IPrimaryProject project) { Project = project; }

        public IPrimaryProject Project { get; }
    }
}
