// Stand-in for the host framework: a palette: a panel with a caption header that collapses its child container.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class Palette : System.Windows.Forms.Panel
    {
        private readonly System.Windows.Forms.Label m_Header;
        private Control m_ChildContainer;
        private bool m_Collapsed;

        public Palette()
        {
            m_Header = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 18, BackColor = Color.FromArgb(204, 204, 204) };
            m_Header.Click += (s, e) => { if (Collapsible) Collapsed = !Collapsed; };
            Controls.Add(m_Header);
        }

        public event CancelEventHandler CollapsedChanging;

        public string Caption { get => m_Header.Text; set => m_Header.Text = value; }
        public Color HeaderBackColor { get => m_Header.BackColor; set => m_Header.BackColor = value; }
        public int HeaderHeight { get => m_Header.Height; set => m_Header.Height = value; }
        public bool Collapsible { get; set; } = true;
        public bool Selectable { get; set; }

        public Control ChildContainer
        {
            get => m_ChildContainer;
            set
            {
                if (m_ChildContainer != null)
                    Controls.Remove(m_ChildContainer);
                m_ChildContainer = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                    value.BringToFront();
                    value.Visible = !m_Collapsed;
                }
            }
        }

        /// <summary>Collapsing hides the child container; CollapsedChanging may cancel it.</summary>
        public bool Collapsed
        {
            get => m_Collapsed;
            set
            {
                if (value == m_Collapsed)
                    return;
                var args = new CancelEventArgs();
                CollapsedChanging?.Invoke(this, args);
                if (args.Cancel)
                    return;
                m_Collapsed = value;
                if (m_ChildContainer != null)
                    m_ChildContainer.Visible = !value;
            }
        }
    }
}
