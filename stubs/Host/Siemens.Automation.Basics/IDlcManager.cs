// Stand-in for the host framework: loads components by class name.
namespace Siemens.Automation.Basics
{
    public interface IDlcManager
    {
        IDlc Load(string className);
        IDlc Load(string className, bool shared);
    }
}
