/*
 * Shows a symbol value, or one bit of it, on an LED that only displays and never edits. initialize
 * fixes the location, names the title after the bit or the symbol, loads the value and attaches a
 * tooltip to the title. setValue first calls setState. That either marks the LED and binding
 * undetermined and stops, or marks the binding read-only so the bit is read and the LED switched.
 * stateChanged then picks the background colour from State.
 */
using System.Windows.Forms;

using Siemens.Automation.ObjectFrame;
using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    class PropertyBindingLed : PropertyBinding
    {
        private LED LedControl { get { return m_EditControl as LED; } }

        /// <summary>
        /// inits all controls and set defent values like text, location,...
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Will be fixed with base class")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "5", Justification = "Will be fixed with base class")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "diagnosis", Justification = "Will be fixed with base class")]
        protected override void initialize()
        {
            m_bFixedLocation = true;
            // -1 means the whole symbol is bound, so the title shows the symbol name rather than a
            // bit name.
            if (m_BitIndex != -1)
            {
                m_TitleControl.Text = m_Symbol.SymbolDescription.Bits[m_BitIndex].Name;
            }
            else
            {
                m_TitleControl.Text = m_Symbol.SymbolDescription.Name;
            }

            setValue();

            // The tooltip is built from the same bit index and the symbol's array index, and is
            // connected to the title, not to the LED.
            Siemens.Automation.UI.Controls.ToolTipInfo toolTip = TooltipResolver.GetToolTipForSymbolDescription(m_Symbol.SymbolDescription, m_BitIndex, m_Symbol.ArrayIndex);
            toolTip.AutoConnect(m_TitleControl);
            toolTip.LinkClicked += toolTip_LinkClicked;
        }

        internal override void setValue()
        {
            if ( setState() )
            {
                bool readonlyBit = Acx.SymbolDescription.getBit( CurrentSymbolValue, m_BitIndex );

                // The LED shows only on or off for a value; undetermined is set only by setState.
                LedControl.State = (readonlyBit) ? LED.LEDState.on : LED.LEDState.off;

                stateChanged();
                }
        }

        internal override bool setState()
        {
            // A missing value, or a read-only symbol while offline, cannot be shown as on or off.
            // Returning false makes setValue skip both the bit read and stateChanged.
            if ( CurrentSymbolValue == null || ( m_Symbol.SymbolDescription.ReadOnly && !m_Symbol.IsOnline ) )
            {
                LedControl.State = LED.LEDState.undeterminated;
                State = state.undeterminated;
                return false;
            }
            // A valid value always leaves this binding read-only, because an LED never edits, so
            // stateChanged always uses the disabled colour.
            State = state.readOnly;
            return true;            
        }


		// [SupressMessage] because of missing default
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "State", Justification = "base class supports state change with additional reasons (or events), neccessary for inheritance override")]
		internal override void stateChanged()
        {
            switch (State)
            {
                case state.enabled:
                    m_EditControl.BackColor = GetEnabledBackColor();
                    break;
                case state.readOnly:
                    m_EditControl.BackColor = GetDisabledBackColor();
                    break;
                // Undetermined gets the same disabled colour as read-only, so only the LED's own
                // state tells the two apart.
                case state.undeterminated:
                    m_EditControl.BackColor = GetDisabledBackColor();
                    break;
            }
        }

    }
}
