// Stand-in for the host framework: the context core objects live in: its default language.
using System.Globalization;

// Stand-in for the host framework: the context of a core object: the project's persistence and the environment root.
namespace Siemens.Automation.ObjectFrame
{
    public interface ICoreContext
    {
        CultureInfo DefaultLanguage { get; }
        ICorePersistence Persistence { get; }
        object EnvironmentRootObject { get; }
    }
}
