// Stand-in for the host framework: the context of a core object: the project's persistence and the environment root.
namespace Siemens.Automation.ObjectFrame
{
    public interface ICoreContext
    {
        ICorePersistence Persistence { get; }
        object EnvironmentRootObject { get; }
        System.Globalization.CultureInfo DefaultLanguage { get; }
    }
}
