// Stand-in for the host framework: binds a text box to a property adapter: the adapter's value is the text, a typed text is written back
// and filters the adapter's auto-completion (its IAutoCompletionSolutionProvider service).
using System;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public class TextBoxFacade : ControlFacadeBase
    {
        private bool m_Updating;

        public TextBoxFacade(TextBox textBox) : base(textBox)
        {
            textBox.Validated += OnValidated;
            textBox.TextChanged += OnTextChanged;
        }

        protected TextBox TextBox => (TextBox)Control;

        protected override void UpdateControl()
        {
            if (TextBox == null || Adapter == null)
                return;
            m_Updating = true;
            TextBox.Text = Convert.ToString(Adapter.PropertyValue);
            m_Updating = false;
        }

        private void OnValidated(object sender, EventArgs e)
        {
            if (!m_Updating && Adapter != null && !Adapter.ReadOnly)
                Adapter.PropertyValue = TextBox.Text;
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            if (!m_Updating && Adapter?.GetService(typeof(IAutoCompletionSolutionProvider)) is IAutoCompletionSolutionProvider completion)
                completion.SetFilter(new AutoCompletionFilterInfo(TextBox.Text, AutoCompletionFilterReason.TextChanged));
        }

        public override void Dispose()
        {
            if (TextBox != null)
            {
                TextBox.Validated -= OnValidated;
                TextBox.TextChanged -= OnTextChanged;
            }
            base.Dispose();
        }
    }
}
