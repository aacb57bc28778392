// Stand-in for the host framework: the project manager: where the open project lives.

namespace Siemens.Automation.CommonServices
{
    public interface IProjectManager
    {
        string CurrentProjectPath { get; }
    }
}
