/*
 * Shows a symbol value, or one bit of it, as the on/off state of an LED, with the symbol or bit
 * name as title text and a tooltip on the title. No handler writes the value back. setState is
 * overridden so that a missing value, or a read-only symbol while offline, switches the LED off
 * and marks the binding undetermined.
 */
using System.Windows.Forms;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Theming;
using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    class PropertyBindingTiaLed : PropertyBinding
    {
        private Siemens.Automation.UI.Controls.LED LedControl { get { return m_EditControl as Siemens.Automation.UI.Controls.LED; } }        

        protected override void initialize()
        {
            LedControl.Enabled = true;
            m_bFixedLocation = true;

            if (m_BitIndex != -1)
            {                
                m_TitleControl.Text = m_Symbol.SymbolDescription.Bits[m_BitIndex].Name;
            }
            else
            {
                m_TitleControl.Text = m_Symbol.SymbolDescription.Name;
            }

            setValue();

            Siemens.Automation.UI.Controls.ToolTipInfo toolTip = TooltipResolver.GetToolTipForSymbolDescription(m_Symbol.SymbolDescription, m_BitIndex, m_Symbol.ArrayIndex);
            toolTip.AutoConnect(m_TitleControl);
            toolTip.LinkClicked += toolTip_LinkClicked;
        }

        internal override void setValue()
        {
            if ( setState() )
            {
                // As with the check box, -1 takes the whole value as a boolean; otherwise only the
                // bit at m_BitIndex is read.
                bool readonlyBit = m_BitIndex == -1 ? System.Convert.ToBoolean(CurrentSymbolValue) : Acx.SymbolDescription.getBit(CurrentSymbolValue, m_BitIndex);

                LedControl.State = readonlyBit;

                stateChanged();
			}
		}

        internal override bool setState()
		{
			// For example, a read-only symbol viewed offline returns false even when it has a
			// value, so the LED is switched off.
			if (CurrentSymbolValue == null || ( m_Symbol.SymbolDescription.ReadOnly && !m_Symbol.IsOnline ) )
			{
                LedControl.State = false;
				// State is set here only to undeterminated; on the true path it keeps its earlier
				// value.
				State = state.undeterminated;
				return false;
			}
			
			return true;			
		}

		/// <summary>
		/// Empty, so the state shows only through setState switching the LED off.
		/// </summary>
		internal override void stateChanged()
		{

        }
    }
}
