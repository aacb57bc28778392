/*
 * Binds a combo box to an integer symbol value whose choices come from the symbol's enumerations
 * or from an external list. setValue selects the item for the current value, and the selection
 * handler writes a new choice back inside a bulk operation after recording undo and running
 * validation. Escape re-reads the symbol. The back colour depends on the state, the selection and
 * the online flag, and is reapplied when the list opens or closes and whenever something else
 * changes it. m_bchanging keeps the handler from reacting to selection changes it makes itself.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Theming;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    class PropertyBindingComboBox : PropertyBinding
    {
        /// <summary>
        /// convert windowsforms buttonbase control to a ComboBox
        /// </summary>
        private Siemens.Automation.UI.Controls.ComboBox ComboBox { get { return m_EditControl as Siemens.Automation.UI.Controls.ComboBox; } }

        //constructor, if ExternelDataSource
        internal PropertyBindingComboBox(IList externalDataSource)
        {
            // A null source leaves m_externalDataSource unset; otherwise the items are copied into
            // a new ArrayList, so later changes to the caller's list are not seen.
            if (externalDataSource != null)
            {
                m_externalDataSource  = new ArrayList(externalDataSource);                
            }
        }

        internal Color getEnabledComboBoxBackColor()
        {
            // A null SelectedValue gets the error colour, and this check comes before the online
            // check, so an unmatched value shows as an error even when online.
            if (ComboBox.SelectedValue == null) // default, if i have no value
            {
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
            }
			else if (m_Symbol.IsOnline)
			{
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridCellOnline;
			}
			else
			{
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.White;
			}
        }
		
        /// <summary>
        /// inits all controls and set defent values like text, location,...
        /// </summary>
        protected override void initialize()
        {
            // Both sources set the same members; when the symbol also has enumerations, that
            // assignment runs last and replaces the external list.
            if (ExternalDataSource != null)
            {
                ComboBox.DisplayMember = "Name";
                ComboBox.ValueMember = "Id";
                ComboBox.DataSource = ExternalDataSource;
            }

            if (m_SymbolDescription.Enumerations != null)
            {
                ComboBox.DisplayMember = "Name";
                ComboBox.ValueMember = "Id";
                ComboBox.DataSource = m_SymbolDescription.Enumerations;
            }

            if (m_SymbolDescription.Unit != null)
            {
                ComboBox.ShowUnitText = true;
                ComboBox.UnitText = (MultiLanguageString)m_SymbolDescription.Unit;
            }

            ComboBox.Size = new System.Drawing.Size(EditControl.Size.Width, 18);

            // be sure to read actuel value from symbol before drawing control
            setValue();
                       
            // setValue has already run, so the initial selection does not reach
            // PropertyBinding_SelectedValueChanged and write the symbol.
            ComboBox.DropDown += new EventHandler(ComboBox_DropDown);
            ComboBox.KeyDown += new KeyEventHandler(ComboBox_KeyDown);
            ComboBox.SelectedValueChanged += new EventHandler(PropertyBinding_SelectedValueChanged);
            ComboBox.DropDownClosed += new EventHandler(DropDownClosed);
            ComboBox.BackColorChanged += BackColorChanged;
        }

        /// <summary>
        /// Undoes any back colour set from outside by reapplying the colour for the current state,
        /// unless the list is dropped down. Setting BackColor raises this event again, but the
        /// colours then match and nothing more is set, so the recursion stops after one step.
        /// </summary>
        private void BackColorChanged(object sender, EventArgs e)
        {
            switch (State)
            {
                case state.enabled:
                    Color comboBoxBackColor = getEnabledComboBoxBackColor();
                    if (ComboBox.BackColor != comboBoxBackColor && !ComboBox.DroppedDown)
                    {
                        Color backcolor = getEnabledComboBoxBackColor();
                        if (ComboBox.BackColor != backcolor)
                        {
                            ComboBox.BackColor = backcolor;
                        }
                    }
                    break;
                // Read-only and undetermined share the disabled colour.
                case state.readOnly:                
                case state.undeterminated:
                    if (ComboBox.BackColor != GetDisabledBackColor() && !ComboBox.DroppedDown)
                    {
                        Color backcolor = GetDisabledBackColor();
                        if (ComboBox.BackColor != backcolor)
                        {
                            ComboBox.BackColor = backcolor;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Closing the list reapplies the state colour that BackColorChanged skips while the list
        /// is dropped down.
        /// </summary>
        private void DropDownClosed(object sender, EventArgs e)
        {
            ComboBox_Layout(null, null);
        }


        /// <summary>
        /// set the Value of symbol in ComboBox
        /// </summary>
        internal override void setValue()
        {
            // When setState returns false, the selection and colours stay as they were.
            if ( setState() )
            {
                // be sure to take the real integer value (not the 'real value', which may refere to a namedvalue)
                ComboBox.SelectedValue = Convert.ToInt32( CurrentSymbolValue );

                // When the assignment leaves no selected value, 65535 is selected instead; if that
                // is not an item either, SelectedValue stays null and getEnabledComboBoxBackColor
                // returns the error colour.
                if (ComboBox.SelectedValue == null) // in this case bulk connector is is unplugged
                {
                    ComboBox.SelectedValue = 65535;
                }

                stateChanged();
            }

              
            
        }
        /// <summary>
        /// The same colour rules as BackColorChanged, but applied even while the list is dropped
        /// down; the sender and event arguments are not read, which is why callers pass nulls.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Will be fixed with base class")]
        private void ComboBox_Layout( object sender, LayoutEventArgs e)
        {
            switch (State)
            {
                case state.enabled:
                    Color comboBoxBackColor = getEnabledComboBoxBackColor();
                    if (ComboBox.BackColor != comboBoxBackColor)
                    {
                        Color backcolor = getEnabledComboBoxBackColor();
                        if (ComboBox.BackColor != backcolor)
                        {
                            ComboBox.BackColor = backcolor;
                        }
                    }
                    break;
                case state.readOnly:
                    if (ComboBox.BackColor != GetDisabledBackColor())
                    {
                        Color backcolor = GetDisabledBackColor();
                        if (ComboBox.BackColor != backcolor)
                        {
                            ComboBox.BackColor = backcolor;
                        }
                    }
                    break;
                case state.undeterminated:
                    if (ComboBox.BackColor != GetDisabledBackColor())
                    {
                        Color backcolor = GetDisabledBackColor();
                        if (ComboBox.BackColor != backcolor)
                        {
                            ComboBox.BackColor = backcolor;
                        }
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Event gets fired if ComboBox value is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyBinding_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns at once while this handler is writing or reverting, so setting SelectedValue
            // below does not re-enter it.
            if (m_bchanging)
            {
                return;
            }
            m_bchanging = true;
            // The undo entry is recorded first, before the checks below decide whether anything is
            // written.
            m_Control.setUndoTextComboBox(m_Symbol, m_TitleControl.Text, EditControl.Text, ComboBox.SelectedText);
			
            // For parameter 29000, a selection of 65535 or no selection writes nothing; any other
            // value is written only when EqualValue finds it differs from the current one.
            if ( m_Symbol.ParameterNumber == 29000
                 && (Helper.Utilities.EqualValue(65535, ComboBox.SelectedValue)  || ( ComboBox.SelectedValue == null ) ) )
            {
                //Medium: do not write 'unknown'!
            }
            else if ( !Helper.Utilities.EqualValue(CurrentSymbolValue, ComboBox.SelectedValue, m_SymbolDescription) )
            {
                // An external handler can veto the change. On Cancel the selection goes back to
                // the stored value while m_bchanging is still set, so that reset is ignored, and
                // the flag is cleared before returning.
                if (ExternalValidating != null)
                {
                    System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
                    ExternalValidating(sender, ce);
                    if (ce.Cancel == true)
                    {
                        ComboBox.SelectedValue = Convert.ToInt32(CurrentSymbolValue);
                        m_bchanging = false;
                        return;
                    }
                }
	            // The assignment runs inside a bulk operation taken from the symbol collection,
	            // which is disposed as soon as the value is set.
	            using (m_Control.Symbols.GetBulkOperation())
                {
                    CurrentSymbolValue = ComboBox.SelectedValue;
                }
            }



            m_bchanging = false;
        }


        private void ComboBox_DropDown( object sender, EventArgs e)
        {
            // workaround to the predefine comboboxexitem size issue
            ComboBox_Layout(null, null);
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    setValue();
                    e.Handled = true;
                    break;
                case Keys.F1:
                    // Modifiers must equal Shift exactly, so Ctrl+Shift+F1 does not open help, and
                    // plain F1 is not marked handled.
                    if (e.Modifiers == Keys.Shift)
                    {
                        m_Control.showHelp(m_Control.HelpFileName, m_Control.HelpId);
                        e.Handled = true;
                    }
                    break;

            }

        }

        internal override void RemoveHandlers()
        {
            base.RemoveHandlers();
            ComboBox.Layout -= new LayoutEventHandler(ComboBox_Layout);
            ComboBox.DropDown -= new EventHandler(ComboBox_DropDown);
            ComboBox.KeyDown -= new KeyEventHandler(ComboBox_KeyDown);
            ComboBox.SelectedValueChanged -= new EventHandler(PropertyBinding_SelectedValueChanged);
            ComboBox.DropDownClosed -= DropDownClosed;
            ComboBox.BackColorChanged -= BackColorChanged;
        }

        /// <summary>
        /// cahnge PropertyBinding.State and if PropertyBinding.State= readonly or undeterminated, the subcontrol also changes state
        /// </summary>
        internal override void stateChanged()
        {
            // Read-only keeps the box enabled but sets ReadOnly, with the disabled colour set
            // through EditControl. Undetermined disables the box and leaves ReadOnly as an earlier
            // state set it. The enabled colour is recomputed each time because it depends on the
            // selection and the online flag.
            switch (State)
            {
                case state.enabled:
                    ComboBox.Enabled = true;
                    ComboBox.ReadOnly = false;
                    ComboBox.BackColor = getEnabledComboBoxBackColor();
                    break;
                case state.readOnly:                    
                    ComboBox.Enabled = true;
                    ComboBox.ReadOnly = true;
                    EditControl.BackColor = GetDisabledBackColor();
                    break;
                case state.undeterminated:                    
                    ComboBox.Enabled = false;
                    ComboBox.BackColor = GetDisabledBackColor();
                    break;
            }
        }
    }
}
