// Stand-in for the host framework: a roll-out tip under a control telling of an input error.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public class RolloutInfo : IErrorInfo
    {
        private ToolTip m_Tip;

        public string ErrorText { get; set; }
        public string ErrorDescription { get; set; }
        public ErrorState ErrorState { get; set; }
        public int RolloutWidth { get; set; }
        public bool IsDisplayed => m_Tip != null;

        /// <summary>Shows the error text under the control (and prints it).</summary>
        public void ShowRollOutTip(Control control)
        {
            HideRollOutTip();
            string text = string.IsNullOrEmpty(ErrorDescription) ? ErrorText : ErrorText + Environment.NewLine + ErrorDescription;
            Console.WriteLine("[roll-out " + ErrorState + "] " + text);
            m_Tip = new ToolTip();
            if (control.IsHandleCreated && control.Visible)
                m_Tip.Show(text ?? string.Empty, control, 0, control.Height);
            else
                m_Tip.SetToolTip(control, text);
        }

        public void HideRollOutTip()
        {
            m_Tip?.Dispose();
            m_Tip = null;
        }
    }
}
