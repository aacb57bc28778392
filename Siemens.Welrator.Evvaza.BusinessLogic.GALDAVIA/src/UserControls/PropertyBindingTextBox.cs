using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using System;
using System.Windows.Forms;
using ComponentModel = System.ComponentModel;
using TextBoxs = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    /// <summary>
    /// Text box for a property binding
    /// </summary>
    internal class PropertyBindingTextBox : PropertyBinding
    {
        private TextBoxs TextBox
        {
            get { return m_EditControl as TextBoxs; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyBindingTextBox"/> class.
        /// </summary>
        internal PropertyBindingTextBox()
        {
        }


        /// <summary>
        /// DPI scaled size of the m_EditControl
        /// </summary>
        public System.Drawing.Size DpiSize
        {
            get
            {
                return new System.Drawing.Size(m_EditControl.Size.Width, Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(18));
            }
        }
        /// <summary>
        /// Initialize the text box
        /// </summary>
        protected override void initialize()
        {
            // The limits are opened to the full decimal range so the control never clamps a value
            // itself; range checks happen in the Enter tip and in validation on leave.
            TextBox.Minimum = decimal.MinValue;
            TextBox.Maximum = decimal.MaxValue;

            this.TextBox.Enter += EditID_Enter;
            this.TextBox.Leave += EditID_Leave;
            // Leave and LostFocus both run validation, so a value may be checked twice when focus
            // moves; the handler must stay free of side effects beyond refocusing.
            this.TextBox.LostFocus += EditID_Leave;
            this.TextBox.KeyDown += TextBox_KeyDown;

            if (m_SymbolDescription.DataType != DriveSpecificType.STRING)
            {
                // Every non-string type, including integers, gets numeric input in decimal mode;
                // only REAL also sets decimal places from the symbol.
                TextBox.NumericOnly = true;
                TextBox.Size = DpiSize;

                if (m_SymbolDescription.DataType == DriveSpecificType.REAL)
                {
                    TextBox.DecimalPlaces = (int)m_SymbolDescription.DigitsAfterDot;
                }
                TextBox.InputMode = InputMode.Decimal;
            }

            if (m_SymbolDescription.Unit != null)
            {
                TextBox.ShowUnitText = true;
                TextBox.UnitText = m_SymbolDescription.Unit;
                // The size is set again here because showing a unit applies to string symbols too,
                // which skip the numeric branch.
                TextBox.Size = DpiSize;
            }

            // The enumeration count is computed but not read anywhere in this method.
            var enumerationsCount = 0;
            if (m_SymbolDescription.Enumerations != null)
            {
                enumerationsCount = m_SymbolDescription.Enumerations.Count;
            }
            // Loading the current symbol value runs last, after input mode and decimal places are
            // set, so the value is shown with the configured formatting.
            setValue();
        }

        /// <summary>
        /// Handle the Escape and F1 keyboard keys for this control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        //restore old value
                        setValue();
                        // Marking Escape handled keeps the key from reaching the parent form, so
                        // it only restores the value and does not close a dialog.
                        e.Handled = true;
                    }
                    break;

                case Keys.F1:
                    // Only Shift+F1 opens the help; plain F1 is left to the default handling.
                    if (e.Modifiers == Keys.Shift)
                    {
                        m_Control.showHelp(m_Control.HelpFileName, m_Control.HelpId);
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Called when the symbol has been changed. Use it to refresh the controls state.
        /// </summary>
        internal override void setValue()
        {
            // The value is written only when setState reports a usable state; otherwise the
            // displayed value stays as it was.
            if (setState())
            {
                // String symbols are shown as text; Convert.ToDecimal throws for a value that
                // cannot be converted to decimal.
                if (m_SymbolDescription.DataType == DriveSpecificType.STRING)
                {
                    TextBox.Text = Convert.ToString(this.CurrentSymbolValue);
                }
                else
                {
                    TextBox.Value = Convert.ToDecimal(this.CurrentSymbolValue);
                }
                stateChanged();
                TextBox.Invalidate();
            }
        }

        /// <summary>
        /// Remove the EventHandlers to avoid copy ddc situations.
        /// </summary>
        internal override void RemoveHandlers()
        {
            // The base handlers are removed first, then the ones attached in initialize; every
            // subscription there must have a matching removal here.
            base.RemoveHandlers();

            this.TextBox.Enter -= EditID_Enter;
            this.TextBox.Leave -= EditID_Leave;
            this.TextBox.LostFocus -= EditID_Leave;
            this.TextBox.KeyDown -= TextBox_KeyDown;
        }


        /// <summary>
        /// Entered the ID edit control - Show a tip if the value is out of range
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditID_Enter(object sender, EventArgs e)
        {
            // An existing tip blocks a new one, so only one tip is shown per binding at a time.
            if (m_RolloutTipInfo != null)
            {
                return;
            }

            var eValue = Convert.ToDecimal(((TextBoxs)m_EditControl).Value);
            // A null message means the value lies inside the symbol limits and no tip is shown.
            string tip = GetErrorMessage(Convert.ToDecimal(this.m_Symbol.MinValue), Convert.ToDecimal(this.m_Symbol.MaxValue), eValue);
            if (tip != null)
            {
                m_RolloutTipInfo = new RolloutInfo();
                m_RolloutTipInfo.ErrorText = tip;
                m_RolloutTipInfo.ErrorState = Siemens.Automation.Basics.DataBinding.ErrorState.RestrictionError;
                m_RolloutTipInfo.RolloutWidth = 200;

                m_RolloutTipInfo.ShowRollOutTip(m_EditControl);
            }
        }

        /// <summary>
        /// The value of the edit control has been changed and the ID lost the focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditID_Leave(object sender, EventArgs e)
        {
            ComponentModel.CancelEventArgs args = new ComponentModel.CancelEventArgs();
            this.EditID_Validating(this.TextBox, args);
            if (args.Cancel == true)
            {
                // Cancelled validation pulls focus back, so the user cannot leave the field with
                // an invalid value.
                this.TextBox.Focus();
            }
        }

        /// <summary>
        /// State has been changed
        /// </summary>
        internal override void stateChanged()
        {
            switch (this.State)
            {
                case PropertyBinding.state.enabled:
                    {
                        this.TextBox.Enabled = true;
                        this.TextBox.ReadOnly = false;
                        this.TextBox.BackColor = GetEnabledBackColor();
                    }
                    return;

                case PropertyBinding.state.readOnly:
                    {
                        this.TextBox.Enabled = true;
                        this.TextBox.ReadOnly = true;
                        this.TextBox.BackColor = GetDisabledBackColor();
                    }
                    return;

                // Undetermined leaves Enabled as it was and only makes the field read-only.
                case PropertyBinding.state.undeterminated:
                    {
                        this.TextBox.ReadOnly = true;
                        this.TextBox.BackColor = GetDisabledBackColor();
                    }
                    return;

                default:
                    return;
            }
        }
    }
}
