// Stand-in for the host framework: message boxes: printed, answered by the start's --answer, else by their default button.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public static class MessageBox
    {
        public static MessageResult Show(MessageBoxArguments arguments)
        {
            Console.WriteLine("[message box] " + string.Join(" | ", new[] { arguments.MessageBoxCaption, arguments.CoreText, arguments.MessageText, arguments.SecondLevelText }
                .Where(s => !string.IsNullOrEmpty(s))));
            MessageBoxDialogResult answer = Answer(arguments.MessageBoxButtons, arguments.MessageBoxDefaultButton);
            Console.WriteLine("[message box] answered " + answer);
            return new MessageResult(answer, arguments.Toggle);
        }

        public static MessageResult Show(string coreText, string messageText = null, string caption = null,
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, Control control = null,
            string toggleText = null, bool toggle = false) =>
            Show(new MessageBoxArguments
            {
                CoreText = coreText, MessageText = messageText, MessageBoxCaption = caption, MessageBoxButtons = buttons,
                MessageBoxIcon = icon, MessageBoxDefaultButton = defaultButton, MessageControl = control, Toggle = toggle
            });

        /// <summary>The start's answer (HostStandIn.Host.Answer) where the buttons offer it, else the default button.</summary>
        public static MessageBoxDialogResult Answer(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            MessageBoxDialogResult[] offered;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: offered = new[] { MessageBoxDialogResult.OK, MessageBoxDialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: offered = new[] { MessageBoxDialogResult.Yes, MessageBoxDialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: offered = new[] { MessageBoxDialogResult.Yes, MessageBoxDialogResult.No, MessageBoxDialogResult.Cancel }; break;
                default: offered = new[] { MessageBoxDialogResult.OK }; break;
            }
            string answer = HostStandIn.Host.Answer;
            foreach (MessageBoxDialogResult result in offered)
                if (string.Equals(result.ToString(), answer, StringComparison.OrdinalIgnoreCase))
                    return result;
            int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            return offered[Math.Min(index, offered.Length - 1)];
        }
    }
}
