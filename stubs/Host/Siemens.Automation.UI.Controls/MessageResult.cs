// Stand-in for the host framework: the answer of a message box and the state of its check box.

namespace Siemens.Automation.UI.Controls
{
    public class MessageResult
    {
        public MessageResult() { }

        public MessageResult(MessageBoxDialogResult result, bool checkedState)
        {
            MessageBoxDialogResult = result;
            CheckedState = checkedState;
        }

        public MessageBoxDialogResult MessageBoxDialogResult { get; set; }
        public bool CheckedState { get; set; }
        public override string ToString() => MessageBoxDialogResult.ToString();
    }
}
