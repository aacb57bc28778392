// Stand-in for the host framework: the culture manager: the project is edited in the user interface's language.
using System.Globalization;
using Siemens.Automation.Basics;

namespace HostStandIn
{
    public class CultureManager : ICultureManager
    {
        public CultureInfo EditingCulture => CultureInfo.CurrentUICulture;
    }
}
