/*
 * Shows a bound symbol's current value in a text box and keeps the box's read-only flag and
 * background in step with the binding's state. initialize sets the unit text, fills the box
 * through setValue and hooks KeyDown. setValue formats the value as hexadecimal, as fixed decimals
 * for reals, or as plain text, and then applies the state through stateChanged. Escape runs
 * setValue again to drop typed text, and Shift+F1 opens help. RemoveHandlers unhooks KeyDown after
 * the base class has removed its own handlers.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls
{
    /// <summary>
    /// Binds a symbol to a text box: the value is shown as text (hexadecimal where the
    /// description's display format asks for it), typed values are range-checked and written by
    /// the base class's Validating/Validated handlers. Escape restores the symbol's value.
    /// </summary>
    internal class PropertyBindingTextBoxMDD : PropertyBindingMDD
    {
        private TextBox TextBox
        {
            get { return this.m_EditControl as TextBox; }
        }

        protected override void initialize()
        {
            if (!string.IsNullOrEmpty(this.ConstUnit))
            {
                this.TextBox.ShowUnitText = true;
                this.TextBox.UnitText = (Siemens.Automation.Basics.MultiLanguageString)this.ConstUnit;
            }
            this.setValue();
            this.TextBox.KeyDown += new KeyEventHandler(this.TextBox_KeyDown);
        }

        internal override void setValue()
        {
            if (this.setState())
            {
                object value = this.CurrentSymbolValue;
                if (!this.IsString && this.DisplayType == DisplayType.HEX)
                    this.TextBox.Text = "0x" + Convert.ToUInt32(value).ToString("X");
                else if (value is IFormattable)
                    this.TextBox.Text = ((IFormattable)value).ToString(this.IsReal ? "F" + this.DigitsAfterDot : null, CultureInfo.CurrentCulture);
                else
                    this.TextBox.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                // The state is applied only after a value is shown; when setState fails, the box
                // is emptied and its read-only flag and colour are left as they were.
                this.stateChanged();
            }
            else
            {
                this.TextBox.Text = string.Empty;
            }
        }

        internal override void stateChanged()
        {
            if (this.m_TitleControl != null)
                this.m_TitleControl.Enabled = true;
            if (this.m_EditControl == null)
                return;
            this.m_EditControl.Enabled = true;
            // States other than the three listed leave ReadOnly and the back colour unchanged,
            // although the edit control is still enabled above.
            switch (this.State)
            {
                case state.readOnly:
                case state.undeterminated:
                    this.TextBox.ReadOnly = true;
                    this.m_EditControl.BackColor = getDisabledBackColor();
                    break;
                case state.enabled:
                    this.TextBox.ReadOnly = false;
                    this.m_EditControl.BackColor = getEnabledBackColor();
                    break;
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (e.Modifiers == Keys.Shift)
                    {
                        this.m_Control.showHelp(this.m_Control.HelpFileName, this.m_Control.HelpId);
                        e.Handled = true;
                    }
                    break;
                case Keys.Escape:
                    // Replaces whatever was typed with the symbol's current value and stops
                    // further handling of the key.
                    this.setValue();
                    e.Handled = true;
                    break;
            }
        }

        internal override void RemoveHandlers()
        {
            base.RemoveHandlers();
            // A new delegate over the same instance and method matches the one added in
            // initialize, so this removes that subscription.
            this.TextBox.KeyDown -= new KeyEventHandler(this.TextBox_KeyDown);
        }
    }
}
