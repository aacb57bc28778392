// Stand-in for the host framework: a picture that shows its normal image while enabled, else its disabled image.
using System;
using System.Drawing;

namespace Siemens.Automation.UI.Controls
{
    public class GraphicsContainer : System.Windows.Forms.PictureBox
    {
        private Image m_NormalImage;
        private Image m_DisabledImage;

        public Image NormalImage { get => m_NormalImage; set { m_NormalImage = value; ShowImage(); } }
        public Image DisabledImage { get => m_DisabledImage; set { m_DisabledImage = value; ShowImage(); } }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ShowImage();
        }

        private void ShowImage() => Image = Enabled ? m_NormalImage : m_DisabledImage;
    }
}
