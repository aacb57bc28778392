// Stand-in for the host framework: the default buttons of the host's message boxes, by the name the parts use for them.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public static class PEMessageBoxDefaultButton
    {
        public const MessageBoxDefaultButton Button1 = MessageBoxDefaultButton.Button1;
        public const MessageBoxDefaultButton Button2 = MessageBoxDefaultButton.Button2;
        public const MessageBoxDefaultButton Button3 = MessageBoxDefaultButton.Button3;
    }
}
