// Stand-in for the host framework: the texts, buttons and icon of a message box.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class MessageBoxArguments
    {
        public string MessageBoxCaption { get; set; }
        public string CoreText { get; set; }
        public string MessageText { get; set; }
        public string SecondLevelText { get; set; }
        public MessageBoxButtons MessageBoxButtons { get; set; }
        public MessageBoxIcon MessageBoxIcon { get; set; }
        public MessageBoxDefaultButton MessageBoxDefaultButton { get; set; }
        public Control MessageControl { get; set; }
        public bool Toggle { get; set; }
    }
}
