// Stand-in for the host framework: the languages the host edits and shows the project in.
using System.Globalization;

namespace Siemens.Automation.Basics
{
    public interface ICultureManager
    {
        /// <summary>The language the project's texts are edited in.</summary>
        CultureInfo EditingCulture { get; }
    }
}
