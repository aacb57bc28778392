/*
 * Shows a modal dialog that asks for the current safety commissioning password and, if the user
 * wants, a new password typed twice, and then reports what was entered.
 * DisplayEnterPasswordDialogBox starts a chain of initializer methods. Each one creates its
 * controls inside using blocks and calls the next initializer from inside them, and the chain ends
 * in ShowSafetyDialog, which adds every control to the window and blocks in ShowDialog. The
 * controls are kept in fields so that the event handlers, which run while the dialog is open, can
 * read the text boxes and switch the error labels and icons on or off. The OK handler compares the
 * current password with the one given to the constructor, checks the new pair for length, hex
 * digits and equality when a change is requested, and closes the window when
 * ValidationSuccessForEnteredField accepts the fields. Lost-focus handlers run the same checks
 * early, so errors appear while the user is typing.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.SafetyIntegratedCommissioning
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.FormattedText.Model;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Dpi;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
    using Resources = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls;
    using System;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
    using Label = Siemens.Automation.UI.Controls.Label;
    using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
    using TextBox = Siemens.Automation.UI.Controls.TextBox;

    /// <summary>
    /// Class to display dialog box for entering Safety Luts Commissioning password.
    /// </summary>
    internal class SafetyCommissioningPasswordDialogProvider : IDisposable
    {
        #region Fields
        /// <summary>
        /// Error icon beside the new-password rows, shared by the length, hex and mismatch
        /// messages.
        /// </summary>
        private PictureBox m_IconPasswordMatchError;
        /// <summary>
        /// These three labels sit at the same position, and PasswordMatchValidate makes at most one
        /// of them visible at a time.
        /// </summary>
        private Label m_LabelIncorrectHexPasswordMatch;
        private Label m_LabelIncorrectPasswordMatch;
        private Label m_LabelIncorrectPasswordLength;
        private Label m_LabelPassword;
        private Label m_LabelHintsPassword;
        private Label m_LabelConfirmPassword;
        private Label m_LabelRepeatPassword;
        /// <summary>
        /// Current-password box, whose text is compared with Password when it loses focus and when
        /// OK is clicked.
        /// </summary>
        private TextBox m_TextBoxPassword;
        /// <summary>
        /// New-password box and its repeat, disabled until the checkbox is ticked, or enabled from
        /// the start when Password is "0".
        /// </summary>
        private TextBox m_TextBoxConfirmPassword;
        private TextBox m_TextBoxRepeatPassword;
        private SimpleDialogWindow m_DialogWindow;
        private Label m_LabelDeviceName;
        private PictureBox m_ImageSafetyPasswordMotorIcon;
        private Label m_LabelIncorrectPassword;
        /// <summary>
        /// Error icon for a wrong current password, shown together with m_LabelIncorrectPassword.
        /// </summary>
        private PictureBox m_IconError;
        /// <summary>
        /// Ticking this enables the new-password rows. It is hidden when Password is "0", and the
        /// validators treat a visible, unticked box as meaning that no change is wanted.
        /// </summary>
        private CheckBox m_CheckBoxUpdatePassword;

        /// <summary>
        /// Set once Dispose has run, so later calls do nothing.
        /// </summary>
        private bool m_DisposedValue;

        #endregion
        #region Internal Properties
        /// <summary>
        /// Variants whose Help and Label build the tooltips of the current, new and repeat password
        /// boxes. They must be set before the dialog is displayed, because GetToolTipInfo reads
        /// their members without a null check and would throw NullReferenceException.
        /// </summary>
        internal IVariableVariant P9760 { get; set; }
        internal IVariableVariant P9762 { get; set; }

        internal IVariableVariant P9763 { get; set; }
        /// <summary>
        /// Text of the current-password box as of the last OK click, including a click rejected for
        /// a wrong password, or null if OK was never clicked. DisplayEnterPasswordDialogBox returns
        /// this value.
        /// </summary>
        protected string EnteredPassword { get; set; }
        /// <summary>
        /// Outcome kept by the provider itself: OK after an accepted OK click, Cancel after the
        /// Cancel button, and None after a failed check. It starts as None, the default of the
        /// enum.
        /// </summary>
        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// New password and its repeat. OkButton_Click writes them on every OK click, and
        /// PasswordMatchValidate writes them when its checks pass.
        /// </summary>
        public string ConfirmPassword { get; private set; }
        public string RepeatPassword { get; private set; }

        private string DeviceName { get; }
        /// <summary>
        /// Expected current password, compared case-insensitively under the current culture. The
        /// value "0" makes Checkp9760Value show the hint, hide the checkbox and enable the
        /// new-password boxes at once.
        /// </summary>
        private string Password { get; }
        #endregion
        #region Construction
        /// <summary>
        /// Only stores the values; no control is built until DisplayEnterPasswordDialogBox runs.
        /// Password must not be null, since its Equals method is called on it.
        /// </summary>
        public SafetyCommissioningPasswordDialogProvider(string deviceName, string password)
        {
            this.DeviceName = deviceName;
            this.Password = password;
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Builds a new window on each call and blocks until it closes, because the ShowDialog call
        /// at the end of the initializer chain is modal, then returns EnteredPassword. Callers tell
        /// an accepted dialog from a cancelled one through DialogResult, since a rejected OK click
        /// also sets the returned text.
        /// </summary>
        public virtual string DisplayEnterPasswordDialogBox()
        {
            this.SICDialogWindowHandling();
            return this.EnteredPassword;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Both new-password boxes share the same check, so leaving either one checks the pair
        /// again.
        /// </summary>
        private void TextBoxRepeatPassword_LostFocus(object sender, EventArgs e)
        {
            this.ValidatePasswordChange();
        }

        private void TextBoxConfPassword_LostFocus(object sender, EventArgs e)
        {
            this.ValidatePasswordChange();
        }

        /// <summary>
        /// Gives early feedback on the current password, but skips the check once Cancel has set
        /// the provider's DialogResult.
        /// </summary>
        private void TextBoxPassword_LostFocus(object sender, EventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // A mismatch shows the error only when text was entered; an empty box hides it.
            // Example: Password "ab12" and text "AB12" match under the case-insensitive compare,
            // so the error stays hidden.
            if (!this.Password.Equals(this.m_TextBoxPassword.Text, StringComparison.CurrentCultureIgnoreCase) && this.m_TextBoxPassword.Text != string.Empty)
            {
                this.m_IconError.Visible = true;
                this.m_LabelIncorrectPassword.Visible = true;
                return;
            }

            this.m_IconError.Visible = false;
            this.m_LabelIncorrectPassword.Visible = false;
        }

        /// <summary>
        /// Unticking clears both new-password texts as well as disabling them, so a later OK sees
        /// empty strings. It also hides the error icons and every new-password message.
        /// </summary>
        private void m_CheckBoxUpdatePassword_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_CheckBoxUpdatePassword.Checked)
            {
                this.m_LabelConfirmPassword.Enabled = true;
                this.m_TextBoxConfirmPassword.Enabled = true;
                this.m_LabelRepeatPassword.Enabled = true;
                this.m_TextBoxRepeatPassword.Enabled = true;
            }
            else
            {
                this.m_LabelConfirmPassword.Enabled = false;
                this.m_TextBoxConfirmPassword.Enabled = false;
                this.m_LabelRepeatPassword.Enabled = false;
                this.m_TextBoxRepeatPassword.Enabled = false;
                this.m_TextBoxConfirmPassword.Text = string.Empty;
                this.m_TextBoxRepeatPassword.Text = string.Empty;
                this.m_IconError.Visible = false;
                this.m_IconPasswordMatchError.Visible = false;
                this.m_LabelIncorrectPasswordMatch.Visible = false;
                this.m_LabelIncorrectHexPasswordMatch.Visible = false;
                this.m_LabelIncorrectPasswordLength.Visible = false;
            }
        }

        /// <summary>
        /// Records Cancel on the provider and closes the window; EnteredPassword keeps whatever the
        /// last OK click stored.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.m_DialogWindow.Close();
        }

        /// <summary>
        /// Copy the texts first so the properties reflect this click even when the check below
        /// fails.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // EnteredPassword is overwritten on every OK click, even when the check below then
            // rejects it.
            if (this.EnteredPassword != this.m_TextBoxPassword.Text)
            {
                this.EnteredPassword = this.m_TextBoxPassword.Text;
            }

            // Both texts are copied when either differs from the stored values, so the properties
            // always hold the current pair.
            if (this.ConfirmPassword != this.m_TextBoxConfirmPassword.Text || this.RepeatPassword != this.m_TextBoxRepeatPassword.Text)
            {
                this.ConfirmPassword = this.m_TextBoxConfirmPassword.Text;
                this.RepeatPassword = this.m_TextBoxRepeatPassword.Text;
            }

            if (this.m_DialogWindow is null)
            {
                return;
            }

            // Case-insensitive compare under the current culture, the same rule the lost-focus
            // check uses.
            bool val = this.Password.Equals(this.EnteredPassword, StringComparison.CurrentCultureIgnoreCase);

            // Wrong current password: show the error, set both results to None and return without
            // closing, so the user can try again.
            if (!val)
            {
                this.m_LabelIncorrectPassword.Visible = true;
                this.m_IconError.Visible = true;
                this.m_DialogWindow.OkButton.DialogResult = DialogResult.None;
                this.DialogResult = DialogResult.None;
                return;
            }

            this.m_LabelIncorrectPassword.Visible = false;
            this.m_IconError.Visible = false;
            // The new-password checks run only when a change is requested and a new box has text.
            // When both new boxes are empty, ChangePasswordIsEmpty shows an error itself.
            if (this.m_CheckBoxUpdatePassword.Checked && !this.ChangePasswordIsEmpty())
            {
                this.PasswordMatchValidate();
            }

            // val is always true here, because a false value returned above. Setting OK on both
            // the button and the provider before Close lets the window and the caller both see an
            // accepted result.
            if (this.ValidationSuccessForEnteredField(val))
            {
                this.m_DialogWindow.OkButton.DialogResult = DialogResult.OK;
                this.DialogResult = DialogResult.OK;

                this.m_DialogWindow.Close();
            }
        }

        /// <summary>
        /// The using disposes the window, and with it the controls added to it, only after the
        /// modal dialog returns from deep inside the call chain that starts in
        /// SafetyMotorIconInitialization.
        /// </summary>
        private void SICDialogWindowHandling()
        {
            using (this.m_DialogWindow = new SimpleDialogWindow())
            {
                this.m_DialogWindow.AccessibleName = "SIPassword_Dialog";
                this.m_DialogWindow.ShowAcknowledgeArea = true;
                this.m_DialogWindow.ShowCloseButton = true;
                this.m_DialogWindow.StartPosition = FormStartPosition.CenterScreen;
                // 400 by 380 logical pixels, converted to device pixels so the fixed layout below
                // keeps its proportions on high-DPI screens.
                this.m_DialogWindow.Size = DpiAwarenessHelper.LogicalToDeviceSize(new Size(400, 380));
                this.m_DialogWindow.MultiLanguageText = new MultiLanguageString(Resources.Resources.DialogBox_RFS_EnterPassword_Caption);
                this.SafetyMotorIconInitialization();
            }
        }

        /// <summary>
        /// Each initializer creates its controls in using blocks and calls the next initializer
        /// from inside them. The call must stay inside, or the controls would be disposed before
        /// ShowSafetyDialog adds them and shows the window.
        /// </summary>
        private void SafetyMotorIconInitialization()
        {
            using (this.m_ImageSafetyPasswordMotorIcon = new PictureBox())
            {
                this.m_ImageSafetyPasswordMotorIcon.Location = DpiAwarenessHelper.GetScaledPoint(new Point(10, 20));
                this.m_ImageSafetyPasswordMotorIcon.Size = DpiAwarenessHelper.LogicalToDeviceSize(new Size(40, 40));
                this.m_ImageSafetyPasswordMotorIcon.AccessibleName = "SIPasswordMotorIcon";
                this.m_ImageSafetyPasswordMotorIcon.Image = DpiWrapper.GetScaledImagesForHDPI(IconResources.img_safety_passowrd_motor_icon);
                this.m_ImageSafetyPasswordMotorIcon.Visible = true;
                using (this.m_LabelDeviceName = new Label())
                {
                    this.m_LabelDeviceName.Text = this.DeviceName;
                    this.m_LabelDeviceName.Location = DpiAwarenessHelper.GetScaledPoint(new Point(60, 25));
                    // Width is the dialog width in device pixels, so the label can run to the
                    // right edge.
                    this.m_LabelDeviceName.Width = this.m_DialogWindow.Width;
                    this.m_LabelDeviceName.Height = DpiAwarenessHelper.GetScaledValue(18);
                    this.m_LabelDeviceName.Visible = true;
                    this.DefaultPasswordInitialization();
                }
            }
        }

        private void DefaultPasswordInitialization()
        {
            // Caption for the current password, with a hint label below it. The hint starts
            // hidden, and Checkp9760Value shows it only when Password is "0".
            using (this.m_LabelPassword = new Label
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(10, 60)),
                Width = DpiAwarenessHelper.GetScaledValue(180),
                Height = DpiAwarenessHelper.GetScaledValue(18),
                MultiLanguageText = new MultiLanguageString(Resources.Resources.DialogBox_LabelText_CurrPassword),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft
            })
            using (this.m_LabelHintsPassword = new Label
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(10, 80)),
                Width = DpiAwarenessHelper.GetScaledValue(180),
                Height = DpiAwarenessHelper.GetScaledValue(18),
                MultiLanguageText = new MultiLanguageString(Resources.Resources.DialogBox_LabelHintText_CurrPassword),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Visible = false
            })
            using (this.m_TextBoxPassword = new TextBox()
            {
                AccessibleName = "SI_Password",
                PasswordChar = '*',
                Width = DpiAwarenessHelper.GetScaledValue(120),
                Height = DpiAwarenessHelper.GetScaledValue(18)
            })
            {
                // Right-aligns the box 10 scaled pixels from the window edge. With no scaling, 400
                // − 120 − 10 puts it at x = 270, y = 60.
                this.m_TextBoxPassword.Location = new Point(this.m_DialogWindow.Width - this.m_TextBoxPassword.Width - DpiAwarenessHelper.GetScaledValue(10), DpiAwarenessHelper.GetScaledValue(60));
                // Checks the current password as soon as the box loses focus.
                this.m_TextBoxPassword.LostFocus += this.TextBoxPassword_LostFocus;
                this.GetToolTipInfo(this.P9760, this.m_TextBoxPassword);
                this.IncorrectPasswordTextInitialization();
            }
        }

        /// <summary>
        /// Error label and icon for a wrong current password, placed under the password row and
        /// hidden until a check fails.
        /// </summary>
        private void IncorrectPasswordTextInitialization()
        {
            using (this.m_LabelIncorrectPassword = new Label
            {
                Text = new MultiLanguageString(Resources.Resources.DialogBox_RFS_LabelText_IncorrectPassword).ToString(),
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(36, 117)),
                Width = this.m_DialogWindow.Width,
                Height = DpiAwarenessHelper.GetScaledValue(18),
                Visible = false,
            })
            using (this.m_IconError = new PictureBox()
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(12, 115)),
                Size = DpiAwarenessHelper.LogicalToDeviceSize(new Size(30, 30)),
                AccessibleName = "PasswordErrorIcon",
                Image = DpiWrapper.GetScaledImagesForHDPI(IconResources.Icon_Tree_Error),
                Visible = false
            })
            {
                this.CheckBoxEnableChangePasswordInitialization();
            }
        }

        /// <summary>
        /// The checkbox is not wrapped in using: the field keeps it alive, and ShowSafetyDialog
        /// hands it to the window. It starts hidden, and Checkp9760Value decides whether it is
        /// finally shown.
        /// </summary>
        private void CheckBoxEnableChangePasswordInitialization()
        {
            this.m_CheckBoxUpdatePassword = new CheckBox()
            {
                AccessibleName = "Change Safety Password",
                Text = new MultiLanguageString(Resources.Resources.DialogBox_Safety_LblText_ChangePassword).ToString(),
                Checked = false,
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(10, 155)),
                Width = DpiAwarenessHelper.GetScaledValue(185),
                Height = DpiAwarenessHelper.GetScaledValue(18),
            };
            // CheckedChanged fires only when Checked actually changes, so Checkp9760Value setting
            // false on this fresh, unticked box does not run the handler.
            this.m_CheckBoxUpdatePassword.CheckedChanged += this.m_CheckBoxUpdatePassword_CheckedChanged;
            this.m_CheckBoxUpdatePassword.Visible = false;
            this.ChangePasswordEntry();
        }

        /// <summary>
        /// Row for the new password. It is created disabled and is enabled by the checkbox handler
        /// or by Checkp9760Value.
        /// </summary>
        private void ChangePasswordEntry()
        {
            using (this.m_LabelConfirmPassword = new Label
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(10, 190)),
                Width = DpiAwarenessHelper.GetScaledValue(140),
                Height = DpiAwarenessHelper.GetScaledValue(18),
                MultiLanguageText = new MultiLanguageString(Resources.Resources.DialogBox_Safety_LblText_UpdPassword),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Enabled = false
            })
            using (this.m_TextBoxConfirmPassword = new TextBox()
            {
                AccessibleName = "SI_Password",
                PasswordChar = '*',
                Width = DpiAwarenessHelper.GetScaledValue(120),
                Height = DpiAwarenessHelper.GetScaledValue(18),
            })
            {
                // Uses the current-password box's width for the x offset. All three boxes are 120
                // wide, so the column lines up.
                this.m_TextBoxConfirmPassword.Location = new Point(this.m_DialogWindow.Width - this.m_TextBoxPassword.Width - DpiAwarenessHelper.GetScaledValue(10), DpiAwarenessHelper.GetScaledValue(190));
                this.m_TextBoxConfirmPassword.Enabled = false;
                this.m_TextBoxConfirmPassword.LostFocus += this.TextBoxConfPassword_LostFocus;
                this.GetToolTipInfo(this.P9762, this.m_TextBoxConfirmPassword);
                this.ChangePasswordRepeatEntry();
            }
        }

        /// <summary>
        /// Row for the repeated new password, laid out 25 logical pixels below the new-password
        /// row.
        /// </summary>
        private void ChangePasswordRepeatEntry()
        {
            using (this.m_LabelRepeatPassword = new Label
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(10, 215)),
                Width = DpiAwarenessHelper.GetScaledValue(120),
                Height = DpiAwarenessHelper.GetScaledValue(18),
                MultiLanguageText = new MultiLanguageString(Resources.Resources.DialogBox_Safety_LblText_RepeatPwd),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Enabled = false
            })
            using (this.m_TextBoxRepeatPassword = new TextBox()
            {
                AccessibleName = "SI_Password",
                PasswordChar = '*',
                Width = DpiAwarenessHelper.GetScaledValue(120),
                Height = DpiAwarenessHelper.GetScaledValue(18),
            })
            {
                this.m_TextBoxRepeatPassword.Location = new Point(this.m_DialogWindow.Width - this.m_TextBoxPassword.Width - DpiAwarenessHelper.GetScaledValue(10), DpiAwarenessHelper.GetScaledValue(215));
                this.m_TextBoxRepeatPassword.Enabled = false;
                this.m_TextBoxRepeatPassword.LostFocus += this.TextBoxRepeatPassword_LostFocus;
                this.GetToolTipInfo(this.P9763, this.m_TextBoxRepeatPassword);
                this.IncorrectChangePwdTextInitialization();
            }
        }

        /// <summary>
        /// Three message labels share one spot and one icon. PasswordMatchValidate or
        /// ChangePasswordIsEmpty picks which message shows.
        /// </summary>
        private void IncorrectChangePwdTextInitialization()
        {
            using (this.m_LabelIncorrectPasswordMatch = new Label
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(40, 241)),
                Width = this.m_DialogWindow.Width,
                Height = DpiAwarenessHelper.GetScaledValue(18),
                MultiLanguageText =
                                new MultiLanguageString(
                                    Resources.Resources.DialogBox_Safety_LblText_IncorrectPasswordMatch),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Visible = false
            })
            using (this.m_LabelIncorrectHexPasswordMatch = new Label
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(40, 241)),
                Width = this.m_DialogWindow.Width,
                Height = DpiAwarenessHelper.GetScaledValue(18),
                MultiLanguageText =
                                new MultiLanguageString(
                                    Resources.Resources.DialogBox_Safety_LblText_IncorrectHexPasswordMatch),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Visible = false
            })
            using (this.m_LabelIncorrectPasswordLength = new Label
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(40, 241)),
                Width = this.m_DialogWindow.Width,
                Height = DpiAwarenessHelper.GetScaledValue(18),
                MultiLanguageText =
                                new MultiLanguageString(
                                    Resources.Resources.DialogBox_Safety_LblText_IncorrectPasswordLength),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Visible = false
            })
            using (this.m_IconPasswordMatchError = new PictureBox()
            {
                Location = DpiAwarenessHelper.GetScaledPoint(new Point(12, 240)),
                Size = DpiAwarenessHelper.LogicalToDeviceSize(new Size(30, 30)),
                AccessibleName = "PasswordErrorIcon",
                Image = DpiWrapper.GetScaledImagesForHDPI(IconResources.Icon_Tree_Error),
                Visible = false
            })
            {
                // Show Safety Luts Commissioning Dialog
                this.ShowSafetyDialog();
            }
        }

        /// <summary>
        /// Adds every control to the window, wires the buttons, sets the starting enabled state
        /// from Password and then blocks in ShowDialog. All the earlier using blocks stay open
        /// until ShowDialog returns.
        /// </summary>
        private void ShowSafetyDialog()
        {
            this.m_DialogWindow.Controls.Add(this.m_LabelDeviceName);
            this.m_DialogWindow.Controls.Add(this.m_ImageSafetyPasswordMotorIcon);
            this.m_DialogWindow.Controls.Add(this.m_LabelIncorrectPassword);
            this.m_DialogWindow.Controls.Add(this.m_LabelPassword);
            this.m_DialogWindow.Controls.Add(this.m_TextBoxPassword);
            this.m_DialogWindow.Controls.Add(this.m_IconError);
            this.m_DialogWindow.Controls.Add(this.m_LabelHintsPassword);
            this.m_DialogWindow.Controls.Add(this.m_CheckBoxUpdatePassword);
            this.m_DialogWindow.Controls.Add(this.m_LabelConfirmPassword);
            this.m_DialogWindow.Controls.Add(this.m_TextBoxConfirmPassword);
            this.m_DialogWindow.Controls.Add(this.m_LabelRepeatPassword);
            this.m_DialogWindow.Controls.Add(this.m_TextBoxRepeatPassword);
            this.m_DialogWindow.Controls.Add(this.m_LabelIncorrectPasswordMatch);
            this.m_DialogWindow.Controls.Add(this.m_IconPasswordMatchError);
            this.m_DialogWindow.Controls.Add(this.m_LabelIncorrectHexPasswordMatch);
            this.m_DialogWindow.Controls.Add(this.m_LabelIncorrectPasswordLength);
            this.m_DialogWindow.OkButton.AccessibleName = "ButtonOk";
            this.m_DialogWindow.OkButton.Click += this.OkButton_Click;
            // The Cancel button carries a Cancel result and becomes the form's CancelButton, so
            // Esc triggers it as well. OK is the AcceptButton, so Enter runs OkButton_Click.
            this.m_DialogWindow.RejectButton.DialogResult = DialogResult.Cancel;
            this.m_DialogWindow.RejectButton.AccessibleName = "ButtonCancel";
            this.m_DialogWindow.RejectButton.Click += this.CancelButton_Click;
            this.m_DialogWindow.SizeGripStyle = SizeGripStyle.Hide;
            this.m_DialogWindow.AcceptButton = this.m_DialogWindow.OkButton;
            this.m_DialogWindow.CancelButton = this.m_DialogWindow.RejectButton;
            // Must run after the controls exist and before ShowDialog, because it sets the state
            // the user first sees.
            this.Checkp9760Value();
            this.m_DialogWindow.ShowDialog();
        }

        /// <summary>
        /// Builds a cascading tooltip from the variant and attaches it to the control.
        /// SecurityElement.Escape turns characters such as &lt; and &amp; into entities, so help
        /// text like "a &lt; b" becomes "a &amp;lt; b" and cannot break the XML.
        /// </summary>
        private void GetToolTipInfo(IDomainVariant variant, Control control)
        {
            // The variant's help text goes escaped inside the paragraph of the tooltip XML, and its
            // label becomes the tooltip title.
            CascadingToolTip resultTooltip = ($"<?xml version=\"1.0\" encoding=\"utf-16\"?><CascadingTooltip><body><p>{System.Security.SecurityElement.Escape(variant.Help)}</p></body></CascadingTooltip>").CreateFromXml<CascadingToolTip>();
            TipInfo resultTip = TipInfoFactory.CreateTipInfo(resultTooltip);
            new ToolTipInfo(new MultiLanguageString(variant.Label), resultTip).AutoConnect(control);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the messages are cleared when the checkbox is shown
        /// but unticked, or when both new boxes are empty. Otherwise the full check runs.
        /// </summary>
        private void ValidatePasswordChange()
        {
            if (this.m_CheckBoxUpdatePassword.Visible && !this.m_CheckBoxUpdatePassword.Checked
                || (string.IsNullOrEmpty(this.m_TextBoxConfirmPassword.Text) && string.IsNullOrEmpty(this.m_TextBoxRepeatPassword.Text)))
            {
                this.m_IconPasswordMatchError.Visible = false;
                this.m_LabelIncorrectPasswordMatch.Visible = false;
                this.m_LabelIncorrectHexPasswordMatch.Visible = false;
                this.m_LabelIncorrectPasswordLength.Visible = false;
                return;
            }

            this.PasswordMatchValidate();
        }

        /// <summary>
        /// Runs the tests in a fixed order (length, then hex digits, then equality) and shows only
        /// the first failing message. Examples: "123456789" fails on length (9 &gt; 8), "12G4"
        /// fails on hex, and "1234" with "1235" fails on equality. An empty box skips the first two
        /// tests, so "" against "12" counts as a mismatch.
        /// </summary>
        private void PasswordMatchValidate()
        {
            // If either box is disabled, no test runs and the current texts are stored as a pass.
            if (this.m_TextBoxConfirmPassword.Enabled && this.m_TextBoxRepeatPassword.Enabled)
            {
                if ((!string.IsNullOrEmpty(this.m_TextBoxConfirmPassword.Text) && this.m_TextBoxConfirmPassword.Text.Length > 8)
                    || (!string.IsNullOrEmpty(this.m_TextBoxRepeatPassword.Text) && this.m_TextBoxRepeatPassword.Text.Length > 8))
                {
                    this.m_IconPasswordMatchError.Visible = true;
                    this.m_LabelIncorrectPasswordLength.Visible = true;
                    this.m_LabelIncorrectPasswordMatch.Visible = false;
                    this.m_LabelIncorrectHexPasswordMatch.Visible = false;
                    // The button's and the provider's results both drop to None, so a failing
                    // state carries no OK result.
                    this.m_DialogWindow.OkButton.DialogResult = DialogResult.None;
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if ((!this.IsHexValue(this.m_TextBoxConfirmPassword.Text) && !string.IsNullOrEmpty(this.m_TextBoxConfirmPassword.Text))
                    || (!this.IsHexValue(this.m_TextBoxRepeatPassword.Text) && !string.IsNullOrEmpty(this.m_TextBoxRepeatPassword.Text)))
                {
                    this.m_IconPasswordMatchError.Visible = true;
                    this.m_LabelIncorrectPasswordMatch.Visible = false;
                    this.m_LabelIncorrectPasswordLength.Visible = false;
                    this.m_LabelIncorrectHexPasswordMatch.Visible = true;
                    this.m_DialogWindow.OkButton.DialogResult = DialogResult.None;
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (this.m_TextBoxConfirmPassword.Text != this.m_TextBoxRepeatPassword.Text)
                {
                    this.m_LabelIncorrectHexPasswordMatch.Visible = false;
                    this.m_LabelIncorrectPasswordLength.Visible = false;
                    this.m_IconPasswordMatchError.Visible = true;
                    this.m_LabelIncorrectPasswordMatch.Visible = true;
                    this.m_DialogWindow.OkButton.DialogResult = DialogResult.None;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // Reached when every test passes or the boxes are disabled: store the pair and clear
            // every new-password message.
            this.ConfirmPassword = this.m_TextBoxConfirmPassword.Text;
            this.RepeatPassword = this.m_TextBoxRepeatPassword.Text;
            this.m_IconPasswordMatchError.Visible = false;
            this.m_LabelIncorrectPasswordMatch.Visible = false;
            this.m_LabelIncorrectHexPasswordMatch.Visible = false;
            this.m_LabelIncorrectPasswordLength.Visible = false;
        }

        /// <summary>
        /// Password "0" shows the hint and opens the new-password rows without the checkbox. Any
        /// other value shows the checkbox unticked, with those rows disabled.
        /// </summary>
        private void Checkp9760Value()
        {
            if (this.Password == "0")
            {
                this.m_LabelHintsPassword.Visible = true;
                this.m_CheckBoxUpdatePassword.Visible = false;
                this.m_LabelConfirmPassword.Enabled = true;
                this.m_TextBoxConfirmPassword.Enabled = true;
                this.m_LabelRepeatPassword.Enabled = true;
                this.m_TextBoxRepeatPassword.Enabled = true;
            }
            else
            {
                this.m_LabelHintsPassword.Visible = false;
                this.m_CheckBoxUpdatePassword.Visible = true;
                this.m_CheckBoxUpdatePassword.Checked = false;
                this.m_LabelConfirmPassword.Enabled = false;
                this.m_TextBoxConfirmPassword.Enabled = false;
                this.m_LabelRepeatPassword.Enabled = false;
                this.m_TextBoxRepeatPassword.Enabled = false;
                this.m_CheckBoxUpdatePassword.Checked = false;
            }
        }

        /// <summary>
        /// Accepts one or more hex digits and nothing else; an empty string fails because + needs
        /// at least one character. Example: "1aF0" passes, and "1a F0" fails on the space. A new
        /// Regex is built on each call.
        /// </summary>
        private bool IsHexValue(string controlText)
        {
            var regex = new Regex(@"\A\b[0-9a-fA-F]+\b\Z");
            var match = regex.IsMatch(controlText);
            return match;
        }

        /// <summary>
        /// Besides returning the flag, this shows the hex message and icon and resets both results
        /// to None when the checkbox is ticked and both boxes are empty.
        /// </summary>
        private bool ChangePasswordIsEmpty()
        {
            bool isEmpty = false;
            if (this.m_CheckBoxUpdatePassword.Checked && this.m_TextBoxConfirmPassword.Text == string.Empty && this.m_TextBoxRepeatPassword.Text == string.Empty)
            {
                this.m_IconPasswordMatchError.Visible = true;
                this.m_LabelIncorrectHexPasswordMatch.Visible = true;
                this.m_DialogWindow.OkButton.DialogResult = DialogResult.None;
                this.DialogResult = DialogResult.None;
                isEmpty = true;
            }

            return isEmpty;
        }

        /// <summary>
        /// Decides whether OK may close the window. It accepts when no change is requested, when
        /// the new pair is equal, hex and at most 8 characters long, or when the current password
        /// is right and both new boxes are empty. Example: "00FF" typed twice passes the second
        /// test.
        /// </summary>
        private bool ValidationSuccessForEnteredField(bool isEnteredCorrectPwd)
        {
            // With Password "0" the checkbox is hidden, so this shortcut never applies and the new
            // pair must pass one of the later tests.
            if (this.m_CheckBoxUpdatePassword.Visible && !this.m_CheckBoxUpdatePassword.Checked)
            {
                return true;
            }

            if (this.m_TextBoxConfirmPassword.Text == this.m_TextBoxRepeatPassword.Text && this.IsHexValue(this.m_TextBoxRepeatPassword.Text)
                && this.m_TextBoxRepeatPassword.Text.Length <= 8)
            {
                return true;
            }

            // Lets a correct current password through when both new boxes are empty, for example
            // when Password is "0" and the user leaves the new rows blank.
            if (isEnteredCorrectPwd && string.IsNullOrEmpty(this.m_TextBoxConfirmPassword.Text) && string.IsNullOrEmpty(this.m_TextBoxRepeatPassword.Text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The flag makes repeated calls do nothing, and the window field is cleared whether or not
        /// managed disposal runs.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_DisposedValue)
            {
                if (disposing)
                {
                    // The null check covers a provider whose dialog was never displayed.
                    this.m_DialogWindow?.Dispose();
                }

                this.m_DialogWindow = null;
                this.m_DisposedValue = true;
            }
        }
        public void Dispose()
        {
            this.Dispose(disposing: true);
        }
        #endregion Private methods
    }
}
