// Stand-in for the host framework: the diagnostic attribute set of a device item.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public interface IDiagnosticAttributes
    {
        int OnlineHostPriority { get; set; }
    }
}
