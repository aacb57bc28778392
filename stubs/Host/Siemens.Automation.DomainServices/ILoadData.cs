// Stand-in for the host framework: what kind of load runs.
namespace Siemens.Automation.DomainServices
{
    public interface ILoadData
    {
        /// <summary>The kind of load by name, e.g. "Download".</summary>
        string LoadType { get; }
    }
}
