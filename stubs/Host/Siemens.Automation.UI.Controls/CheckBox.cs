// Stand-in for the host framework: the host's check box, a WinForms CheckBox with read-only state.
using System.Drawing;

namespace Siemens.Automation.UI.Controls
{
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        private bool m_ReadOnly;

        public Rectangle AreaRectangle { get; set; }
        public LabelLine LabelLines { get; set; }

        /// <summary>A read-only check box shows its state but cannot be changed.</summary>
        public bool ReadOnly
        {
            get => m_ReadOnly;
            set
            {
                m_ReadOnly = value;
                AutoCheck = !value;
            }
        }
    }
}
