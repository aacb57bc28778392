// Stand-in for the host framework: the host's LED, a button that shows its normal icon when on and its disabled icon when off, and paints a plain lamp: its type's colour when on, grey when off.
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class LED : Button
    {
        private bool m_State;

        public bool InverseLogic { get; set; }
        public LED_Types Type { get; set; }
        public bool ToolTipRequired { get; set; }

        /// <summary>On shows IconNormal, off IconDisabled; InverseLogic swaps them.</summary>
        public bool State
        {
            get => m_State;
            set
            {
                m_State = value;
                Image = (value != InverseLogic) ? IconNormal : IconDisabled;
                Invalidate();
            }
        }

        /// <summary>The lamp: green (yellow for the yellow type) when on, grey when off.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = System.Math.Min(Width, Height) - 4;
            using (var brush = new SolidBrush(m_State == InverseLogic ? Color.Gray : Type == LED_Types.Yellow ? Color.Yellow : Color.LimeGreen))
                e.Graphics.FillEllipse(brush, 2, (Height - size) / 2, size, size);
        }
    }
}
