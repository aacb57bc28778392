// Stand-in for the host framework: the manager of the open (primary) project.
using System;

namespace Siemens.Automation.UserProjectManagement.BL.PrimaryProject
{
    public interface IPrimaryProjectManager
    {
        IPrimaryProject PrimaryProject { get; }
        event EventHandler<TiaProjectEventArgs> ProjectOpened;
    }
}
