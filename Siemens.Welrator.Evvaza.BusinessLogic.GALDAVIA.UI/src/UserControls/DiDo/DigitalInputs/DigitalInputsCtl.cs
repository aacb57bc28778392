/*
 * Builds a control with four digital-input rows, each made of a terminal picture, a label, an LED
 * and a dropdown, plus two common-terminal rows. Initialize fetches one symbol per dropdown (2,
 * 29301 to 29304) and four symbols from (1, 722), renames the dropdown entries according to
 * firmware version, binds symbols to controls and wires the events. When the user commits a
 * dropdown entry that another dropdown already holds, a Yes/No box either frees the other dropdown
 * by moving it to entry 0 or puts the current one back to its earlier index. That earlier index
 * lives in one shared field, m_PreviouslySelectedIndex, which is set when a dropdown is entered
 * and again after each commit. The LEDs are redrawn from bits 0 to 3 of a single online read
 * whenever the online state or any of the four (1, 722) symbols changes. Dispose removes the
 * handlers that Initialize added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Automation.UI.Dpi;
using Label = Siemens.Automation.UI.Controls.Label;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.DiDo.DigitalInputs
{
    /// <summary>
    /// Implements ICustomControlInitialize so the host can pass the property container and
    /// parameters after construction; within this class, symbols, bindings and event handlers exist
    /// only once Initialize has run with non-null parameters.
    /// </summary>
    internal class DigitalInputsCtl : UserControlBase, ICustomControlInitialize
    {
        #region member

        // For each parameter contained in the control, a symbol object is needed
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_p29301Symbol;
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_p29302Symbol;
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_p29303Symbol;
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_p29304Symbol;

        //Online
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_r0722Bit0Symbol;
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_r0722Bit1Symbol;
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_r0722Bit2Symbol;
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_r0722Bit3Symbol;

        /// <summary>
        /// Will be used to know the already selected DI
        /// </summary>
        int m_PreviouslySelectedIndex;

        // Controls
        Label LabelX8;
        Label LabelDI1;
        Label LabelDI2;
        Label LabelDI3;
        Label LabelDI4;
        LED LED_DI1;
        LED LED_DI2;
        LED LED_DI3;
        LED LED_DI4;
        ComboBox EditFieldP9301;
        ComboBox EditFieldP9302;
        ComboBox EditFieldP9303;
        ComboBox EditFieldP9304;
        Label LabelInputTerminal1;
        Label LabelInputTerminal2;
        Label LabelInputTerminal3;
        Label LabelInputTerminal4;
        Label LabelInputTerminal5;
        Label LabelInputTerminal6;
        Label LabelDICOM1;
        Label LabelDICOM2;
        PictureBox pictureBoxDI1;
        PictureBox pictureBoxDI2;
        PictureBox pictureBoxDI3;
        PictureBox pictureBoxDI4;
        PictureBox pictureBoxDICOM1;
        PictureBox pictureBoxDICOM2;
        LineControl lineControlDI1;
        LineControl lineControlDI2;
        LineControl lineControlDI3;
        LineControl lineControlDI4;
        LineControl lineControlDICOM1;
        LineControl lineControlDICOM2;

        #endregion member

        #region properties

        /// <summary>
        /// HelpID in the List of HelpIDs for this Control
        /// </summary>
        internal override int HelpId
        {
            get { return 160014; }
        }
        
        /// <summary>
        /// This property (FWversionIsOne) is used to check which ComboBox values are valid choices for the current firmware.
        /// </summary>
        internal bool FWversionIsOne
        { 
            // Re-evaluated on every read because it calls CheckFwVersion each time; FillDropdown
            // reads it once per symbol, and a version of at most 1 selects the shorter list with
            // five named entries.
            get { return AcfCyvetraV90.CheckFwVersion(ConfigObject) <= 1; }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so this font already exists when
        /// InitializeComponent assigns it to the X8 heading; its pixel size is passed through the
        /// DPI helper first.
        /// </summary>
        Font LargeFont = new Font("Arial", DpiAwarenessHelper.GetScaledValue(10), GraphicsUnit.Pixel);

        #endregion properties

        #region c'tors

        /// <summary>
        /// DPI scaling mode and dimensions are applied before the designer controls are created,
        /// and layout stays suspended across InitializeComponent and BaseInit so it is resumed only
        /// once.
        /// </summary>
        internal DigitalInputsCtl()
            : base()
        {
            SuspendLayout();
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Passes the factory to the base class; the body is the same sequence as the parameterless
        /// constructor.
        /// </summary>
        internal DigitalInputsCtl(IUserControlFactory factory)
            : base(factory)
        {
            SuspendLayout();
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        #endregion c'tors

        #region methods

        #region ICustomControlInitialize

        /// <summary>
        /// Everything inside the null check is skipped when parameters is null: the symbol fields
        /// then stay null, which Dispose relies on to skip unhooking, and only the closing
        /// StateChanged call runs.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            if (parameters != null)
            {
                // Call base method
                //
                baseInitialize(propertyContainer, parameters);

                // For each parameter used in the control, the symbol has to be fetched from the symbol provider
                //
                m_r0722Bit0Symbol = base.Symbols.getSymbol(1, 722);
                // All four (1, 722) symbols come from the same lookup; the bit each one drives is
                // set by the last argument of its LED binding below, 0 to 3, which matches the bit
                // HandlingLEDs reads for that LED.
                m_r0722Bit1Symbol = base.Symbols.getSymbol(1, 722);
                m_r0722Bit2Symbol = base.Symbols.getSymbol(1, 722);
                m_r0722Bit3Symbol = base.Symbols.getSymbol(1, 722);
                m_p29301Symbol = base.Symbols.getSymbol(2, 29301);
                m_p29302Symbol = base.Symbols.getSymbol(2, 29302);
                m_p29303Symbol = base.Symbols.getSymbol(2, 29303);
                m_p29304Symbol = base.Symbols.getSymbol(2, 29304);

                // Fill the dropdown list for each parameter
                //
                FillDropdown(m_p29301Symbol);
                // Every symbol gets the same localized entry texts, so the four dropdowns list
                // entries in the same order and positions can be compared across them.
                FillDropdown(m_p29302Symbol);
                FillDropdown(m_p29303Symbol);
                FillDropdown(m_p29304Symbol);

                // For every element on the view using a paramter a binding has to be created
                //
                int index = 0;
                // Eight slots hold four dropdown bindings and four LED bindings; index is
                // pre-incremented after the first slot, so slots 0 to 7 are filled, and any added
                // binding needs a larger array.
                PropertyBindings = new PropertyBinding[8];
                PropertyBindings[index] = PropertyBinding.CreatePropertyBinding(this, m_p29301Symbol, LabelDI1, EditFieldP9301, true, -1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, m_p29302Symbol, LabelDI2, EditFieldP9302, true, -1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, m_p29303Symbol, LabelDI3, EditFieldP9303, true, -1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, m_p29304Symbol, LabelDI4, EditFieldP9304, true, -1);

                //Online
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(true, this, m_r0722Bit0Symbol, LabelDI1, LED_DI1, true, -1, 0);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(true, this, m_r0722Bit1Symbol, LabelDI2, LED_DI2, true, -1, 1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(true, this, m_r0722Bit2Symbol, LabelDI3, LED_DI3, true, -1, 2);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(true, this, m_r0722Bit3Symbol, LabelDI4, LED_DI4, true, -1, 3);

                // Label text
                LabelDI1.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_DI1).ToString();
                LabelDI2.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_DI2).ToString();
                LabelDI3.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_DI3).ToString();
                LabelDI4.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_DI4).ToString();
                LabelDICOM1.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_DI_COM1).ToString();
                LabelDICOM2.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_DI_COM2).ToString();

                //Online
                m_r0722Bit0Symbol.ValueChangedEvent += DInputsLEDstatus_ValueChangedEvent;
                m_r0722Bit1Symbol.ValueChangedEvent += DInputsLEDstatus_ValueChangedEvent;
                m_r0722Bit2Symbol.ValueChangedEvent += DInputsLEDstatus_ValueChangedEvent;
                m_r0722Bit3Symbol.ValueChangedEvent += DInputsLEDstatus_ValueChangedEvent;

                // Add event for each combobox
                //
                EditFieldP9301.SelectionChangeCommitted += new EventHandler(EditFieldP9301OnSelectionChangeCommitted);
                EditFieldP9301.Enter += new EventHandler(this.EditFieldP9301_Enter);
                EditFieldP9302.SelectionChangeCommitted += new EventHandler(EditFieldP9302OnSelectionChangeCommitted);
                EditFieldP9302.Enter += new EventHandler(this.EditFieldP9302_Enter);
                EditFieldP9303.SelectionChangeCommitted += new EventHandler(EditFieldP9303OnSelectionChangeCommitted);
                EditFieldP9303.Enter += new EventHandler(this.EditFieldP9303_Enter);
                EditFieldP9304.SelectionChangeCommitted += new EventHandler(EditFieldP9304OnSelectionChangeCommitted);
                EditFieldP9304.Enter += new EventHandler(this.EditFieldP9304_Enter);

                // On startup, update the LED states
                HandlingLEDs();

                AdaptVertical();
            }
            // Runs even when parameters is null, passing null for both sender and state into the
            // override.
            this.StateChanged(null, null);

            ResumeLayout();
        }
        #endregion ICustomControlInitialize

        #region private methods
        /// <summary>
        /// Check whether the selected index is the same as the already assinged index
        /// Show a message, that the previous DI connection will be removed
        /// In this case, set the value of alreadyAssigned combobox to 0, means free
        /// else
        /// Set the current combobox to its previous state
        /// and get the current selected index
        /// </summary>
        /// <param name="alreadyAssigned"> control to set the value 0 if there is a selected index</param>
        /// <param name="currentComboBox">current combobox which holds the selected value</param>
        private void UpdateTheSelectedInput(ComboBox alreadyAssigned, ComboBox currentComboBox)
        {
            // Null means no other dropdown holds the chosen entry, so no prompt is shown; in every
            // case the recorded index ends up as whatever the current dropdown shows afterwards,
            // and a later change is compared against it.
            if (alreadyAssigned != null)
            {
                // The message is built from the other dropdown's Name, the current dropdown's Name
                // and the text of the newly chosen entry.
                if (ShowMessageBox(alreadyAssigned.Name, currentComboBox.Name, currentComboBox.SelectedItem.ToString()))
                {
                    // Yes: the current dropdown keeps its new entry and the other one drops to
                    // entry 0, which is never treated as a conflict.
                    alreadyAssigned.SelectedIndex = 0;
                    // set alreadyAssigned combobox to 0
                }
                else
                {
                    // No: restore the index recorded on Enter or after the last commit. Example:
                    // DI 2 shows entry 3, the user picks entry 1 while DI 1 holds it and answers
                    // No, so DI 2 goes back to 3 and 3 is recorded again.
                    currentComboBox.SelectedIndex = m_PreviouslySelectedIndex;
                    // Set the current combobox to its previous state
                }
            }

            // Get the current selected index
            m_PreviouslySelectedIndex = currentComboBox.SelectedIndex;
        }

        /// <summary>
        /// Check whether the selected input is already assigned with 
        /// any DI
        /// </summary>
        /// <param name="activecComboBox">current combobox</param>
        /// <returns>combobox object which is already selected</returns>
        private ComboBox CheckSelectedInputAlreadyAssignedAnyDI(ComboBox activecComboBox)
        {
            // Check whether the selected input is the same with the already assigned DI
            // if it is the same then show the caption
            if (EditFieldP9301 != activecComboBox)
            {
                // Checks DI 1 to DI 4 in that order and returns the first one that is not the
                // active dropdown, is not at entry 0 and has the same index as the active one.
                // Positions are compared, not item text. Example: DI 1 at 2 and DI 3 changed to 2
                // returns DI 1; DI 1 at 0 and DI 3 at 0 returns nothing.
                if ((EditFieldP9301.SelectedIndex != 0) && (activecComboBox.SelectedIndex == EditFieldP9301.SelectedIndex))
                {
                    return EditFieldP9301;
                }
            }

            if (EditFieldP9302 != activecComboBox)
            {
                if ((EditFieldP9302.SelectedIndex != 0) && (activecComboBox.SelectedIndex == EditFieldP9302.SelectedIndex))
                {
                    return EditFieldP9302;
                }
            }

            if (EditFieldP9303 != activecComboBox)
            {
                if ((EditFieldP9303.SelectedIndex != 0) && (activecComboBox.SelectedIndex == EditFieldP9303.SelectedIndex))
                {
                    return EditFieldP9303;
                }
            }

            if (EditFieldP9304 != activecComboBox)
            {
                if ((EditFieldP9304.SelectedIndex != 0) && (activecComboBox.SelectedIndex == EditFieldP9304.SelectedIndex))
                {
                    return EditFieldP9304;
                }
            }

            // No other dropdown holds the active dropdown's index, or that index is 0.
            return null;
        }

        /// <summary>
        /// Show the message
        /// check whether the message was closed with an ok option, in this case return true
        /// </summary>
        /// <param name="previousSelected">already which has been connected with another input terminal.</param>
        /// <param name="currentSelected">current DI control</param>
        /// <param name="selectedDropdownValue">current dropdown value</param>
        /// <returns></returns>
        private bool ShowMessageBox(string previousSelected, string currentSelected, string selectedDropdownValue)
        {
            // Caption and message text come from the V90PN resource set, looked up by key.
            string caption = new Siemens.Automation.Basics.MultiLanguageString("Text_DIExistingConnectionCaptionID", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources)).ToString();
            // The format receives five arguments in this order: chosen entry text, other dropdown
            // Name, chosen entry text again, current dropdown Name, other dropdown Name.
            string MasgPart1_DIExistingConnectionMessageInfo = string.Format(new Siemens.Automation.Basics.MultiLanguageString("Text_DIInterConnectionMessageInfo", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources)).ToString(), selectedDropdownValue, previousSelected, selectedDropdownValue, currentSelected, previousSelected);
            // A Warning box with Yes and No buttons; the result is reduced to true only for Yes.
            if (HandlingShowMessageBox(MasgPart1_DIExistingConnectionMessageInfo, caption,
                MessageBoxIcon.Warning, MessageBoxButtons.YesNo) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Show the message box with the requested parameters.
        /// check which option was selected in the message box if it is yes then return true else return false
        /// </summary>
        /// <param name="messageInfo">message to be shown</param>
        /// <param name="caption">caption</param>
        /// <param name="messageBoxIcon"></param>
        /// <param name="messageBoxButtons"></param>
        /// <returns></returns>
        private bool HandlingShowMessageBox(string messageInfo, string caption,
            MessageBoxIcon messageBoxIcon, MessageBoxButtons messageBoxButtons)
        {
            // Button1 is the default button; the dialog's result object is read at once, and only
            // MessageBoxDialogResult.Yes yields true, any other result yields false.
            MessageBoxDialogResult messageBoxDialogResult = MessageBox.Show(messageInfo,
                null, caption,
                messageBoxButtons,
                messageBoxIcon,
                MessageBoxDefaultButton.Button1).MessageBoxDialogResult;

            if (messageBoxDialogResult == MessageBoxDialogResult.Yes)
            {
                return true;
            }
            return false;
        }
        #endregion private methods
        #region private event methods

        /// <summary>
        /// Fill the specific dropdown value using symbol EnumDescriptions and MultiLanguageString data
        /// </summary>
        /// <param name="pSymbol"></param>
        private void FillDropdown(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol pSymbol)
        {
            // Renames entries of the symbol's enum description in place, so the new names stay on
            // the symbol object after this call. Entries 0 and 1 always get the same two texts,
            // and entries from 2 onward depend on firmware.
            pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_0).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[1].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_1).ToString();

            // Firmware at most 1: entries 2, 3 and 4 take texts _4, _5 and _7, so texts _2, _3 and
            // _6 are not used.
            if (FWversionIsOne)
            {
                pSymbol.SymbolDescription.EnumDescriptions[2].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_4).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[3].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_5).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[4].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_7).ToString();
            }
            else
            {
                // Later firmware: entries 2 to 7 take texts _2 to _7 one to one, so all six are
                // written.
                pSymbol.SymbolDescription.EnumDescriptions[2].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_2).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[3].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_3).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[4].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_4).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[5].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_5).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[6].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_6).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[7].Name = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Dropdown_DI1_p29301_7).ToString();
            }
        }

        /// <summary>
        /// Handling states of the LEDs
        /// When online, each LED shows the state of its digital input (bits 0 to 3 of r0722)
        /// </summary>
        private void HandlingLEDs()
        {
            // Nothing happens offline, so each LED keeps the state it last had.
            if (IsOnline)
            {
                // A single read of (1, 722) feeds all four LEDs. Example: a value of 5, binary
                // 0101, sets bits 0 and 2, so DI1 and DI3 light while DI2 and DI4 go dark.
                int dibitwidthValue = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 1, 722, IsOnline);
                bool digDet16Value0 = SymbolDescription.getBit(dibitwidthValue, 0);
                bool digDet16Value1 = SymbolDescription.getBit(dibitwidthValue, 1);
                bool digDet16Value2 = SymbolDescription.getBit(dibitwidthValue, 2);
                bool digDet16Value3 = SymbolDescription.getBit(dibitwidthValue, 3);

                LED_DI1.State = digDet16Value0;
                LED_DI2.State = digDet16Value1;
                LED_DI3.State = digDet16Value2;
                LED_DI4.State = digDet16Value3;
            }
        }

        /// <summary>
        /// Set the previous value of the EditFieldP9304 dropdown menu
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9304_Enter(object sender, EventArgs e)
        {
            // All four Enter handlers write the same field, so only the index of the most recently
            // entered dropdown is kept for a revert.
            m_PreviouslySelectedIndex = EditFieldP9304.SelectedIndex;
        }

        /// <summary>
        /// Set the previous value of the EditFieldP9303 dropdown menu
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9303_Enter(object sender, EventArgs e)
        {
            m_PreviouslySelectedIndex = EditFieldP9303.SelectedIndex;
        }

        /// <summary>
        /// Set the previous value of the EditFieldP9302 dropdown menu
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9302_Enter(object sender, EventArgs e)
        {
            m_PreviouslySelectedIndex = EditFieldP9302.SelectedIndex;
        }

        /// <summary>
        /// Set the previous value of the EditFieldP9301 dropdown menu
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9301_Enter(object sender, EventArgs e)
        {
            m_PreviouslySelectedIndex = EditFieldP9301.SelectedIndex;
        }

        /// <summary>
        /// (EditFieldP9304) If the dropdown selection has changed then
        /// check whether the selected value is already selected or not
        /// if it is already selected then call the function to "UpdateTheSelectedInput"
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9304OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            // Finds a dropdown holding the same entry first, then UpdateTheSelectedInput prompts
            // or just records the new index; the other three handlers follow the same pattern for
            // their own dropdowns.
            UpdateTheSelectedInput(CheckSelectedInputAlreadyAssignedAnyDI(EditFieldP9304), EditFieldP9304);
        }

        /// <summary>
        /// (EditFieldP9303) If the dropdown selection has changed then
        /// check whether the selected value is already selected or not
        /// if it is already selected then call the function to "UpdateTheSelectedInput"
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9303OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateTheSelectedInput(CheckSelectedInputAlreadyAssignedAnyDI(EditFieldP9303), EditFieldP9303);
        }

        /// <summary>
        /// (EditFieldP9302) If the dropdown selection has changed then
        /// check whether the selected value is already selected or not
        /// if it is already selected then call the function to "UpdateTheSelectedInput"
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9302OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateTheSelectedInput(CheckSelectedInputAlreadyAssignedAnyDI(EditFieldP9302), EditFieldP9302);
        }

        /// <summary>
        /// (EditFieldP9301) If the dropdown selection has changed then
        /// check whether the selected value is already selected or not
        /// if it is already selected then call the function to "UpdateTheSelectedInput"
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void EditFieldP9301OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateTheSelectedInput(CheckSelectedInputAlreadyAssignedAnyDI(EditFieldP9301), EditFieldP9301);
        }
        #endregion private event methods
        #region protected methods

        /// <summary>
        /// Overrideable main entry point for handling state changes of the online component.
        /// This method is called if the state of the online component is changed.
        /// </summary>
        /// <param name="sender">StateMachine</param>
        /// <param name="e">new state</param>
        protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.StateEventArg e)
        {
            // The base handling runs first, then the LEDs are re-read; because HandlingLEDs acts
            // only when IsOnline, a switch to offline leaves them showing their last state.
            base.StateChanged(sender, e);

            //Online
            HandlingLEDs();
        }

        /// <summary>
        /// Sender and arguments are ignored, and every value change triggers a full four-LED
        /// refresh.
        /// </summary>
        private void DInputsLEDstatus_ValueChangedEvent(object sender, EventArgs e)
        {
            HandlingLEDs();
        }

        /// <summary>
        /// Overrideable main entry point for disposing the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be deleted</param>
        protected override void Dispose(bool disposing)
        {
            // Unhooking is gated on the symbol fields, which are set only when Initialize ran with
            // parameters. Removing a newly created delegate works because delegates compare equal
            // by target and method.
            if (disposing)
            {
                if (m_p29301Symbol != null)
                {
                    EditFieldP9301.SelectionChangeCommitted -= new EventHandler(EditFieldP9301OnSelectionChangeCommitted);
                    EditFieldP9301.Enter -= new EventHandler(this.EditFieldP9301_Enter);
                }

                if (m_p29302Symbol != null)
                {
                    EditFieldP9302.SelectionChangeCommitted -= new EventHandler(EditFieldP9302OnSelectionChangeCommitted);
                    EditFieldP9302.Enter -= new EventHandler(this.EditFieldP9302_Enter);
                }

                if (m_p29303Symbol != null)
                {
                    EditFieldP9303.SelectionChangeCommitted -= new EventHandler(EditFieldP9303OnSelectionChangeCommitted);
                    EditFieldP9303.Enter -= new EventHandler(this.EditFieldP9303_Enter);
                }

                if (m_p29304Symbol != null)
                {
                    EditFieldP9304.SelectionChangeCommitted -= new EventHandler(EditFieldP9304OnSelectionChangeCommitted);
                    EditFieldP9304.Enter -= new EventHandler(this.EditFieldP9304_Enter);
                }

                // The value-change handler was added once to each of the four symbols, so it is
                // removed once from each.
                if (m_r0722Bit0Symbol != null)
                {
                    m_r0722Bit0Symbol.ValueChangedEvent -= DInputsLEDstatus_ValueChangedEvent;
                }

                if (m_r0722Bit1Symbol != null)
                {
                    m_r0722Bit1Symbol.ValueChangedEvent -= DInputsLEDstatus_ValueChangedEvent;
                }

                if (m_r0722Bit2Symbol != null)
                {
                    m_r0722Bit2Symbol.ValueChangedEvent -= DInputsLEDstatus_ValueChangedEvent;
                }

                if (m_r0722Bit3Symbol != null)
                {
                    m_r0722Bit3Symbol.ValueChangedEvent -= DInputsLEDstatus_ValueChangedEvent;
                }
            }
            // The base disposal runs on both paths, whether or not disposing is true.
            base.Dispose(disposing);
        }
        #endregion protected methods

        #region designer

        /// <summary>
        /// Designer layout: six terminal rows 60 pixels apart (picture y from 20 to 320), labelled
        /// 1 to 6. Rows 1 to 4 carry a DI label, an LED, a connecting line and a dropdown, and rows
        /// 5 and 6 carry a DI_COM label with a shorter line. The LEDs are disabled, so they only
        /// display state, and the dropdowns use DropDownList, so only list entries can be chosen.
        /// Only the X8 heading uses LargeFont.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelX8 = new Label();
            this.LabelDI1 = new Label();
            this.LabelDI2 = new Label();
            this.LabelDI3 = new Label();
            this.LabelDI4 = new Label();
            this.LabelInputTerminal1 = new Label();
            this.LabelInputTerminal2 = new Label();
            this.LabelInputTerminal3 = new Label();
            this.LabelInputTerminal4 = new Label();
            this.LabelInputTerminal5 = new Label();
            this.LabelInputTerminal6 = new Label();
            this.LabelDICOM1 = new Label();
            this.LabelDICOM2 = new Label();
            this.EditFieldP9301 = new ComboBox();
            this.EditFieldP9302 = new ComboBox();
            this.EditFieldP9303 = new ComboBox();
            this.EditFieldP9304 = new ComboBox();
            this.LED_DI1 = new LED();
            this.LED_DI2 = new LED();
            this.LED_DI3 = new LED();
            this.LED_DI4 = new LED();
            this.pictureBoxDI1 = new PictureBox();
            this.pictureBoxDI2 = new PictureBox();
            this.pictureBoxDI3 = new PictureBox();
            this.pictureBoxDI4 = new PictureBox();
            this.pictureBoxDICOM1 = new PictureBox();
            this.pictureBoxDICOM2 = new PictureBox();
            this.lineControlDI1 = new LineControl();
            this.lineControlDI2 = new LineControl();
            this.lineControlDI3 = new LineControl();
            this.lineControlDI4 = new LineControl();
            this.lineControlDICOM1 = new LineControl();
            this.lineControlDICOM2 = new LineControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDICOM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDICOM2)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelX8
            // 
            this.LabelX8.LabelLines = LabelLine.MultiLine;
            this.LabelX8.Location = new Point(25, 0);
            this.LabelX8.Name = "X8";
            this.LabelX8.SchemaType = SchemaType.Default;
            this.LabelX8.Size = new Size(30, 18);
            this.LabelX8.Style = LabelStyle.Default;
            this.LabelX8.Text = "X8";
            this.LabelX8.Font = LargeFont;
            this.LabelX8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LabelDI1
            // 
            this.LabelDI1.LabelLines = LabelLine.MultiLine;
            this.LabelDI1.Location = new Point(70, 20);
            this.LabelDI1.Name = "DI1";
            this.LabelDI1.SchemaType = SchemaType.Default;
            this.LabelDI1.Size = new Size(45, 18);
            this.LabelDI1.Style = LabelStyle.Default;
            this.LabelDI1.Text = this.LabelDI1.Name;
            this.LabelDI1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelDI2
            // 
            this.LabelDI2.LabelLines = LabelLine.MultiLine;
            this.LabelDI2.Location = new Point(70, 80);
            this.LabelDI2.Name = "DI2";
            this.LabelDI2.SchemaType = SchemaType.Default;
            this.LabelDI2.Size = new Size(45, 18);
            this.LabelDI2.Style = LabelStyle.Default;
            this.LabelDI2.Text = this.LabelDI2.Name;
            this.LabelDI2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelDI3
            // 
            this.LabelDI3.LabelLines = LabelLine.MultiLine;
            this.LabelDI3.Location = new Point(70, 140);
            this.LabelDI3.Name = "DI3";
            this.LabelDI3.SchemaType = SchemaType.Default;
            this.LabelDI3.Size = new Size(45, 18);
            this.LabelDI3.Style = LabelStyle.Default;
            this.LabelDI3.Text = this.LabelDI3.Name;
            this.LabelDI3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelDI4
            // 
            this.LabelDI4.LabelLines = LabelLine.MultiLine;
            this.LabelDI4.Location = new Point(70, 200);
            this.LabelDI4.Name = "DI4";
            this.LabelDI4.SchemaType = SchemaType.Default;
            this.LabelDI4.Size = new Size(45, 18);
            this.LabelDI4.Style = LabelStyle.Default;
            this.LabelDI4.Text = this.LabelDI4.Name;
            this.LabelDI4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelDICOM1
            // 
            this.LabelDICOM1.LabelLines = LabelLine.MultiLine;
            this.LabelDICOM1.Location = new Point(75, 270);
            this.LabelDICOM1.Name = "DI_COM";
            this.LabelDICOM1.SchemaType = SchemaType.Default;
            this.LabelDICOM1.Size = new Size(65, 18);
            this.LabelDICOM1.Style = LabelStyle.Default;
            this.LabelDICOM1.Text = this.LabelDICOM1.Name;
            this.LabelDICOM1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelDICOM2
            // 
            this.LabelDICOM2.LabelLines = LabelLine.MultiLine;
            this.LabelDICOM2.Location = new Point(75, 330);
            this.LabelDICOM2.Name = "DI_COM";
            this.LabelDICOM2.SchemaType = SchemaType.Default;
            this.LabelDICOM2.Size = new Size(65, 18);
            this.LabelDICOM2.Style = LabelStyle.Default;
            this.LabelDICOM2.Text = this.LabelDICOM2.Name;
            this.LabelDICOM2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LED_DI1
            // 
            this.LED_DI1.Enabled = false;
            this.LED_DI1.BringToFront();
            this.LED_DI1.Location = new Point(130, 33);
            this.LED_DI1.Name = "LED_DI1";
            this.LED_DI1.Size = new Size(14, 14);
            // 
            // LED_DI2
            // 
            this.LED_DI2.Enabled = false;
            this.LED_DI2.BringToFront();
            this.LED_DI2.Location = new Point(130, 93);
            this.LED_DI2.Name = "LED_DI2";
            this.LED_DI2.Size = new Size(14, 14);
            // 
            // LED_DI3
            // 
            this.LED_DI3.Enabled = false;
            this.LED_DI3.BringToFront();
            this.LED_DI3.Location = new Point(130, 153);
            this.LED_DI3.Name = "LED_DI3";
            this.LED_DI3.Size = new Size(14, 14);
            // 
            // LED_DI4
            // 
            this.LED_DI4.Enabled = false;
            this.LED_DI4.BringToFront();
            this.LED_DI4.Location = new Point(130, 213);
            this.LED_DI4.Name = "LED_DI4";
            this.LED_DI4.Size = new Size(14, 14);
            // 
            // EditFieldP9301
            // 
            this.EditFieldP9301.Location = new Point(175, 32);
            this.EditFieldP9301.Name = "DI 1";
            this.EditFieldP9301.Size = new Size(260, 18);
            this.EditFieldP9301.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoWidth;
            this.EditFieldP9301.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EditFieldP9301.DisplayContextMenu = true;
            this.EditFieldP9301.FormattingEnabled = true;
            this.EditFieldP9301.ImageList = null;
            this.EditFieldP9301.ItemHeight = 9;
            this.EditFieldP9301.MaxDropDownItems = 12;
            this.EditFieldP9301.MouseHover = false;
            this.EditFieldP9301.MultiLanguageText = null;
            this.EditFieldP9301.PromptText = null;
            this.EditFieldP9301.ShowPromptText = false;
            this.EditFieldP9301.ShowUnitText = false;
            this.EditFieldP9301.TabIndex = 1;
            this.EditFieldP9301.UnitText = null;
            // 
            // EditFieldP9302
            // 
            this.EditFieldP9302.Location = new Point(175, 92);
            this.EditFieldP9302.Name = "DI 2";
            this.EditFieldP9302.Size = new Size(260, 18);
            this.EditFieldP9302.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoWidth;
            this.EditFieldP9302.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EditFieldP9302.DisplayContextMenu = true;
            this.EditFieldP9302.FormattingEnabled = true;
            this.EditFieldP9302.ImageList = null;
            this.EditFieldP9302.ItemHeight = 9;
            this.EditFieldP9302.MaxDropDownItems = 12;
            this.EditFieldP9302.MouseHover = false;
            this.EditFieldP9302.MultiLanguageText = null;
            this.EditFieldP9302.PromptText = null;
            this.EditFieldP9302.ShowPromptText = false;
            this.EditFieldP9302.ShowUnitText = false;
            this.EditFieldP9302.TabIndex = 1;
            this.EditFieldP9302.UnitText = null;
            // 
            // EditFieldP9303
            // 
            this.EditFieldP9303.Location = new Point(175, 152);
            this.EditFieldP9303.Name = "DI 3";
            this.EditFieldP9303.Size = new Size(260, 18);
            this.EditFieldP9303.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoWidth;
            this.EditFieldP9303.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EditFieldP9303.DisplayContextMenu = true;
            this.EditFieldP9303.FormattingEnabled = true;
            this.EditFieldP9303.ImageList = null;
            this.EditFieldP9303.ItemHeight = 9;
            this.EditFieldP9303.MaxDropDownItems = 12;
            this.EditFieldP9303.MouseHover = false;
            this.EditFieldP9303.MultiLanguageText = null;
            this.EditFieldP9303.PromptText = null;
            this.EditFieldP9303.ShowPromptText = false;
            this.EditFieldP9303.ShowUnitText = false;
            this.EditFieldP9303.TabIndex = 1;
            this.EditFieldP9303.UnitText = null;
            // 
            // EditFieldP9304
            // 
            this.EditFieldP9304.Location = new Point(175, 212);
            this.EditFieldP9304.Name = "DI 4";
            this.EditFieldP9304.Size = new Size(260, 18);
            this.EditFieldP9304.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoWidth;
            this.EditFieldP9304.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EditFieldP9304.DisplayContextMenu = true;
            this.EditFieldP9304.FormattingEnabled = true;
            this.EditFieldP9304.ImageList = null;
            this.EditFieldP9304.ItemHeight = 9;
            this.EditFieldP9304.MaxDropDownItems = 12;
            this.EditFieldP9304.MouseHover = false;
            this.EditFieldP9304.MultiLanguageText = null;
            this.EditFieldP9304.PromptText = null;
            this.EditFieldP9304.ShowPromptText = false;
            this.EditFieldP9304.ShowUnitText = false;
            this.EditFieldP9304.TabIndex = 1;
            this.EditFieldP9304.UnitText = null;
            // 
            // pictureBoxDI1
            // 
            this.pictureBoxDI1.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.terminal_image_11;
            this.pictureBoxDI1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxDI1.InitialImage = null;
            this.pictureBoxDI1.Location = new Point(20, 20);
            this.pictureBoxDI1.Name = "pictureBox1";
            this.pictureBoxDI1.BringToFront();
            this.pictureBoxDI1.Size = new Size(39, 39);
            this.pictureBoxDI1.TabIndex = 0;
            this.pictureBoxDI1.TabStop = false;
            // 
            // pictureBoxDI2
            // 
            this.pictureBoxDI2.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.terminal_image_11;
            this.pictureBoxDI2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxDI2.InitialImage = null;
            this.pictureBoxDI2.Location = new Point(20, 80);
            this.pictureBoxDI2.Name = "pictureBox2";
            this.pictureBoxDI2.BringToFront();
            this.pictureBoxDI2.Size = new Size(39, 39);
            this.pictureBoxDI2.TabIndex = 0;
            this.pictureBoxDI2.TabStop = false;
            // 
            // pictureBoxDI3
            // 
            this.pictureBoxDI3.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.terminal_image_11;
            this.pictureBoxDI3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxDI3.InitialImage = null;
            this.pictureBoxDI3.Location = new Point(20, 140);
            this.pictureBoxDI3.Name = "pictureBox3";
            this.pictureBoxDI3.BringToFront();
            this.pictureBoxDI3.Size = new Size(39, 39);
            this.pictureBoxDI3.TabIndex = 0;
            this.pictureBoxDI3.TabStop = false;
            // 
            // pictureBoxDI4
            // 
            this.pictureBoxDI4.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.terminal_image_11;
            this.pictureBoxDI4.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxDI4.InitialImage = null;
            this.pictureBoxDI4.Location = new Point(20, 200);
            this.pictureBoxDI4.Name = "pictureBox4";
            this.pictureBoxDI4.BringToFront();
            this.pictureBoxDI4.Size = new Size(39, 39);
            this.pictureBoxDI4.TabIndex = 0;
            this.pictureBoxDI4.TabStop = false;
            // 
            // pictureBoxDICOM1
            // 
            this.pictureBoxDICOM1.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.terminal_image_11;
            this.pictureBoxDICOM1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxDICOM1.InitialImage = null;
            this.pictureBoxDICOM1.Location = new Point(20, 260);
            this.pictureBoxDICOM1.Name = "pictureBox5";
            this.pictureBoxDICOM1.BringToFront();
            this.pictureBoxDICOM1.Size = new Size(39, 39);
            this.pictureBoxDICOM1.TabIndex = 0;
            this.pictureBoxDICOM1.TabStop = false;
            // 
            // pictureBoxDICOM2
            // 
            this.pictureBoxDICOM2.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.terminal_image_11;
            this.pictureBoxDICOM2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxDICOM2.InitialImage = null;
            this.pictureBoxDICOM2.Location = new Point(20, 320);
            this.pictureBoxDICOM2.Name = "pictureBox6";
            this.pictureBoxDICOM2.BringToFront();
            this.pictureBoxDICOM2.Size = new Size(39, 39);
            this.pictureBoxDICOM2.TabIndex = 0;
            this.pictureBoxDICOM2.TabStop = false;
            // 
            // lineControlDI1
            // 
            this.lineControlDI1.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI1.EndPoint = new Point(140, 5);
            this.lineControlDI1.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.lineControlDI1.Location = new Point(54, 35);
            this.lineControlDI1.Name = "lineControl_DI1";
            this.lineControlDI1.Size = new Size(167, 10);
            this.lineControlDI1.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI1.StartPoint = new Point(5, 5);
            this.lineControlDI1.TabIndex = 10;
            this.lineControlDI1.Text = "lineControl1";
            // 
            // lineControlDI2
            // 
            this.lineControlDI2.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI2.EndPoint = new Point(158, 5);
            this.lineControlDI2.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.lineControlDI2.Location = new Point(54, 95);
            this.lineControlDI2.Name = "lineControl_DI2";
            this.lineControlDI2.Size = new Size(167, 10);
            this.lineControlDI2.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI2.StartPoint = new Point(5, 5);
            this.lineControlDI2.TabIndex = 10;
            this.lineControlDI2.Text = "lineControl2";
            // 
            // lineControlDI3
            // 
            this.lineControlDI3.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI3.EndPoint = new Point(158, 5);
            this.lineControlDI3.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.lineControlDI3.Location = new Point(54, 155);
            this.lineControlDI3.Name = "lineControl_DI3";
            this.lineControlDI3.Size = new Size(167, 10);
            this.lineControlDI3.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI3.StartPoint = new Point(5, 5);
            this.lineControlDI3.TabIndex = 10;
            this.lineControlDI3.Text = "lineControl3";
            // 
            // lineControlDI4
            // 
            this.lineControlDI4.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI4.EndPoint = new Point(158, 5);
            this.lineControlDI4.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.lineControlDI4.Location = new Point(54, 215);
            this.lineControlDI4.Name = "lineControl_DI4";
            this.lineControlDI4.Size = new Size(167, 10);
            this.lineControlDI4.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDI4.StartPoint = new Point(5, 5);
            this.lineControlDI4.TabIndex = 10;
            this.lineControlDI4.Text = "lineControl4";
            // 
            // lineControlDICOM1
            // 
            this.lineControlDICOM1.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDICOM1.EndPoint = new Point(21, 5);
            this.lineControlDICOM1.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.lineControlDICOM1.Location = new Point(54, 275);
            this.lineControlDICOM1.Name = "lineControl_DI4";
            this.lineControlDICOM1.Size = new Size(167, 10);
            this.lineControlDICOM1.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDICOM1.StartPoint = new Point(5, 5);
            this.lineControlDICOM1.TabIndex = 10;
            this.lineControlDICOM1.Text = "lineControl5";
            // 
            // lineControlDICOM2
            // 
            this.lineControlDICOM2.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDICOM2.EndPoint = new Point(21, 5);
            this.lineControlDICOM2.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.lineControlDICOM2.Location = new Point(54, 335);
            this.lineControlDICOM2.Name = "lineControl_DI4";
            this.lineControlDICOM2.Size = new Size(167, 10);
            this.lineControlDICOM2.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.lineControlDICOM2.StartPoint = new Point(5, 5);
            this.lineControlDICOM2.TabIndex = 10;
            this.lineControlDICOM2.Text = "lineControl6";
            // 
            // LabelInputTerminal1
            // 
            this.LabelInputTerminal1.LabelLines = LabelLine.MultiLine;
            this.LabelInputTerminal1.Location = new Point(0, 30);
            this.LabelInputTerminal1.Name = "1";
            this.LabelInputTerminal1.SchemaType = SchemaType.Default;
            this.LabelInputTerminal1.Size = new Size(20, 18);
            this.LabelInputTerminal1.Style = LabelStyle.Default;
            this.LabelInputTerminal1.Text = "1";
            this.LabelInputTerminal1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelInputTerminal2
            // 
            this.LabelInputTerminal2.LabelLines = LabelLine.MultiLine;
            this.LabelInputTerminal2.Location = new Point(0, 90);
            this.LabelInputTerminal2.Name = "2";
            this.LabelInputTerminal2.SchemaType = SchemaType.Default;
            this.LabelInputTerminal2.Size = new Size(20, 18);
            this.LabelInputTerminal2.Style = LabelStyle.Default;
            this.LabelInputTerminal2.Text = "2";
            this.LabelInputTerminal2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelInputTerminal3
            // 
            this.LabelInputTerminal3.LabelLines = LabelLine.MultiLine;
            this.LabelInputTerminal3.Location = new Point(0, 150);
            this.LabelInputTerminal3.Name = "3";
            this.LabelInputTerminal3.SchemaType = SchemaType.Default;
            this.LabelInputTerminal3.Size = new Size(20, 18);
            this.LabelInputTerminal3.Style = LabelStyle.Default;
            this.LabelInputTerminal3.Text = "3";
            this.LabelInputTerminal3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelInputTerminal4
            // 
            this.LabelInputTerminal4.LabelLines = LabelLine.MultiLine;
            this.LabelInputTerminal4.Location = new Point(0, 210);
            this.LabelInputTerminal4.Name = "4";
            this.LabelInputTerminal4.SchemaType = SchemaType.Default;
            this.LabelInputTerminal4.Size = new Size(20, 18);
            this.LabelInputTerminal4.Style = LabelStyle.Default;
            this.LabelInputTerminal4.Text = "4";
            this.LabelInputTerminal4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelInputTerminal5
            // 
            this.LabelInputTerminal5.LabelLines = LabelLine.MultiLine;
            this.LabelInputTerminal5.Location = new Point(0, 270);
            this.LabelInputTerminal5.Name = "5";
            this.LabelInputTerminal5.SchemaType = SchemaType.Default;
            this.LabelInputTerminal5.Size = new Size(20, 18);
            this.LabelInputTerminal5.Style = LabelStyle.Default;
            this.LabelInputTerminal5.Text = "5";
            this.LabelInputTerminal5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelInputTerminal6
            // 
            this.LabelInputTerminal6.LabelLines = LabelLine.MultiLine;
            this.LabelInputTerminal6.Location = new Point(0, 330);
            this.LabelInputTerminal6.Name = "6";
            this.LabelInputTerminal6.SchemaType = SchemaType.Default;
            this.LabelInputTerminal6.Size = new Size(20, 18);
            this.LabelInputTerminal6.Style = LabelStyle.Default;
            this.LabelInputTerminal6.Text = "6";
            this.LabelInputTerminal6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DigitalInputsCtl
            // 
            this.Size = new Size(600, 350);
            this.Name = "DigitalInputsCtl";
            this.Controls.Add(this.LabelX8);
            this.Controls.Add(this.LabelDI1);
            this.Controls.Add(this.LabelDI2);
            this.Controls.Add(this.LabelDI3);
            this.Controls.Add(this.LabelDI4);
            this.Controls.Add(this.LabelInputTerminal1);
            this.Controls.Add(this.LabelInputTerminal2);
            this.Controls.Add(this.LabelInputTerminal3);
            this.Controls.Add(this.LabelInputTerminal4);
            this.Controls.Add(this.LabelInputTerminal5);
            this.Controls.Add(this.LabelInputTerminal6);
            this.Controls.Add(this.LabelDICOM1);
            this.Controls.Add(this.LabelDICOM2);
            this.Controls.Add(this.LED_DI1);
            this.Controls.Add(this.LED_DI2);
            this.Controls.Add(this.LED_DI3);
            this.Controls.Add(this.LED_DI4);
            this.Controls.Add(this.EditFieldP9301);
            this.Controls.Add(this.EditFieldP9302);
            this.Controls.Add(this.EditFieldP9303);
            this.Controls.Add(this.EditFieldP9304);
            this.Controls.Add(this.lineControlDI1);
            this.Controls.Add(this.lineControlDI2);
            this.Controls.Add(this.lineControlDI3);
            this.Controls.Add(this.lineControlDI4);
            this.Controls.Add(this.lineControlDICOM1);
            this.Controls.Add(this.lineControlDICOM2);
            this.Controls.Add(this.pictureBoxDI1);
            this.Controls.Add(this.pictureBoxDI2);
            this.Controls.Add(this.pictureBoxDI3);
            this.Controls.Add(this.pictureBoxDI4);
            this.Controls.Add(this.pictureBoxDICOM1);
            this.Controls.Add(this.pictureBoxDICOM2);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDI4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDICOM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDICOM2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion designer
        #endregion methods
    }
}
