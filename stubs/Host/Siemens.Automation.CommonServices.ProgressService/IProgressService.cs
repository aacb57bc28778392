// Stand-in for the host framework: shows the progress of a long-running job.
namespace Siemens.Automation.CommonServices.ProgressService
{
    public interface IProgressService
    {
        IProgress BeginProgress(BeginProgressParameters parameters);
    }
}
