// Stand-in for the host framework: the host's LED, a button that shows its normal icon when on and its disabled icon when off.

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
            }
        }
    }
}
