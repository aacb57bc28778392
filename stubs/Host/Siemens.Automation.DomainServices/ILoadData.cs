// Stand-in for the host framework: what kind of load runs.
namespace Siemens.Automation.DomainServices
{
    public interface ILoadData
    {
        LoadType LoadType { get; }
    }
}
