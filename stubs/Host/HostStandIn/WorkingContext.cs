// Stand-in for the host framework: the working context of one project.
using System;
using Siemens.Automation.Basics;

namespace HostStandIn
{
    public class WorkingContext : IWorkingContext
    {
        public WorkingContext() { DlcManager = new DlcManager(this); }

        public IDlcManager DlcManager { get; }
        /// <summary>The project this context works on.</summary>
        public Project Project { get; set; }

        public object GetService(Type serviceType) => null;
    }
}
