// Stand-in for the host framework: the host's tool bar, a WinForms tool strip showing the items of its bar.
using System;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class ToolBarControl : ToolStrip
    {
        private IBar m_Bar;

        public IBar Bar
        {
            get => m_Bar;
            set
            {
                m_Bar = value;
                Items.Clear();
            }
        }

        public event EventHandler<ToolBarToolTipInfoEventArgs> ToolTipInfoRequest;

        /// <summary>The bar's items are placed when the tool bar is shown.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (m_Bar != null && Items.Count == 0)
                foreach (IBarItem item in m_Bar.Items)
                    Items.Add(item.ToolStripItem);
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            var args = new ToolBarToolTipInfoEventArgs(e.ClickedItem);
            ToolTipInfoRequest?.Invoke(this, args);
            if (args.ToolTipText != null)
                e.ClickedItem.ToolTipText = args.ToolTipText.ToString();
        }
    }
}
