// Stand-in for the host framework: loads components by class name.
namespace Siemens.Automation.Basics
{
    public interface IDlcManager
    {
        IDlc Load(string className);
        /// <summary>Loads the named class; with shared, the one instance all callers share.</summary>
        IDlc Load(string className, bool shared);
    }
}
