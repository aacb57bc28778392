/*
 * Binds one symbol to a themed drop-down list. initialize fills the list from the external list or
 * from the configuration object's Enumerated entries as Id/Name pairs, shows the current value,
 * then hooks the control's events. setValue copies the symbol value into the selection, and
 * PropertyBinding_SelectedValueChanged writes a user's selection back. When m_BitIndex is not -1,
 * both directions work on that single bit. The colour handlers keep the back colour in line with
 * State, and RemoveHandlers unhooks the events again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using System.ComponentModel;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls
{
	/// <summary>
	/// Binds a symbol to a drop-down list filled from an external list or from the "Enumerated"
	/// entries of the configuration object.
	/// </summary>
	internal class PropertyBindingComboBoxMDD : PropertyBindingMDD
	{
		private ComboBox ComboBox
		{
			get
			{
				return this.m_EditControl as ComboBox;
			}
		}

		/// <summary>
		/// A null list leaves m_externalDataSource unset; otherwise the ArrayList holds its own
		/// copy of the elements.
		/// </summary>
		internal PropertyBindingComboBoxMDD(System.Collections.IList externalDataSource)
		{
			if (externalDataSource != null)
			{
				this.m_externalDataSource = new System.Collections.ArrayList(externalDataSource);
			}
		}

		/// <summary>
		/// SelectedValue is null when the symbol's value matches no Id in the bound list;
		/// stateChanged, BackColorChanged and ComboBox_Layout all use this method for the enabled
		/// colour.
		/// </summary>
		internal Color getEnabledComboBoxBackColor()
		{	
				// No matching entry for the current value shows the error colour; this takes
				// precedence over the online colour.
				if (this.ComboBox.SelectedValue == null)
				{
					return ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
				}
				if (this.IsOnline)
				{
					return ThemeManager.Instance.GetTheme().Color.GridCellOnline;
				}
			    return ThemeManager.Instance.GetTheme().Color.White;
		}
		
		protected override void initialize()
		{
			if (this.ExternalDataSource != null)
			{
				this.ComboBox.DisplayMember = "Name";
				this.ComboBox.ValueMember = "Id";
				this.ComboBox.DataSource = this.ExternalDataSource;
			}
			// A non-empty enumeration is bound after the external list, so it replaces that list.
			if (this.IsEnum)
			{
				IConfigBase configBase = this.m_PropAdapt.PropertyOwner as IConfigBase;
				if (configBase == null)
				{
					return;
				}
				ICompositeAttribute enumAttribute = configBase.ConfigObject.AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + this.PropAdapt.PropertyName + "/Enumerated");
				if (enumAttribute != null)
				{
					List<ICompositeAttribute> entries = enumAttribute.Children.ToList<ICompositeAttribute>();
					int index = 0;
					// The array has one slot per entry. For example, an entry whose VALUE is "3"
					// and whose DESCRIPTION is "Fast" fills slot 0 with Id 3 and Name "Fast", and
					// index moves to 1.
					EnumDescriptionMDD[] descriptions = new EnumDescriptionMDD[enumAttribute.Count];
					// Each entry needs VALUE before DESCRIPTION: VALUE creates the item, and
					// DESCRIPTION names it and moves to the next slot.
					foreach (ICompositeAttribute entry in entries)
					{
						foreach (ICompositeAttribute field in entry.Children)
						{
							string fieldName;
							if ((fieldName = field.Name) != null)
							{
								if (!(fieldName == "DESCRIPTION"))
								{
									if (fieldName == "VALUE")
									{
										descriptions[index] = new EnumDescriptionMDD();
										// Ids are UInt32 because setValue and the cancel path also
										// select with Convert.ToUInt32, so SelectedValue can match
										// an item.
										descriptions[index].Id = Convert.ToUInt32(field.Value);
									}
								}
								else
								{
									descriptions[index].Name = field.Value;
									index++;
								}
							}
						}
					}
					// An empty enumeration leaves any external data source bound above in place.
					if (enumAttribute.Count > 0)
					{
						this.ComboBox.DisplayMember = "Name";
						this.ComboBox.ValueMember = "Id";
						this.ComboBox.DataSource = descriptions;
					}
				}
			}
			if (!string.IsNullOrEmpty(this.ConstUnit))
			{
				this.ComboBox.ShowUnitText = true;
				this.ComboBox.UnitText = (Siemens.Automation.Basics.MultiLanguageString)this.ConstUnit;
			}
			// Keeps the designed width and fixes the height at 18.
			this.ComboBox.Size = new Size(this.m_EditControl.Size.Width, 18);
			// The selection is set before SelectedValueChanged is hooked, so showing the first
			// value does not write it back to the symbol.
			this.setValue();
			this.ComboBox.DropDown += new EventHandler(this.ComboBox_DropDown);
			this.ComboBox.KeyDown += new KeyEventHandler(this.ComboBox_KeyDown);
			this.ComboBox.SelectedValueChanged += new EventHandler(this.PropertyBinding_SelectedValueChanged);
			this.ComboBox.DropDownClosed += new EventHandler(this.DropDownClosed);
			this.ComboBox.BackColorChanged += new EventHandler(this.BackColorChanged);
		}

        /// <summary>
        /// Setting BackColor in here raises this event again; the inequality checks make that
        /// second pass do nothing.
        /// </summary>
        private void BackColorChanged(object sender, EventArgs e)
		{
			switch (this.State)
			{
				case state.readOnly:
				case state.undeterminated:
				{
					Color backColor = this.getDisabledBackColor();
					// The colour is not changed while the list is open, so the open drop-down
					// keeps its look.
					if (this.ComboBox.BackColor != backColor&&!this.ComboBox.DroppedDown)
					{
						this.ComboBox.BackColor = backColor;
						break;
					}
					break;
				}
				case state.enabled:
				{
					Color enabledComboBoxBackColor = this.getEnabledComboBoxBackColor();
					if (this.ComboBox.BackColor != enabledComboBoxBackColor && !this.ComboBox.DroppedDown)
					{
						this.ComboBox.BackColor = enabledComboBoxBackColor;
					}
					break;
				}
				default:
				{
					return;
				}
			}
		}
		private void DropDownClosed(object sender, EventArgs e)
		{
			this.ComboBox_Layout(null, null);
		}
		internal override void setValue()
		{
			if (this.setState())
			{
				// With a bit index the list shows only that bit, so the selection is the result of
				// getBit rather than the whole value.
				if (this.m_BitIndex != -1)
				{
					this.ComboBox.SelectedValue = SymbolDescription.getBit(this.CurrentSymbolValue, this.m_BitIndex);
					this.stateChanged();
				}
                else if (!Utilities.EqualValue(this.CurrentSymbolValue, this.ComboBox.SelectedValue, (UInt32)this.DigitsAfterDot))
                {
					// Only a value that differs by Utilities.EqualValue, given DigitsAfterDot,
					// changes the selection.
					this.ComboBox.SelectedValue = Convert.ToUInt32(this.CurrentSymbolValue);
					this.stateChanged();
				}
			}
		}
		/// <summary>
		/// Unlike BackColorChanged, this also recolours while the list is open; the DropDown and
		/// DropDownClosed handlers call it so the colour is set again each time the list opens or
		/// closes.
		/// </summary>
		private void ComboBox_Layout(object sender, LayoutEventArgs e)
		{
			Color backColor;
			switch (this.State)
			{
				case state.readOnly:
				case state.undeterminated:
				{
					backColor = this.getDisabledBackColor();
					if (this.ComboBox.BackColor != backColor)
					{
						this.ComboBox.BackColor = backColor;
						return;
					}
					break;
				}
				case state.enabled:
				{
					backColor = this.getEnabledComboBoxBackColor();
					if (this.ComboBox.BackColor != backColor)
					{
						this.ComboBox.BackColor = backColor;
						return;
					}
					break;
				}
				default:
				{
					return;
				}
			}
		}
		private void PropertyBinding_SelectedValueChanged(object sender, EventArgs e)
		{
			// Re-entry guard: setting SelectedValue below raises this event again.
			if (m_bchanging)
			{
				return;
			}
			m_bchanging = true;
			if (this.m_BitIndex != -1)
			{
				bool value = Convert.ToBoolean(this.ComboBox.SelectedValue);
				// In bit mode the selection becomes a bool, only that bit of the symbol value is
				// changed, and ExternalValidating is not asked.
				this.CurrentSymbolValue = SymbolDescription.setBit(this.CurrentSymbolValue, this.m_BitIndex, value);
			}
			else if (!Utilities.EqualValue(this.CurrentSymbolValue, this.ComboBox.SelectedValue, (uint)this.DigitsAfterDot))
			{
				if (this.ExternalValidating != null)
				{
					System.ComponentModel.CancelEventArgs cancelEventArgs = new System.ComponentModel.CancelEventArgs();
					this.ExternalValidating(sender, cancelEventArgs);
					// A cancelled validation puts back the selection matching the symbol's current
					// value.
					if (cancelEventArgs.Cancel)
					{
						this.ComboBox.SelectedValue = Convert.ToUInt32(this.CurrentSymbolValue);
						this.m_bchanging = false;
						return;
					}
				}
				// The write goes through a bulk operation so dependent symbol updates are grouped.
				using (this.m_Control.Symbols.GetBulkOperation())
				{
					this.CurrentSymbolValue = this.ComboBox.SelectedValue;
				}
			}
			// The guard is cleared on every path that leaves, so the next user change is handled.
			this.m_bchanging = false;
		}
		private void ComboBox_DropDown(object sender, EventArgs e)
		{
			this.ComboBox_Layout(null, null);
		}
		private void ComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F1:
				{
					// Only Shift+F1 opens help; plain F1 is not handled here.
					if (e.Modifiers == Keys.Shift)
					{
						this.m_Control.showHelp(this.m_Control.HelpFileName, this.m_Control.HelpId);
						e.Handled = true;
						return;
					}
					break;
				}
				case Keys.Escape:
				{
					// Escape puts the selection back in line with the symbol's current value.
					this.setValue();
					e.Handled = true;
					break;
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
			this.ComboBox.Layout -= new LayoutEventHandler(this.ComboBox_Layout);
			this.ComboBox.DropDown -= new EventHandler(this.ComboBox_DropDown);
			this.ComboBox.KeyDown -= new KeyEventHandler(this.ComboBox_KeyDown);
			this.ComboBox.SelectedValueChanged -= new EventHandler(this.PropertyBinding_SelectedValueChanged);
			this.ComboBox.DropDownClosed -= new EventHandler(this.DropDownClosed);
			this.ComboBox.BackColorChanged -= new EventHandler(this.BackColorChanged);
		}
		/// <summary>
		/// The controls stay enabled; a read-only or undetermined state blocks editing through
		/// ReadOnly instead.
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
                case state.readOnly:
                case state.undeterminated:
                    this.ComboBox.ReadOnly = true;
                    // m_EditControl is the same control that the ComboBox property casts, so this
                    // sets the list's own colour.
                    this.m_EditControl.BackColor = getDisabledBackColor();
                    break;
                case state.enabled:
                    this.ComboBox.ReadOnly = false;
				    this.ComboBox.BackColor = getEnabledComboBoxBackColor();
                    break;
            }
		}
	}
}
