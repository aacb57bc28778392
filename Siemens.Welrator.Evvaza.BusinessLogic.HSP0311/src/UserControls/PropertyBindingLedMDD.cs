/*
 * Displays a numeric symbol value on an LED control. initialize pins the control in place,
 * disables it, titles it with Label for array elements or otherwise with the symbol's dialog name,
 * and loads the value. setValue lights the LED for any non-zero number, and stateChanged then
 * colours and enables the control according to the binding state.
 */
using Siemens.Automation.UI.Controls;
using System;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls
{
    class PropertyBindingLedMDD : PropertyBindingMDD
    {

        private Siemens.Automation.UI.Controls.LED LedControl
        {
            get 
            {
                return this.m_EditControl as LED;
            }
        }

        protected override void initialize()
        {
            this.m_bFixedLocation = true;
            this.m_EditControl.Enabled = false;
            if (this.m_TitleControl != null)
            {
                // Array elements take Label as their title. Otherwise the symbol's dialog name is
                // used when a symbol exists, and with neither the title is left unchanged.
                if (this.m_ArrayIndex != -1)
                {
                    this.m_TitleControl.Text = this.Label;
                }
                else if (this.m_Symbol != null)
                {
                    this.m_TitleControl.Text = this.m_Symbol.SymbolDescription.DialogName;
                }
            }
            this.setValue();
        }

        internal override void setValue()
        {
            // When setState returns false, both the LED and its styling keep their previous state.
            if (setState())
            {
                // Any numeric width and sign: only zero turns the LED off.
                if (Convert.ToDecimal(this.CurrentSymbolValue) == 0)
                {
                    this.LedControl.State = false;
                }
                else
                {
                    this.LedControl.State = true;
                }
                stateChanged();
            }
        }

        /// <summary>
        /// The title is always enabled. In the read-only state the LED stays enabled with the
        /// disabled colour, the undetermined state darkens it and disables it, and any other state
        /// changes nothing.
        /// </summary>
        internal override void stateChanged()
        {
            if (m_TitleControl != null)
            {
                m_TitleControl.Enabled = true;
            }
            if (this.m_EditControl != null)
            {
                switch (this.State)
                {
                    case state.readOnly:
                        {
                            this.m_EditControl.BackColor = getDisabledBackColor();
                            this.m_EditControl.Enabled = true;
                            break;
                        }
                    case state.undeterminated:
                        {
                            this.m_EditControl.BackColor = getDisabledBackColor();
                            // Forcing the LED off keeps it from still showing the last known value
                            // while the state is undetermined.
                            this.LedControl.State = false;
                            this.m_EditControl.Enabled = false;
                            break;
                        }
                    case state.enabled:
                        {
                            this.m_EditControl.BackColor = this.getEnabledBackColor();
                            this.m_EditControl.Enabled = true;
                            break;
                        }
                }
            }
        }
    }
}
