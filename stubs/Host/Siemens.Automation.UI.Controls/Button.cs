// Stand-in for the host framework: the host's button, a WinForms Button that can show an icon per state.
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class Button : System.Windows.Forms.Button
    {
        private Bitmap m_IconNormal;
        private Bitmap m_IconDisabled;

        public Bitmap IconDown { get; set; }
        public Bitmap IconOver { get; set; }
        public ShowIcon ShowIcon { get; set; }

        public Bitmap IconNormal
        {
            get => m_IconNormal;
            set { m_IconNormal = value; ShowCurrentIcon(); }
        }

        public Bitmap IconDisabled
        {
            get => m_IconDisabled;
            set { m_IconDisabled = value; ShowCurrentIcon(); }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            ShowCurrentIcon();
        }

        /// <summary>Mono's button leaves out a text taller than its client area less 8 px (e.g. the designers' 20 px high
        /// buttons): the host's button shows it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ClientSize.Height - 8 < Font.Height)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        /// <summary>Shows the icon of the current state: disabled, else normal.</summary>
        protected void ShowCurrentIcon()
        {
            if (ShowIcon == ShowIcon.Never)
                return;
            Image = !Enabled && m_IconDisabled != null ? m_IconDisabled : m_IconNormal;
        }
    }
}
