// Stand-in for the host framework: the context of the project's core objects: English is the default language.
using System.Globalization;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    public class CoreContext : ICoreContext
    {
        public static CoreContext Default { get; } = new CoreContext();
        public CultureInfo DefaultLanguage => CultureInfo.GetCultureInfo("en-US");
    }
}
