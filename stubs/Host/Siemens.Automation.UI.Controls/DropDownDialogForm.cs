// Stand-in for the host framework: a borderless form dropped down under a control.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class DropDownDialogForm : Form
    {
        public DropDownDialogForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>The form closes when it loses the focus.</summary>
        public bool CloseOnLosesFocus { get; set; }
        /// <summary>Whether the form shows OK and Cancel buttons and an acknowledge area under its content.</summary>
        public bool ShowOKCancelButton { get; set; }
        public bool ShowAcknowledgeArea { get; set; }

        protected override void OnDeactivate(System.EventArgs e)
        {
            base.OnDeactivate(e);
            if (CloseOnLosesFocus)
                Close();
        }
    }
}
