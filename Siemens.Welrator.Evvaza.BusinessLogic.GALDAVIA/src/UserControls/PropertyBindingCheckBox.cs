/*
 * Binds a check box edit control to a symbol value, or to one bit of it when m_BitIndex is not -1.
 * setValue reads the symbol into the box through setState and stateChanged. A click writes the box
 * back through PropertyBinding_CheckedChanged and setBit, and Escape re-reads the symbol.
 * RemoveHandlers detaches the same two handlers that initialize attaches.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Dpi;

using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    class PropertyBindingCheckBox : PropertyBinding
    {
        private Siemens.Automation.UI.Controls.CheckBox CheckBox { get { return m_EditControl as Siemens.Automation.UI.Controls.CheckBox; } }

        /// <summary>
        /// inits all controls and set defent values like text, location,...
        /// </summary>
        protected override void initialize()
        {
            // be sure to read actuel value from symbol  before drawing control
            setValue();


            // The text is cleared first and filled only when the title control's type is exactly
            // the library CheckBox; a subclass of it fails the GetType comparison and keeps the
            // empty text.
            CheckBox.Text = "";
                if (m_TitleControl != null  && m_TitleControl.GetType()==typeof(Siemens.Automation.UI.Controls.CheckBox))
                {
                    if (m_BitIndex != -1)
                    {
                        CheckBox.Text = m_Symbol.SymbolDescription.Bits[m_BitIndex].Name;
                    }
                    else
                    {
                        CheckBox.Text = m_SymbolDescription.Name;
                    }
                    if (isTwoLine(m_TitleControl))
                    {
                        CheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
                        m_AdditionalOffset=12;
                    }
                }
            // Height is 18 plus m_AdditionalOffset, scaled for DPI, so with two label lines it is
            // 18 + 12 = 30 before scaling; the width is kept.
            CheckBox.Size = new Size(CheckBox.Size.Width, DpiAwarenessHelper.GetScaledValue(18 + m_AdditionalOffset));

            // Click is hooked rather than a checked-changed event, so setting Checked from
            // setValue does not write the symbol back.
            CheckBox.Click += new EventHandler(PropertyBinding_CheckedChanged);
            CheckBox.KeyDown += new KeyEventHandler(CheckBox_KeyDown);
        }

        private void CheckBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Each click has already been written, so Escape resynchronises the box with the
            // stored value rather than undoing a click.
            if (e.KeyCode == Keys.Escape)
            {
                setValue();
                e.Handled = true;
            }
        }

        internal override void setValue()
        {
            // When setState returns false, the box keeps its old check mark and stateChanged is
            // not called from here.
            if ( setState() )
			{
                // With -1 the whole value is converted to a boolean; any other index reads just
                // that bit through getBit.
                CheckBox.Checked = m_BitIndex == -1 ? Convert.ToBoolean(CurrentSymbolValue) : Acx.SymbolDescription.getBit(CurrentSymbolValue,m_BitIndex);
				stateChanged();
			}
			
		}

        internal override void RemoveHandlers()
        {
            base.RemoveHandlers();
            CheckBox.Click -= new EventHandler(PropertyBinding_CheckedChanged);
            CheckBox.KeyDown -= new KeyEventHandler(CheckBox_KeyDown);
        }

        private  void PropertyBinding_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set around both the undo entry and the write; the combo box binding uses
            // the same flag to ignore events raised while it is set.
            m_bchanging = true;
            // add new undo/redo operation in the pdo undo stack
            m_Control.setUndoTextCheckBox(m_Symbol, EditControl.Text, CheckBox.Checked);

            setBit();

            m_bchanging = false;
        }

        private void setBit()
        {
            // For a bit binding, setBit gets the current value, the bit index and the check state,
            // and its result replaces the whole value; with -1 the boxed boolean is stored.
            CurrentSymbolValue = m_BitIndex == -1 ? (object)CheckBox.Checked : Acx.SymbolDescription.setBit(CurrentSymbolValue, m_BitIndex, CheckBox.Checked);
        }

		internal override void stateChanged()
		{
			switch (State)
			{
				case state.enabled:
                    CheckBox.Enabled = true;
                    CheckBox.FlatAppearance.BorderColor = GetEnabledBackColor();
                    CheckBox.FlatAppearance.MouseOverBackColor = GetEnabledBackColor();
					break;
				case state.readOnly:
					// Read-only and undetermined look the same: the box is disabled and its border
					// and hover colours use the disabled back colour.
					CheckBox.Enabled = false;
					CheckBox.FlatAppearance.BorderColor = GetDisabledBackColor();
                    CheckBox.FlatAppearance.MouseOverBackColor = GetDisabledBackColor();
					break;
				case state.undeterminated:
					// The undetermined state disables the box, as the readOnly state also does.
					EditControl.Enabled = false;
                    CheckBox.FlatAppearance.BorderColor = GetDisabledBackColor();
                    CheckBox.FlatAppearance.MouseOverBackColor = GetDisabledBackColor();
					break;
			}
		}
	}
}
