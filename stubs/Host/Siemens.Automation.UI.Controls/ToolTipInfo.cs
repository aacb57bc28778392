// Stand-in for the host framework: the content of a tool tip (standard text and a cascaded formatted tip), shown on a control.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FormattedText.Model;

namespace Siemens.Automation.UI.Controls
{
    public class ToolTipInfo
    {
        private static readonly ToolTip s_ToolTip = new ToolTip();

        public ToolTipInfo() { }
        public ToolTipInfo(string text) { ToolTipStandardText = text; }
        public ToolTipInfo(MultiLanguageString text) { ToolTipStandardText = text?.ToString(); }
        public ToolTipInfo(string text, TipInfo cascadedTipInfo) : this(text) { CascadedTipInfo = cascadedTipInfo; }
        public ToolTipInfo(string text, string helpLink) : this(text) { CascadedTipInfo = new TipInfo(helpLink); }
        public ToolTipInfo(MultiLanguageString text, TipInfo cascadedTipInfo) : this(text) { CascadedTipInfo = cascadedTipInfo; }

        public string ToolTipStandardText { get; set; }
        public TipInfo CascadedTipInfo { get; set; }
        public int ToolTipWidth { get; set; }

        public event EventHandler<LinkClickedEventArgs> LinkClicked;

        /// <summary>Shows this tip whenever the mouse rests on the control.</summary>
        public ToolTipInfo AutoConnect(Control control)
        {
            SetToolTip(control);
            return this;
        }

        public void SetToolTip(Control control)
        {
            string text = ToolTipStandardText;
            if (CascadedTipInfo != null && !string.IsNullOrEmpty(CascadedTipInfo.Text))
                text = string.IsNullOrEmpty(text) ? CascadedTipInfo.Text : text + Environment.NewLine + CascadedTipInfo.Text;
            s_ToolTip.SetToolTip(control, text);
        }

        /// <summary>Raised when a link of the cascaded tip is clicked.</summary>
        public void OnLinkClicked(string linkText) => LinkClicked?.Invoke(this, new LinkClickedEventArgs(linkText));
    }
}
