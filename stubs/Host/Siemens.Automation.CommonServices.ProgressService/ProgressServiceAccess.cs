// Stand-in for the host framework: finds the progress service of a working context.
using Siemens.Automation.Basics;

namespace Siemens.Automation.CommonServices.ProgressService
{
    public static class ProgressServiceAccess
    {
        public static IProgressService GetFromWorkingContext(IWorkingContext workingContext) =>
            workingContext?.DlcManager.Load("Siemens.Automation.FrameApplication.Progress") as IProgressService;
    }
}
