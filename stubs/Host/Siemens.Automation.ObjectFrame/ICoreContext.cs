// Stand-in for the host framework: the context core objects live in: its default language.
using System.Globalization;

namespace Siemens.Automation.ObjectFrame
{
    public interface ICoreContext
    {
        CultureInfo DefaultLanguage { get; }
    }
}
