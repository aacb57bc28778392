// Stand-in for the host framework: the tool tips of a grid: asks its listeners for a cell's tip and shows it.
using System;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ToolTipManager
    {
        private readonly ToolTip m_ToolTip = new ToolTip();

        public int InitialDelay { get => m_ToolTip.InitialDelay; set => m_ToolTip.InitialDelay = value; }
        public int InitialDelayForCascade { get; set; }
        public bool DisplayToolTipOnMouseNavigation { get; set; }

        public event EventHandler<GridToolTipInfoEventArgs> ToolTipInfoRequest;
        public event EventHandler<LinkClickedEventArgs> LinkClicked;

        /// <summary>Asks the listeners for the cell's tip; returns its text (standard text and formatted tip).</summary>
        public string RequestToolTip(object sender, Cell cell)
        {
            var args = new GridToolTipInfoEventArgs(cell);
            ToolTipInfoRequest?.Invoke(sender, args);
            string text = args.ToolTipText;
            if (args.FixedFormattedTipInfo != null)
                text = string.IsNullOrEmpty(text) ? args.FixedFormattedTipInfo.ToString() : text + Environment.NewLine + args.FixedFormattedTipInfo;
            return text;
        }

        public void Show(Control control, string text) => m_ToolTip.SetToolTip(control, text);

        public void OnLinkClicked(object sender, string linkText) => LinkClicked?.Invoke(sender, new LinkClickedEventArgs(linkText));
    }
}
