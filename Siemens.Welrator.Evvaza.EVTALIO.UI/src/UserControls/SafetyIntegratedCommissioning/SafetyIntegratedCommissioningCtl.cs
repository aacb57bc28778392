/*
 * Shows a single button that starts or ends safety integrated commissioning on an online drive,
 * reading and writing drive parameters through ConfigFacade. Parameter variables are looked up by
 * name on first use and cached. The button text records which action the next click takes.
 * Starting asks for a password through the dialog provider. It may write the entered hex password
 * to P9761 and set P10 before calling the online start. Ending calls the online end and can then
 * copy RAM to ROM. After a start attempt, the cached provider and some variables are dropped, so
 * the next click reads fresh values.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Button = Siemens.Automation.UI.Controls.Button;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.SafetyIntegratedCommissioning
{
    internal class SafetyIntegratedCommissioningCtl : UserControlBase
    {
        #region Attributes
        private IVariableVariant m_P10;
        private IVariableVariant m_P9601;
        private IVariableVariant m_P9760;
        private IVariableVariant m_P9761;
        private IVariableVariant m_P9762;
        private IVariableVariant m_P9763;
        private bool m_IsChangedPasswordEnabled;
        /// <summary>
        /// Starts true and is overwritten only by a real start call. That value is later passed to
        /// EndSafetyIntegratedCommissioning and is also returned when the password fields fail
        /// their check.
        /// </summary>
        private bool m_Result = true;
        private SafetyCommissioningPasswordDialogProvider m_SafetyDialogProvider;
        private Button m_SafetyIntegratedCommissioning;
        #endregion
        #region Constants
        private const string P10Name = "v_p000010";
        private const string P9601Name = "v_p009601";
        private const string P9760Name = "v_p009760";
        private const string P9761Name = "v_p009761";
        private const string P9762Name = "v_p009762";
        private const string P9763Name = "v_p009763";
        /// <summary>
        /// Becomes false when the entered password equals the repeated one. It makes the next
        /// StartButtonClicked show the password-not-changed message.
        /// </summary>
        private bool m_PasswordNotChanged = true;
        #endregion Constants
        protected bool IsOnline
        {
            get { return ConfigFacade.IsOnline; }
        }

        private IVariableVariant P10
        {
            get
            {
                // Each accessor resolves its variable by name on first access and caches it. If
                // the lookup does not yield an IVariableVariant, the field stays null and the
                // lookup runs again next time.
                return m_P10 ?? (m_P10 = ConfigFacade.DomainVariantFactory.GetVariable(P10Name)
                                                 as IVariableVariant);
            }
        }
        
        private IVariableVariant P9601
        {
            get
            {
                return m_P9601 ?? (m_P9601 =
                                   ConfigFacade.DomainVariantFactory.GetVariable(P9601Name) as
                                                                                IVariableVariant);
            }
        }

        private IVariableVariant P9760
        {
            get
            {
                return m_P9760 ?? (m_P9760 =
                ConfigFacade.DomainVariantFactory.GetVariable(P9760Name) as IVariableVariant);
            }
        }

        private IVariableVariant P9761
        {
            get
            {
                return m_P9761 ?? (m_P9761 =
                ConfigFacade.DomainVariantFactory.GetVariable(P9761Name) as IVariableVariant);
            }
        }

        private IVariableVariant P9762
        {
            get
            {
                return m_P9762 ?? (m_P9762 =
                ConfigFacade.DomainVariantFactory.GetVariable(P9762Name) as IVariableVariant);
            }
        }

        private IVariableVariant P9763
        {
            get
            {
                return m_P9763 ?? (m_P9763 =
                ConfigFacade.DomainVariantFactory.GetVariable(P9763Name) as IVariableVariant);
            }
        }

        internal String DeviceName
        {
            get { return ConfigFacade.ConfigObject.CoreObject.GetName(); }
        }

        internal SafetyCommissioningPasswordDialogProvider SafetyDialogProvider
        {
            // Created lazily with the device name and P9760 read in hex at that moment.
            // StartButtonClicked nulls the field so the next use reads P9760 again.
            get { return m_SafetyDialogProvider ?? (m_SafetyDialogProvider = new SafetyCommissioningPasswordDialogProvider(DeviceName, GetP9760Value())); }
            set { m_SafetyDialogProvider = value; }
        }

        /// <summary>
        /// 1. If safety is active on a drive, deactivate safety.
        /// 2. If safety is inactive on a drive, along with password, activate safety.
        /// 3. Write it to RAM along with Password.       
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SafetyIntegratedCommissioningButtonClicked(object sender, EventArgs e)
        {
            // The provider receives the current variables on every click, because it may have just
            // been recreated.
            SafetyDialogProvider.P9760 = P9760;
            SafetyDialogProvider.P9762 = P9762;
            SafetyDialogProvider.P9763 = P9763;
            // The button's own text is the state. Text equal to the end caption means
            // commissioning is running and this click ends it.
            if (m_SafetyIntegratedCommissioning.Text == new MultiLanguageString(Resources.Resources.DialogBox_SIC_EndButton_Text).ToString())
            {
                EndButtonClicked();
            }
            else
            {
                StartButtonClicked();
            }
        }

        private void EndButtonClicked()
        {
            // Clears any result left from a previous password dialog before ending.
            SafetyDialogProvider.DialogResult = DialogResult.None;
            if (HandleEndSafetyCommissioningParameters())
            {
                MessageResult activateRfsCopyRamToRom = DisplayMessageBoxForCopyRAMtoROM();
                if (activateRfsCopyRamToRom != null &&
                    activateRfsCopyRamToRom.MessageBoxDialogResult == MessageBoxDialogResult.Yes)
                {
                    InitiateRamToRomOperation();
                }
            }
            // The button returns to its activate look even when ending or the RAM-to-ROM question
            // fails.
            m_SafetyIntegratedCommissioning.Text = new MultiLanguageString(Resources.Resources.Text_SC_Activate).ToString();
            m_SafetyIntegratedCommissioning.IconNormal = ImageResources.img_safety_commissioning_inactive;
        }

        private void StartButtonClicked()
        {
            if (HandleStartSafetyCommissioningParameters())
            {
                if (m_IsChangedPasswordEnabled)
                {
                    MessageResult msgResult = DisplayMessageBoxForSafetyIntegratedParameters();                    
                    // A missing or non-OK answer returns early and skips the reset below. The
                    // provider and the cached variables are then kept for the next click.
                    if (msgResult == null || msgResult.MessageBoxDialogResult != MessageBoxDialogResult.OK)
                    {
                        return;
                    }
                } 
                ChangeButtonProperties();                
            }
            else
            {
                // Reached when the start call returned false. The message is shown only when
                // InitiateStartSiCommissioning found the entered password equal to the repeated
                // one.
                if (!m_PasswordNotChanged)
                {
                    MessageResult msgResult = DisplaySICPasswordNotChangedMessageBox();
                    if (msgResult != null)
                    {
                        // Resets the flag so the message appears once per such attempt.
                        m_PasswordNotChanged = true;
                        return;
                    }
                }
            }

            // Dropping the provider and the cached P9760/P9761 forces them to be recreated and
            // re-read on the next click, after the drive may have changed them.
            m_IsChangedPasswordEnabled = false;
            m_SafetyDialogProvider = null;
            m_P9760 = null;
            m_P9761 = null;
        }

        private bool HandleEndSafetyCommissioningParameters()
        {
            return InitiateResetSafetyCommissioningParameters();
        }

        private void ChangeButtonProperties()
        {
            m_SafetyIntegratedCommissioning.IconNormal = ImageResources.img_safety_commissioning_active;
            m_SafetyIntegratedCommissioning.ShowIcon = ShowIcon.Always;
            m_SafetyIntegratedCommissioning.Text = new MultiLanguageString(Resources.Resources.Text_SC_Deactivate).ToString();
        }

        #region Write P9761 Value

        private void SetP9761ValueWithEnteredPassword(string enteredPassword)
        {
            // Both variables are synchronized before writing, and P10 is set to 95, the value
            // CheckSafetyState treats as active.
            ConfigFacade.SynchronizeVariant(P9761);
            ConfigFacade.SynchronizeVariant(P10);
            ConfigFacade.SetVariant(P10, 95);

            // The password text is read as hex, so "1A" becomes 26, and uint.Parse throws on text
            // that is not hex. The write is skipped when the decimal text already matches P9761's
            // current value.
            var eneteredPasswordInHex = uint.Parse(enteredPassword, System.Globalization.NumberStyles.HexNumber);
            if (eneteredPasswordInHex.ToString() != (P9761.Value.ToString()))
                ConfigFacade.SetVariant(P9761, eneteredPasswordInHex);
        }

        private string GetValueInHex(IVariableVariant variant)
        {
            // Turns the variable's decimal text into uppercase hex without padding, so 26 gives
            // "1A". The value must parse as a uint, or this throws.
            uint value = uint.Parse(variant.Value.ToString());
            return string.Format("{0:X}", value);
        }

        #endregion

        #region Get p9601 Val

        private bool Getp9601Val()
        {
            bool p9601Val = false;
            ConfigFacade.SynchronizeVariant(P9601);
            IBitEnumeratedVariant bitEnumVar = P9601 as IBitEnumeratedVariant;
            if (bitEnumVar != null)
            {
                // Only bit 0 of P9601 is read. A variable that is not bit-enumerated yields false,
                // which disables the button.
                p9601Val = (bool)((BitEnumeratedItem)bitEnumVar[0]).Value;
            }
            return p9601Val;
        }

        #endregion Get p9601 Val

        private void CheckSafetyState()
        {
            string p10Value = GetP10Value();
            // An empty value leaves the button text and icon untouched.
            if (!string.IsNullOrEmpty(p10Value))
            {
                if (p10Value == "95")
                {
                    m_SafetyIntegratedCommissioning.IconNormal = ImageResources.img_safety_commissioning_active;
                    m_SafetyIntegratedCommissioning.Text = new MultiLanguageString(Resources.Resources.Text_SC_Deactivate).ToString();
                }
                else
                {
                    m_SafetyIntegratedCommissioning.IconNormal = ImageResources.img_safety_commissioning_inactive;
                    m_SafetyIntegratedCommissioning.Text = new MultiLanguageString(Resources.Resources.Text_SC_Activate).ToString();
                }
            }
        }

        private string GetP10Value()
        {
            ConfigFacade.SynchronizeVariant(P10);
            return P10.Value.ToString();
        }

        /// <summary>
        /// Returns true only when the dialog returns text with OK and the online start succeeds or
        /// the cached m_Result is true. Cancelling, or a null entry, gives false without touching
        /// the drive.
        /// </summary>
        internal bool HandleStartSafetyCommissioningParameters()
        {
            string inputPwd = SafetyDialogProvider.DisplayEnterPasswordDialogBox();
            if (inputPwd != null)
            {
                if ((SafetyDialogProvider.DialogResult == DialogResult.OK))
                {
                    // Check to see if currently entered password and repeat/confirm are same or not. If different we need to Synchronise the value in hex to P9761 before activation.
                    if( !ValidateEnteredPassword(inputPwd) )
                    {
                        // Runs when the entered password does not pass ValidateEnteredPassword,
                        // including when confirm or repeat is empty.
                        SetP9761ValueWithEnteredPassword(inputPwd);
                    }
                    return InitiateStartSiCommissioning(inputPwd);
                }
            }
            return false;
        }

        private bool ValidateEnteredPassword(string currPwd)
        {
            string confirmPassword = SafetyDialogProvider.ConfirmPassword;
            string repeatPassword = SafetyDialogProvider.RepeatPassword;
            // True only when confirm and repeat are both non-empty and equal, and the entered
            // password also equals them.
            if (confirmPassword != null && repeatPassword != null &&
                confirmPassword != string.Empty && repeatPassword != string.Empty &&
                confirmPassword == repeatPassword)
            {
                if (currPwd != null && repeatPassword != null && currPwd == repeatPassword)
                    return true;
                else return false;
            }
            
            return false;
        }


        private bool ActivateSafetyCommissioning()
        {
            return ConfigFacade.SetVariant(P10, 95);
        }

        internal bool InitiateStartSiCommissioning(string currPwd)
        {
            string confirmPassword = SafetyDialogProvider.ConfirmPassword;
            string repeatPassword = SafetyDialogProvider.RepeatPassword;
            // Same check as ValidateEnteredPassword. When confirm and repeat are empty or differ,
            // nothing is sent and the last m_Result is returned.
            if (confirmPassword != null && repeatPassword != null &&
                confirmPassword != string.Empty && repeatPassword != string.Empty &&
                confirmPassword == repeatPassword)
            {
                // An entered password equal to the repeated one counts as unchanged. False is
                // returned and the flag is set for the not-changed message.
                if (currPwd != null && repeatPassword != null && currPwd == repeatPassword)
                {
                    m_PasswordNotChanged = false;
                    return false;
                }
                else
                {                
                    // The repeated password, parsed as hex, is what the online start receives. On
                    // success, StartButtonClicked shows the password-changed message.
                    var value = uint.Parse(repeatPassword, System.Globalization.NumberStyles.HexNumber);
                    m_Result = ConfigFacade.AccessOnlineSymbolData.StartSafetyIntegratedCommissioning((object)value);
                    m_IsChangedPasswordEnabled = true;
                }
            }
            return m_Result;
        }

        internal string GetP9760Value()
        {
            ConfigFacade.SynchronizeVariant(P9760);
            return GetValueInHex(P9760);
        }

        #region Controls Creation
        public SafetyIntegratedCommissioningCtl()
        {
            // DPI scaling is applied while layout is suspended, before InitializeComponent, so the
            // control is laid out once with the scaled settings.
            SuspendLayout();
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleMode(this);
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this);

            InitializeComponent();

            ResumeLayout();
        }
        protected override void InitializeControls()
        {
            CreateSafetyIntegratedButtonControl();
            // Online the editor enters value editing; offline it enters pre-editing. Dispose
            // restores a matching display or idle state.
            ConfigFacade.ActiveEditor.EditorState = ConfigFacade.IsOnline ? EditorState.ValueEditing : EditorState.PreEditing;
        }

        #endregion Controls Creation
        
        private MessageResult DisplayMessageBoxForCopyRAMtoROM()
        {
            string lMsgBoxTitle = new MultiLanguageString(Resources.Resources.DialogBox_RFS_Activate_Settings).ToString();
            return MessageBox.Show(new MultiLanguageString(Resources.Resources.DialogBox_SIC_RAMtoROM_CoreText).ToString(), null, lMsgBoxTitle,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }

        private MessageResult DisplayMessageBoxForSafetyIntegratedParameters()
        {
            string messageboxTiltle = new MultiLanguageString(Resources.Resources.DialogBox_RFS_EnterPassword_Caption).ToString();
            return MessageBox.Show(new MultiLanguageString(Resources.Resources.MessageBox_PasswordChanged_SIFS).ToString(), null, messageboxTiltle,
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private MessageResult DisplaySICPasswordNotChangedMessageBox()
        {
            string messageboxTiltle = new MultiLanguageString(Resources.Resources.DialogBox_RFS_EnterPassword_Caption).ToString();
            return MessageBox.Show(new MultiLanguageString(Resources.Resources.MessageBox_PasswordNotChanged_SIFS).ToString(), null, messageboxTiltle,
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal bool InitiateResetSafetyCommissioningParameters()
        {
            // The same caption text is used for both progress parameters. The progress service
            // stays active only for the end call inside the using block.
            ConfigFacade.CreateProgressParameters((MultilingualText)new MultiLanguageString(Resources.Resources.ProgressBar_SIC_Caption).ToString(),
                                                  (MultilingualText)new MultiLanguageString(Resources.Resources.ProgressBar_SIC_Caption).ToString());
            using (ConfigFacade.BeginProgressService())
            {
                // The stored m_Result from the last start attempt is passed on.
                return ConfigFacade.AccessOnlineSymbolData.EndSafetyIntegratedCommissioning(m_Result);
            }
        }

        internal void InitiateRamToRomOperation()
        {
            ConfigFacade.CreateProgressParameters((MultilingualText)new MultiLanguageString(Resources.Resources.ProgressBox_RamToRom_Caption).ToString(),
                                                  (MultilingualText)new MultiLanguageString(Resources.Resources.ProgressBox_RamToRom_Text).ToString());
            using (ConfigFacade.BeginProgressService())
            {
                // The copy runs inside a progress service that is closed when the block exits.
                ConfigFacade.AccessOnlineSymbolData.ForceRamToRom();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ResumeLayout(false);
        }
        #endregion Component Designer generated code

        #region Secodary navigation
        private void CreateSafetyIntegratedButtonControl()
        {
            m_SafetyIntegratedCommissioning = new Button();
            m_SafetyIntegratedCommissioning.ShowIcon = ShowIcon.Always;
            m_SafetyIntegratedCommissioning.Location = new System.Drawing.Point(285, 30);
            m_SafetyIntegratedCommissioning.Name = "m_SafetyIntegratedCommissioning";
            m_SafetyIntegratedCommissioning.Size = new System.Drawing.Size(270, 30);
            m_SafetyIntegratedCommissioning.TabIndex = 0;
            m_SafetyIntegratedCommissioning.TextImageRelation = TextImageRelation.ImageBeforeText;

            // The button can be clicked only while online with bit 0 of P9601 set. Otherwise it is
            // shown disabled in its activate look, with no click handler attached.
            if (IsOnline && Getp9601Val())
            {
                m_SafetyIntegratedCommissioning.Enabled = true;
                // The text is set from the drive's P10 before the handler is attached, because the
                // handler reads the text to choose start or end.
                CheckSafetyState();
                m_SafetyIntegratedCommissioning.Click += new EventHandler(SafetyIntegratedCommissioningButtonClicked);
            }
            else
            {
                m_SafetyIntegratedCommissioning.IconNormal = ImageResources.img_safety_commissioning_inactive;
                m_SafetyIntegratedCommissioning.Text = new MultiLanguageString(Resources.Resources.Text_SC_Activate).ToString();
                m_SafetyIntegratedCommissioning.Enabled = false;
            }
            base.Controls.Add(m_SafetyIntegratedCommissioning);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The editor state is restored only when components exists. InitializeComponent always
            // creates it, so in practice this runs on every disposing call.
            if (disposing && components != null)
            {
                components.Dispose();

                if (ConfigFacade.ActiveEditor != null)
                    ConfigFacade.ActiveEditor.EditorState = ConfigFacade.IsOnline ? EditorState.ValueDisplay : EditorState.Idle;
            }
            base.Dispose(disposing);
        }
    }
}
