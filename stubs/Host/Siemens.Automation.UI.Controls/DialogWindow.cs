// Stand-in for the host framework: the host's dialog window, a WinForms Form with OK and cancel buttons in an acknowledge area.
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class DialogWindow : Form
    {
        private readonly FlowLayoutPanel m_AcknowledgeArea;

        public DialogWindow()
        {
            // The OK button closes the window only with the result its owner gives it (the parts set OK, or close it themselves).
            OkButton = new Button { Name = nameof(OkButton), Text = "OK" };
            RejectButton = new Button { Name = nameof(RejectButton), Text = "Cancel", DialogResult = DialogResult.Cancel };
            m_AcknowledgeArea = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32, Visible = false };
            m_AcknowledgeArea.Controls.Add(RejectButton);
            m_AcknowledgeArea.Controls.Add(OkButton);
            Controls.Add(m_AcknowledgeArea);
            AcceptButton = OkButton;
            CancelButton = RejectButton;
        }

        public Button OkButton { get; }
        public Button RejectButton { get; }

        public bool ShowCloseButton { get => ControlBox; set => ControlBox = value; }

        /// <summary>The window's caption.</summary>
        public Siemens.Automation.Basics.MultiLanguageString MultiLanguageText
        {
            get => Text;
            set => Text = value?.ToString();
        }

        public bool ShowAcknowledgeArea
        {
            get => m_AcknowledgeArea.Visible;
            set => m_AcknowledgeArea.Visible = value;
        }
    }
}
