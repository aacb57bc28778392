// Stand-in for the host framework: the host's error provider, a WinForms error provider registered for a control.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class ErrorProvider : System.Windows.Forms.ErrorProvider
    {
        private static readonly Dictionary<Control, ErrorProvider> s_Registered = new Dictionary<Control, ErrorProvider>();

        public static void RegisterErrorProvider(Control control, ErrorProvider provider) => s_Registered[control] = provider;

        public static ErrorProvider GetErrorProvider(Control control) => s_Registered.TryGetValue(control, out ErrorProvider provider) ? provider : null;
    }
}
