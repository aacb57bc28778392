namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.BackupRestore
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Dpi;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
    using Resources = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;

    /// <summary>
    /// User Control class for Restore Factory Settings
    /// </summary>
    internal class RestoreFactorySettingCtl : UserControlBase
    {
        /// <summary>
        /// Factory's access level
        /// </summary>
        private IVariableVariant m_P9760;

        /// <summary>
        /// Password to be used for resetting
        /// </summary>
        private IVariableVariant m_P9761;

        /// <summary>
        /// Object to provide DialogBox 
        /// </summary>
        private RfsPasswordDialogProvider m_DialogProvider;

        /// <summary>
        /// Private variable used to get P9760's value
        /// </summary>
        private const string P9760Name = "v_p009760";

        /// <summary>
        /// Private variable used to get P9761's value
        /// </summary>
        private const string P9761Name = "v_p009761";

        /// <summary>
        /// Max time for which system should sleep
        /// </summary>
        private const int s_SleepTime = 5000;

        #region Controls

        /// <summary>
        /// Dropdown control for Parameters to be reset
        /// </summary>
        private ComboBox m_ComboBoxParametersType;

        /// <summary>
        /// Notification icon 
        /// </summary>
        private PictureBox m_IconInformation;

        /// <summary>
        /// Information message
        /// </summary>
        private Label m_LabelInformationText;

        /// <summary>
        /// Control for image of restore factory settings
        /// </summary>
        private PictureBox m_ImageRestoreFactorySetting;

        /// <summary>
        /// Button control for starting the process
        /// </summary>
        private Button m_ButtomStart;

        /// <summary>
        /// Checkbox to prompt user to decide whether changes should be saved in ROM or not.
        /// This is inside a messagebox.
        /// </summary>
        private CheckBox m_CheckboxRamToRom;

        /// <summary>
        /// Checkbox to prompt user to decide if password should also be reset or not.
        /// This is inside a messagebox.
        /// </summary>
        private CheckBox m_CheckBoxResetPassword;

        /// <summary>
        /// Textbox to accept password from user. This is inside a messagebox.
        /// </summary>
        private TextBox m_TextBoxPassword;

        #endregion

        /// <summary>
        /// Returns true, if configuration is online and false, if configuration is offline.
        /// </summary>
        protected bool IsOnline
        {
            get { return ConfigFacade.IsOnline; }
        }

        /// <summary>
        /// Getter for P9760 parameter
        /// </summary>
        private IVariableVariant P9760
        {
            // Fetched lazily and cached; the cast yields null if the factory returns something
            // that is not an IVariableVariant.
            get { return m_P9760 ?? (m_P9760 = ConfigFacade.DomainVariantFactory.GetVariable(P9760Name) as IVariableVariant); }
        }

        /// <summary>
        /// Getter for P9761 parameter
        /// </summary>
        private IVariableVariant P9761
        {
            get { return m_P9761 ?? (m_P9761 = ConfigFacade.DomainVariantFactory.GetVariable(P9761Name) as IVariableVariant); }
        }

        /// <summary>
        /// Name of the selected device
        /// </summary>
        internal string DeviceName
        {
            get { return ConfigFacade.ConfigObject.CoreObject.GetName(); }
        }

        /// <summary>
        /// Getter for Dialogbox-provider object
        /// </summary>
        internal RfsPasswordDialogProvider DialogProvider
        {
            get
            {
                // The provider is built once with the P9760 value read at that moment, which
                // synchronizes with the device; later reads reuse it until SetMemberFuncToNull
                // clears the cached instance.
                return m_DialogProvider ?? (m_DialogProvider = new RfsPasswordDialogProvider(DeviceName, GetP9760Value(), P9761.Help, P9761.Label));
            }
            set
            {
                m_DialogProvider = value;
            }
        }

        /// <summary>
        /// Constructor initializes controls
        /// </summary>
        public RestoreFactorySettingCtl()
        {
            // suppress layouting while controls are added
            SuspendLayout();

            // apply autoscaling
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            // Scaling is applied before the child controls are created so they are laid out with
            // this scale.
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            InitializeComponent();

            // continue layouting
            ResumeLayout();
        }

        /// <summary>
        /// Initialize the controls for Restore Factory settings
        /// </summary>
        protected override void InitializeControls()
        {
            // create dropdown control
            CreateComboBoxControl();

            // create Start button
            CreateSaveButtonControl();
        }

        /// <summary>
        /// Eventhandler method called when selecting combobox value
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventarg</param>
        private void ParametersTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Update the info message at label
            m_LabelInformationText.Text = GetInfoTextBasedOnSelection(m_ComboBoxParametersType.Text);
        }

        /// <summary>
        /// Eventhandler method called when pressing button ‘Start’
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">eventarg</param>
        private void StartButtonClicked(object sender, EventArgs e)
        {
            MessageResult messageResult;

            // All Parameters dropdown
            string allParamkeyString = new MultiLanguageString(Resources.Resources.ComboboxText_RFS_AllParameters).ToString();
            // Selection is matched by the localized display text, so the comparison depends on the
            // combo items having been built from the same resource strings in the same UI
            // language.
            if (m_ComboBoxParametersType.Text == allParamkeyString)
            {
                // Start the process of resetting all parameters
                messageResult = DisplayMessageBoxForAllParam();

                // A null result is treated like "No": nothing is reset unless the user explicitly
                // confirms with Yes.
                if (messageResult != null && messageResult.MessageBoxDialogResult == MessageBoxDialogResult.Yes)
                {
                    HandleFactorySettingsForAllParam();
                }
            }

            // F-CPU parameters dropdown
            string siKeyString = new MultiLanguageString(Resources.Resources.ComboboxText_RFS_SIParameters).ToString();
            // Both branches are checked independently; since the two resource texts differ, at
            // most one of them runs per click.
            if (m_ComboBoxParametersType.Text == siKeyString)
            {
                // Start the process of resetting SI (Safety Integrated) parameters
                messageResult = DisplayMessageBoxForSiParam();

                // Returning early here also skips SetMemberFuncToNull, so cached objects survive a
                // declined confirmation.
                if (messageResult == null || messageResult.MessageBoxDialogResult != MessageBoxDialogResult.Yes)
                {
                    return;
                }
                HandleFactorySettingsForSiParam();
                // Runs even when the password dialog was cancelled inside
                // HandleFactorySettingsForSiParam, so the next attempt always starts from fresh
                // device values.
                SetMemberFuncToNull();
            }
        }

        /// <summary>
        /// Method to display message box
        /// </summary>
        /// <returns>messageResult</returns>
        private MessageResult DisplayMessageBoxForSiParam()
        {
            string str = new MultiLanguageString(Resources.Resources.MessageBox_RFS_Caption).ToString();
            string message = new MultiLanguageString(Resources.Resources.MessageBox_RFS_CoreText_SIFS).ToString();

            UserControl control = UserControlForSiMessageBox();

            return MessageBox.Show(message, null, str, MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, control);
        }

        /// <summary>
        /// Method to create control to display inside messagebox
        /// </summary>
        /// <returns>UserControl object</returns>
        internal UserControl UserControlForSiMessageBox()
        {
            // Both checkboxes are created anew each time the message box is built, so their
            // Checked state starts false and the handlers later read the state of the boxes shown
            // in the latest dialog.
            CreateResetPasswordCheckboxForMessageBox();
            CreateRamToRomCheckboxForMessageBox();
        
            UserControl userControl = new UserControl
            {
                Size = new Size(502, 55)
            };
            
            // Positions are relative to the hosting user control: the password checkbox sits at y
            // 8 and the RAM-to-ROM checkbox at y 35 inside the 502 by 55 area.
            m_CheckBoxResetPassword.Location = new Point(userControl.Location.X + 2, userControl.Location.Y + 8);
            m_CheckBoxResetPassword.Size = new Size(400, m_CheckBoxResetPassword.Size.Height);

            m_CheckboxRamToRom.Location = new Point(userControl.Location.X + 2, userControl.Location.Y + 35);
            m_CheckboxRamToRom.Size = new Size(400, m_CheckboxRamToRom.Size.Height);

            userControl.Controls.Add(m_CheckBoxResetPassword);
            userControl.Controls.Add(m_CheckboxRamToRom);

            return userControl;
        }

        /// <summary>
        /// Method for initiating the reset factory of Si parameters
        /// </summary>
        internal void InitiateFactoryResetOfSiParam()
        {
            //Initialize progress parameters
            ConfigFacade.CreateProgressParameters(
                new MultiLanguageString(Resources.Resources.MessageBox_RFS_Caption).ToString(),
                new MultiLanguageString(Resources.Resources.ProgressBox_RFS_CoreText).ToString());
            // The progress service is held for the whole restore, including the short wait, and
            // released when the using block ends.
            using (ConfigFacade.BeginProgressService())
            {
                ConfigFacade.AccessOnlineSymbolData.RestoreSafetyIntegratedParameters();

                // wait for some time to ensure that all online related operations are complete
                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Method for initiating the security password reset 
        /// </summary>
        internal void InitiateSecurityPasswordReset()
        {
            //Initialize progress parameters
            ConfigFacade.CreateProgressParameters(
                new MultiLanguageString(Resources.Resources.ProgressBox_RFS_CaptionText_DataExchange).ToString(),
                new MultiLanguageString(Resources.Resources.ProgressBox_RFS_CoreText_DataExchange).ToString());

            using (ConfigFacade.BeginProgressService())
            {
                // Waits five seconds inside the progress scope before the password reset is
                // issued, keeping the progress display visible during the pause.
                System.Threading.Thread.Sleep(s_SleepTime);

                // Start the process of setting SecurityPassword
                ConfigFacade.AccessOnlineSymbolData.ResetSecurityPassword();
            }
        }

        /// <summary>
        /// Method to handle reset factory process of Si parameters
        /// </summary>
        internal void HandleFactorySettingsForSiParam()
        {
            // start the process to enter password of needed length.
            var enteredPassword = DialogProvider.DisplayEnterPasswordDialogBox();

            // verify if user has pressed OK button
            if (DialogProvider.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                // Any result other than OK abandons the safety reset before the password is
                // written or any online operation starts.
                return;
            }

            // The password must be written to P9761 before the restore call, which follows
            // immediately below.
            SetP9761ValueWithEnteredPassword(enteredPassword);

            // Start the reset process of all Si param and other checking and operations will be started from there onwards
            InitiateFactoryResetOfSiParam();

            // Start the reset process of security password, if checkbox is ticked
            if (m_CheckBoxResetPassword.Checked)
            {
                // The password reset runs only after the safety parameter restore has finished its
                // own progress scope.
                InitiateSecurityPasswordReset();
            }

            // Start the process to ensure that EEPROM remains unchanged, if ticked.
            if (m_CheckboxRamToRom.Checked)
            {
                // Saving to permanent memory comes last so it stores the values produced by the
                // preceding reset steps.
                InitiateRamToRomOperation();
            }
        }

        /// <summary>
        /// Method to set value of P9761 parameter
        /// </summary>
        /// <param name="enteredPassword">password entered by user</param>
        private void SetP9761ValueWithEnteredPassword(string enteredPassword)
        {
            // Synchronize P9761 value with device 
            ConfigFacade.SynchronizeVariant(P9761);

            // The entered password is read as hexadecimal, so "1F" becomes 31; text that is empty,
            // holds non-hex characters or exceeds 0xFFFFFFFF makes uint.Parse throw here, after
            // P9761 has already been synchronized.
            var enteredUint = uint.Parse(enteredPassword, NumberStyles.HexNumber);
            // Compares the decimal form of the parsed number with the device value's string form,
            // so P9761 is written only when the entered password differs from what the device
            // holds; with equal values no write is issued.
            if (enteredUint.ToString() != P9761.Value.ToString())
            {
                ConfigFacade.SetVariant(P9761, enteredUint);
            }
        }

        /// <summary>
        /// Method to get p9760's Value
        /// </summary>
        /// <returns> string variable containing P9760 value</returns>
        internal string GetP9760Value()
        {
            // Synchronize P9760 value with device 
            ConfigFacade.SynchronizeVariant(P9760);
            return GetValueInHex(P9760);
        }

        /// <summary>
        /// Method to get an IVariableVariant Object's value
        /// </summary>
        /// <param name="variant">Variant Object</param>
        /// <returns>string variable containing its value in Hex format</returns>
        private string GetValueInHex(IVariableVariant variant)
        {
            // Unlike the password path, the variant's value is parsed as a decimal string and then
            // shown in hex, e.g. a stored 255 becomes "FF"; a value that is not a non-negative
            // integer within uint range throws.
            var parsedUint = uint.Parse(variant.Value.ToString());
            return string.Format("{0:X}", parsedUint);
        }

        /// <summary>
        /// Method to set member variable to null, to refresh the functions
        /// </summary>
        internal void SetMemberFuncToNull()
        {
            // Clearing the provider and P9760 forces both to be rebuilt and re-read from the
            // device on the next safety reset, so the dialog does not show a stale access level.
            // P9761 stays cached.
            m_DialogProvider = null;
            m_P9760 = null;
        }

        /// <summary>
        /// Method to display message box for all Parameters
        /// </summary>
        /// <returns>MessageResult object</returns>
        private MessageResult DisplayMessageBoxForAllParam()
        {
            string str = new MultiLanguageString(Resources.Resources.MessageBox_RFS_Caption).ToString();
            string message = new MultiLanguageString(Resources.Resources.MessageBox_RFS_CoreText_FS).ToString();

            UserControl control = UserControlForAllParamMessageBox();

            return MessageBox.Show(message, null, str, MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, control);
        }

        /// <summary>
        /// Method to create control to display inside messagebox for all parameters
        /// </summary>
        /// <returns>UserControl object</returns>
        internal UserControl UserControlForAllParamMessageBox()
        {
            // Recreated for every confirmation so HandleFactorySettingsForAllParam reads the
            // choice made in this dialog, not an earlier one.
            CreateRamToRomCheckboxForMessageBox();
            UserControl userControl = new UserControl
            {
                Size = new Size(502, 55)
            };
            m_CheckboxRamToRom.Location = new Point(userControl.Location.X + 2, userControl.Location.Y + 35);
            m_CheckboxRamToRom.Size = new Size(400, m_CheckboxRamToRom.Size.Height);

            userControl.Controls.Add(m_CheckboxRamToRom);
            return userControl;
        }
   
        /// <summary>
        /// Method for initiating the reset factory of all parameters
        /// </summary>
        internal void InitiateFactoryResetOfAllParam()
        {
            //Initialize progress parameters
            ConfigFacade.CreateProgressParameters(
                new MultiLanguageString(Resources.Resources.MessageBox_RFS_Caption).ToString(),
                new MultiLanguageString(Resources.Resources.ProgressBox_RFS_CoreText).ToString());

            using (ConfigFacade.BeginProgressService())
            {
                // This path needs no password, unlike the safety parameter restore.
                ConfigFacade.AccessOnlineSymbolData.RestoreFactorySettings();
            }
        }

        /// <summary>
        /// Method to handle reset factory process of all parameters
        /// </summary>
        internal void HandleFactorySettingsForAllParam()
        {
            // Start the reset process of all parameters
            InitiateFactoryResetOfAllParam();
            
            // Start the process to ensure that EEPROM remains unchanged, if ticked.
            if (m_CheckboxRamToRom.Checked)
            {
                // Runs only after the full restore's progress scope has closed.
                InitiateRamToRomOperation();
            }

        }

        /// <summary>
        /// Method to ForceRamToRom
        /// </summary>
        internal void InitiateRamToRomOperation()
        {
            // Update Progress parameters
            ConfigFacade.CreateProgressParameters(
                new MultiLanguageString(Resources.Resources.ProgressBox_RamToRom_Caption).ToString(),
                new MultiLanguageString(Resources.Resources.ProgressBox_RamToRom_Text).ToString());

            using (ConfigFacade.BeginProgressService())
            {
                // Same five-second wait as the password reset, taken before ForceRamToRom is
                // requested.
                System.Threading.Thread.Sleep(s_SleepTime);

                // Start forcing RamToRom
                ConfigFacade.AccessOnlineSymbolData.ForceRamToRom();
            }
        }

        /// <summary>
        /// Method to maintain the info message for Selected option
        /// </summary>
        /// <param name="comboSelection">Selected option</param>
        /// <returns>Info message</returns>
        internal string GetInfoTextBasedOnSelection(string comboSelection)
        {
            // An empty string is returned when the selection matches neither localized entry.
            var infoText = string.Empty;

            // All Parameters dropdown
            string allParamkeyString = new MultiLanguageString(Resources.Resources.ComboboxText_RFS_AllParameters).ToString();
            if (comboSelection == allParamkeyString)
            {
                infoText =
                    new MultiLanguageString(
                        Resources.Resources.InfoText_RFS_FS_Message)
                        .ToString();
            }

            // F-CPU Parameters dropdown
            string siKeyString = new MultiLanguageString(Resources.Resources.ComboboxText_RFS_SIParameters).ToString();
            if (comboSelection == siKeyString)
            {
                infoText =
                    new MultiLanguageString(
                        Resources.Resources.InfoText_RFS_SIFS_Message).ToString();
            }

            return infoText;
        }

        /// <summary>
        /// Method to initialize the components for this class
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();
            m_IconInformation = new PictureBox
            {
                Location = new Point(0, 40),
                Size = new Size(40, 40),
                Name = "InformationIcon",
                Image = IconResources.Icon_user_information
            };

            m_LabelInformationText = new Label
            {
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(50, 35),
                Size = new Size(250, 50),
                Name = "ParametersResetInfoMessage",
                Text = new MultiLanguageString(Resources.Resources.InfoText_RFS_FS_Message).ToString()
            };
            
            m_ImageRestoreFactorySetting = new PictureBox
            {
                Location = new Point(295, 0),
                Size = new Size(180,80),
                Name = "RestoreFactorySettingImage",
                Image = ImageResources.img_RestoreFactorySettings.GetScaledImagesForHDPI()
            };

            Controls.Add(m_IconInformation);
            Controls.Add(m_LabelInformationText);
            Controls.Add(m_ImageRestoreFactorySetting);

            ResumeLayout(false);
        }

        /// <summary>
        /// Method to create the Combobox control
        /// </summary>
        private void CreateComboBoxControl()
        {
            //// Dropdown control
            m_ComboBoxParametersType = new ComboBox { 
                Size = new Size(260, 18), 
                Location = new Point(0, 0),
                Name = "TypeOfParamSetComboBox",
                TabIndex = 1
            };

            // Offline the combo box stays read-only with no items and no selection handler, so the
            // info text cannot change.
            if (IsOnline)
            {
                m_ComboBoxParametersType.ReadOnly = false;
                // Sets the initial text to the all-parameters entry, matching the info text set in
                // InitializeComponent.
                this.UpdateComboboxContent();
                m_ComboBoxParametersType.SelectedIndexChanged += new EventHandler(this.ParametersTypeSelectedIndexChanged);
            }
            else
            {
                m_ComboBoxParametersType.ReadOnly = true;
            }

            Controls.Add(m_ComboBoxParametersType);
        }

        /// <summary>
        /// Method to create the Start button control
        /// </summary>
        private void CreateSaveButtonControl()
        {
            //create Start Button
            m_ButtomStart = new Button();
            m_ButtomStart.Location = new Point(650, 55);
            // Only the button size is converted to device units; its location stays in logical
            // coordinates.
            m_ButtomStart.Size = new Size(160, 25).LogicalToDeviceSize();
            m_ButtomStart.Text = new MultiLanguageString(Resources.Resources.Start).ToString();
            m_ButtomStart.Name = "StartButton";
            m_ButtomStart.TabIndex = 2;

            // The Start handler is attached only when online, so offline no reset can be started
            // from this control.
            if (IsOnline)
            {
                m_ButtomStart.Enabled = true;
                m_ButtomStart.Click += new EventHandler(this.StartButtonClicked);
            }
            else
            {
                m_ButtomStart.Enabled = false;
            }
            Controls.Add(m_ButtomStart);
        }

        /// <summary>
        /// Method to create the RAM to ROM checkbox control for message box
        /// </summary>
        internal void CreateRamToRomCheckboxForMessageBox()
        {
            m_CheckboxRamToRom = new CheckBox{ 
                AccessibleName = "RamToRomCheckBox",
                Text = new MultiLanguageString(Resources.Resources.MessageBox_RFS_Checkbox_EEPROM).ToString(),
                Checked = false };
        }

        /// <summary>
        /// Method to create the Password reset checkbox control for message box
        /// </summary>
        internal void CreateResetPasswordCheckboxForMessageBox()
        {
            m_CheckBoxResetPassword = new CheckBox{ 
                AccessibleName = "ResetSecurityPassword",
                Text = new MultiLanguageString(Resources.Resources.MessageBox_RFS_Checkbox_ResetPW).ToString(),
                Checked = false};
        }

        /// <summary>
        /// Method to create the textbox control for password for message box
        /// </summary>
        private void CreateTextBoxPasswordForMessageBox()
        {
            m_TextBoxPassword = new TextBox{ 
                Name = "PasswordTextBox" };
        }

        /// <summary>
        /// method to update combobox's contents
        /// </summary>
        private void UpdateComboboxContent()
        {
            //// Add All parameters
            m_ComboBoxParametersType.Text = new MultiLanguageString(Resources.Resources.ComboboxText_RFS_AllParameters).ToString();
            string allParamkeyString = new MultiLanguageString(Resources.Resources.ComboboxText_RFS_AllParameters).ToString();
            // Guards against adding the same entry twice if the content is rebuilt.
            if (m_ComboBoxParametersType.Items.Contains(allParamkeyString) == false)
            {
                m_ComboBoxParametersType.Items.Add(allParamkeyString);
            }

            ////Add F-CPU Parameters
            string siKeyString = new MultiLanguageString(Resources.Resources.ComboboxText_RFS_SIParameters).ToString();
            if (m_ComboBoxParametersType.Items.Contains(siKeyString) == false)
            {
                m_ComboBoxParametersType.Items.Add(siKeyString);
            }
        }

        /// <summary>
        /// Disposes the objects used in this class
        /// </summary>
        /// <param name="disposing">Indicates whether the dispose is called from the Garbage Collector or a user routine</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed explicitly; base.Dispose then handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
