// Stand-in for the host framework: the UI state of a command that its target sets.
namespace Siemens.Automation.CommonServices
{
    public interface ICommandUIUpdate
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
    }
}
