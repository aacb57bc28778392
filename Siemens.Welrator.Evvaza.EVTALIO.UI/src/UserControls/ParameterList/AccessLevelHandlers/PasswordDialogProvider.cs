/*
 * Shows a modal password prompt and an incorrect-password message for access-level changes, and
 * holds the prompt window only while it is open. GetPassword builds a DPI-scaled dialog and keeps
 * it in m_DialogWindow so the shared Button_Click handler can close it. After ShowDialog returns
 * OK it reads the text box, then drops the window reference. Dispose and the finalizer share one
 * guarded path, and only an explicit Dispose call disposes a window that is still open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls;
using Label = Siemens.Automation.UI.Controls.Label;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.AccessLevelHandlers
{
    /// <summary>
    /// Default implementation of password dialogs.
    /// </summary>
    internal class PasswordDialogProvider : IDisposable
    {
        /// <summary>
        /// Layout values are in logical pixels, and each one passes through DpiAwarenessHelper
        /// before use so the dialog scales with the display setting.
        /// </summary>
        private const int C_PASSWORD_TEXTBOX_WIDTH = 120;
        private const int C_PASSWORD_TEXTBOX_POS_Y = 35;
        private const int C_ACCESSLEVEL_FORM_WIDTH = 350;
        private const int C_ACCESSLEVEL_FORM_HEIGHT = 145;
        private const int C_LABEL_POS_Y = 10;
        /// <summary>
        /// Set only while GetPassword runs and null otherwise, so Button_Click and Dispose do
        /// nothing between prompts.
        /// </summary>
        private SimpleDialogWindow m_DialogWindow;
        private bool m_IsDisposed;

        /// <summary>
        /// Runs only if Dispose was not called, and passes false so the managed window is left
        /// alone and only the reference is cleared.
        /// </summary>
        ~PasswordDialogProvider()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Shows user a message informing that password entered was incorrect.
        /// </summary>
        public virtual void ShowInvalidPassword()
        {
            var message = new MultiLanguageString("AccessLevelIncorrectPassword", typeof(Resources.Resources)).ToString();
            var title = new MultiLanguageString("AccessLevel", typeof(Resources.Resources)).ToString();
            MessageBox.Show(message, string.Empty, title);
        }

        /// <summary>
        /// Shows user a dialog with text box, where password needs to be written
        /// </summary>
        /// <returns>Password or null if password was not entered.</returns>
        public virtual string GetPassword()
        {
            // Stays null unless the user confirms with OK, so Cancel, Escape or the close button
            // all give null; confirming an empty box gives an empty string, not null.
            string result = null;
            // Assigning the field in the using header lets Button_Click reach the same window, and
            // the using disposes it once ShowDialog returns.
            using (var dialog = this.m_DialogWindow = new SimpleDialogWindow())
            {
                dialog.AccessibleName = "AccessLevelPassword_Dialog";
                dialog.ShowAcknowledgeArea = true;
                dialog.ShowCloseButton = true;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                // Logical 350 x 145 is converted to device pixels, so the centering below works in
                // device units.
                dialog.Size = DpiAwarenessHelper.LogicalToDeviceSize(new Size(C_ACCESSLEVEL_FORM_WIDTH, C_ACCESSLEVEL_FORM_HEIGHT));
                dialog.MultiLanguageText = new MultiLanguageString("AccessLevel", typeof(Resources.Resources));

                using (var lblKeyword = new Label())
                using (var textBoxPassword = new TextBox())
                {
                    lblKeyword.Font = lblKeyword.Theme.Font.DialogHeadlineLV1;
                    lblKeyword.Height = DpiAwarenessHelper.GetScaledValue(15);
                    lblKeyword.Location = DpiAwarenessHelper.GetScaledPoint(new Point(0, C_LABEL_POS_Y));
                    // The label spans the whole dialog width, and TopCenter alignment centers its
                    // text horizontally.
                    lblKeyword.Width = dialog.Width;
                    lblKeyword.MultiLanguageText = new MultiLanguageString("AccessLevelDialogText", typeof(Resources.Resources));
                    lblKeyword.TextAlign = ContentAlignment.TopCenter;

                    textBoxPassword.AccessibleName = "AccessLevel_Password";
                    textBoxPassword.PasswordChar = '*';
                    textBoxPassword.Size = DpiAwarenessHelper.LogicalToDeviceSize(new Size(C_PASSWORD_TEXTBOX_WIDTH, 15));
                    // Centers the box horizontally: if scaling leaves sizes unchanged, (350 - 120)
                    // / 2 = 115. The Y offset is scaled separately, because only the width comes
                    // from the already scaled Size.
                    textBoxPassword.Location = new Point((dialog.Width - textBoxPassword.Width) / 2, DpiAwarenessHelper.GetScaledValue(C_PASSWORD_TEXTBOX_POS_Y));

                    dialog.Controls.Add(lblKeyword);
                    dialog.Controls.Add(textBoxPassword);

                    // Puts keyboard focus in the password box when the dialog opens.
                    dialog.ActiveControl = textBoxPassword;
                    // Each button carries its own DialogResult, so closing through Button_Click
                    // still makes ShowDialog return OK or Cancel.
                    dialog.OkButton.DialogResult = DialogResult.OK;
                    dialog.OkButton.AccessibleName = "ButtonOk";
                    dialog.OkButton.Click += Button_Click;
                    dialog.RejectButton.DialogResult = DialogResult.Cancel;
                    dialog.RejectButton.Click += Button_Click;
                    dialog.RejectButton.AccessibleName = "ButtonCancel";

                    dialog.SizeGripStyle = SizeGripStyle.Hide;
                    // With these set, Enter triggers OK and Escape triggers Cancel.
                    dialog.AcceptButton = dialog.OkButton;
                    dialog.CancelButton = dialog.RejectButton;

                    var dialogResult = dialog.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        // Read before the inner using disposes the text box.
                        result = textBoxPassword.Text;
                    }
                }
            }

            // Cleared so Button_Click and Dispose no longer reach the disposed window.
            this.m_DialogWindow = null;
            return result;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Does nothing when no prompt is open.
            this.m_DialogWindow?.Close();
        }

        /// <summary>
        /// protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="isDisposing">true, if called from dispose, otherwise false.</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // The guard makes repeated Dispose calls harmless.
            if (this.m_IsDisposed)
            {
                return;
            }

            // Only an explicit Dispose disposes the window; on the finalizer path, other managed
            // objects may already have been finalized.
            if (isDisposing)
            {
                this.m_DialogWindow?.Dispose();
            }

            this.m_DialogWindow = null;

            this.m_IsDisposed = true;
        }

        /// <summary>
        /// Performs Dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer would only repeat the work, so it is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
