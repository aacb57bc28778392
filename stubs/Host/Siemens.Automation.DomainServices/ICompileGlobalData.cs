// Stand-in for the host framework: the global data of a build.

namespace Siemens.Automation.DomainServices
{
    public interface ICompileGlobalData
    {
        string CompileType { get; }
    }
}
