/*
 * Binds a checkbox to a symbol value, either the whole value as a boolean or a single bit of it
 * when m_BitIndex is not -1. initialize loads the value, takes the label from the bit's or the
 * symbol's dialog name when the title control is itself a checkbox, sizes the box and hooks
 * CheckedChanged and KeyDown, which RemoveHandlers detaches again. Each user toggle is written
 * straight back to the symbol through SetBit, and Escape reloads the displayed value from it.
 */
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using System;
using System.Drawing;
using System.Windows.Forms;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls
{
	internal class PropertyBindingCheckBox : PropertyBindingMDD
	{
		internal PropertyBindingCheckBox()
		{
			// Baseline extra height; initialize raises it to 12 for a two-line title, making the
			// box 18 + 12 = 30 pixels tall instead of 18.
			this.m_AdditionalOffset = 0;
		}
		private CheckBox CheckBox
		{
			get
			{
				return this.m_EditControl as CheckBox;
			}
		}
		protected override void initialize()
		{
			this.setValue();
			// The text stays empty unless the title control is a checkbox, which suggests the
			// separate title carries the label otherwise.
			this.CheckBox.Text = "";
			if (this.m_TitleControl != null && this.m_TitleControl.GetType() == typeof(CheckBox))
			{
				if (this.m_BitIndex != -1)
				{
                    this.CheckBox.Text = this.m_Symbol.SymbolDescription.Bits[this.m_BitIndex].DialogName;
				}
				else
				{
					this.CheckBox.Text = this.m_SymbolDescription.DialogName;
				}

				if (this.isTwoLine(this.m_TitleControl))
                {
					// For a two-line title the label line limit is set to 0 and the height grows
					// by 12.
					this.CheckBox.LabelLines = 0;
					this.m_AdditionalOffset = 12;
				}
			}
			this.CheckBox.Size = new Size(this.CheckBox.Size.Width, 18 + m_AdditionalOffset);
			this.CheckBox.CheckedChanged += new EventHandler(CheckBoxOnCheckedChanged);
			this.CheckBox.KeyDown += new KeyEventHandler(CheckBoxOnKeyDown);
		}
		internal override void setValue()
		{
			// Nothing is shown or restyled when setState returns false.
			if (setState())
			{
				if (this.m_BitIndex == -1)
				{
					this.CheckBox.Checked = Convert.ToBoolean(this.CurrentSymbolValue);
				}
				else
                {
					// With m_BitIndex 3, the box shows whether bit 3 of the current value is set,
					// so a value of 8 shows checked and 7 shows unchecked.
					this.CheckBox.Checked = SymbolDescription.getBit(this.CurrentSymbolValue, m_BitIndex);
                }
				
				this.stateChanged();
			}
		}
		/// <summary>
		/// Both controls are enabled first. Read-only and undetermined states then block editing
		/// through ReadOnly with disabled colours, the enabled state allows it, and any other state
		/// leaves the appearance unchanged.
		/// </summary>
		internal override void stateChanged()
		{
			this.m_EditControl.Enabled = true;
			if (this.m_TitleControl != null)
			{
				this.m_TitleControl.Enabled = true;
			}
			switch (this.State)
			{
				case PropertyBindingMDD.state.readOnly:
				case PropertyBindingMDD.state.undeterminated:
				{
					this.CheckBox.ReadOnly = true;
					this.CheckBox.FlatAppearance.BorderColor = getDisabledBackColor();
					this.CheckBox.FlatAppearance.MouseOverBackColor = getDisabledBackColor();
					return;
				}
				case PropertyBindingMDD.state.enabled:
				{
					this.CheckBox.ReadOnly = false;
					this.CheckBox.FlatAppearance.BorderColor = getEnabledBackColor();
					this.CheckBox.FlatAppearance.MouseOverBackColor = getEnabledBackColor();
					return;
				}
				default:
				{
					return;
				}
			}
		}
		internal override void RemoveHandlers()
		{
			base.RemoveHandlers();
			this.CheckBox.CheckedChanged -= new EventHandler(CheckBoxOnCheckedChanged);
			this.CheckBox.KeyDown -= new KeyEventHandler(CheckBoxOnKeyDown);
		}

		private void CheckBoxOnCheckedChanged(object sender, EventArgs e)
		{
            // The flag is true only while the write-back runs.
            m_bchanging = true;
            
            this.SetBit();

            m_bchanging = false;
        }

		private void SetBit()
		{
			if (this.m_BitIndex == -1)
			{
				this.CurrentSymbolValue = this.CheckBox.Checked;
            }
            else
            {
                // For a bit binding, only the bound bit is replaced with the checked state,
                // through setBit on the current value.
                this.CurrentSymbolValue = SymbolDescription.setBit(this.CurrentSymbolValue, m_BitIndex, this.CheckBox.Checked);
            }
		}

		private void CheckBoxOnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Re-reads the symbol value into the box and marks the key handled so it goes no
				// further.
				this.setValue();
				e.Handled = true;
			}
		}
	}
}
