using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.UI.Controls;
using R = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.Resources;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.BackupRestore
{
#pragma warning disable S3881 // "IDisposable" should be implemented correctly
	/// <summary>
	/// Model for RFS password dialog box.
	/// </summary>
	internal class RfsPasswordDialogProvider : IDisposable
	{
		private Label m_LabelPassword;
		private TextBox m_TextBoxPassword;
		private SimpleDialogWindow m_DialogWindow;
		private Label m_LabelDeviceName;
		private PictureBox m_ImageSafetyPasswordMotorIcon;
		private Label m_LabelIncorrectPassword;
		private PictureBox m_IconError;
		private bool m_IsDisposed;

		/// <summary>
		/// PNU number for NOTE string.
		/// </summary>
		private readonly string m_P9761Help;

		/// <summary>
		/// PNU label for NOTE string.
		/// </summary>
		private readonly string m_P9761Label;

		/// <summary>
		///  Gets or sets Entered Password.
		/// </summary>
		protected string EnteredPassword { get; set; }

		/// <summary>
		/// Gets or sets Dialog Result.
		/// </summary>
		public DialogResult DialogResult { get; set; }

		/// <summary>
		/// Gets Device Name.
		/// </summary>
		private string DeviceName { get; }

		/// <summary>
		/// Get the RFS Password.
		/// </summary>
		private string Password { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="RfsPasswordDialogProvider"/> class.
		/// </summary>
		/// <param name="deviceName">The device name.</param>
		/// <param name="password">The password.</param>
		/// <param name="p9761Help">The device PNU number</param>
		/// <param name="p9761Label">The device PNU label</param>
		public RfsPasswordDialogProvider(string deviceName, string password, string p9761Help, string p9761Label)
		{
			DeviceName = deviceName;
			Password = password;
			m_P9761Label = p9761Label;
			m_P9761Help = p9761Help;
		}

		/// <summary>
		/// Displays enter password dialog box.
		/// </summary>
		/// <returns> string </returns>
		public virtual string DisplayEnterPasswordDialogBox()
		{
			DialogWindowHandling();
			return EnteredPassword;
		}

		/// <summary>
		/// Manages dialog window.
		/// </summary>
		private void DialogWindowHandling()
		{
			// The controls are built as a chain of nested using blocks, each step creating one
			// control and calling the next, with ShowDialogBox at the innermost level; every
			// control therefore stays alive for the whole modal loop and is disposed only after
			// the dialog closes.
			using (m_DialogWindow = new SimpleDialogWindow
			{
				/* Make it as accessible element. */
				AccessibleName = "SIPassword_Dialog",
				ShowAcknowledgeArea = true,
				ShowCloseButton = true,
				StartPosition = FormStartPosition.CenterScreen,
				Size = new Size(400, 200),
				MultiLanguageText = new(R.DialogBox_RFS_EnterPassword_Caption)
			})
			{
				// Chain order: motor icon, device name label, password label, password text box,
				// incorrect password label, error icon, then the modal dialog; inserting a control
				// means adding a link here before ShowDialogBox.
				ImageSafetyPwdMotorIconHandling();
			}
		}

		/// <summary>
		/// Manages Label Device Name Control.
		/// </summary>
		private void LabelDeviceNameCtlHandling()
		{
			using (m_LabelDeviceName = new()
			{
				Text = DeviceName,
				Location = new Point(60, 25),
				Width = m_DialogWindow.Width
			})
			{
				LabelPwdCtlHandling();
			}
		}

		/// <summary>
		/// Manages Label Password Control.
		/// </summary>
		private void LabelPwdCtlHandling()
		{
			using (m_LabelPassword = new()
			{
				Location = new Point(10, 60),
				Width = 70,
				MultiLanguageText = new(R.DialogBox_RFS_LabelText_Password),
				TextAlign = ContentAlignment.MiddleLeft
			})
			{
				TextBoxPwdCtlHandling();
			}
		}

		/// <summary>
		/// Manages TextBox Password Control.
		/// </summary>
		private void TextBoxPwdCtlHandling()
		{
			using (m_TextBoxPassword = new()
			{
				AccessibleName = "SI_Password",
				PasswordChar = '*',
				Width = 120
			})
			{
				// The text box is right-aligned with a 10 pixel margin, so it needs Width set
				// first: with the window's 400 pixel width and 120 pixel box it lands at x = 270.
				m_TextBoxPassword.Location = new Point(m_DialogWindow.Width - m_TextBoxPassword.Width - 10, 60);
				GetToolTipInfo(m_TextBoxPassword);

				LabelIncorrectPwdCtlHandling();
			}
		}

		/// <summary>
		/// Manages Label Incorrect Password control.
		/// </summary>
		private void LabelIncorrectPwdCtlHandling()
		{
			using (m_LabelIncorrectPassword = new()
			{
				Text = new MultiLanguageString(R.DialogBox_RFS_LabelText_IncorrectPassword).ToString(),
				Location = new Point(40, 90),
				Width = m_DialogWindow.Width,
				Visible = false
			})
			{
				IconErrorCtlHandling();
			}
		}

		/// <summary>
		/// Manages Icon Error Control.
		/// </summary>
		private void IconErrorCtlHandling()
		{
			using (m_IconError = new()
			{
				Location = new Point(12, 90),
				Size = new Size(30, 30),
				AccessibleName = "PasswordErrorIcon",
				Image = Resources.IconResources.Icon_Tree_Error,
				Visible = false
			})
			{
				ShowDialogBox();
			}
		}

		/// <summary>
		/// Manages the Safety Password Motor Icon control.
		/// </summary>
		private void ImageSafetyPwdMotorIconHandling()
		{
			using (m_ImageSafetyPasswordMotorIcon = new()
			{
				Location = new Point(10, 20),
				Size = new Size(40, 40),
				AccessibleName = "SIPasswordMotorIcon",
				Image = Resources.IconResources.img_safety_passowrd_motor_icon
			})
			{
				LabelDeviceNameCtlHandling();
			}
		}

		/// <summary>
		/// Displays dialog box.
		/// </summary>
		private void ShowDialogBox()
		{
			m_DialogWindow.Controls.Add(m_LabelPassword);
			m_DialogWindow.Controls.Add(m_TextBoxPassword);
			m_DialogWindow.Controls.Add(m_LabelDeviceName);
			m_DialogWindow.Controls.Add(m_ImageSafetyPasswordMotorIcon);
			m_DialogWindow.Controls.Add(m_LabelIncorrectPassword);
			m_DialogWindow.Controls.Add(m_IconError);
			m_DialogWindow.OkButton.AccessibleName = "ButtonOk";
			m_DialogWindow.OkButton.Click += OKButton_Click;
			m_DialogWindow.RejectButton.DialogResult = DialogResult.Cancel;
			m_DialogWindow.RejectButton.AccessibleName = "ButtonCancel";
			m_DialogWindow.RejectButton.Click += CancelButton_Click;
			m_DialogWindow.SizeGripStyle = SizeGripStyle.Hide;
			m_DialogWindow.AcceptButton = m_DialogWindow.OkButton;
			m_DialogWindow.CancelButton = m_DialogWindow.RejectButton;

			// Blocks until the window closes; DisplayEnterPasswordDialogBox reads EnteredPassword
			// only after this returns.
			m_DialogWindow.ShowDialog();
		}

		/// <summary>
		/// Manages Tool tip initialization.
		/// </summary>
		/// <param name="control">The control.</param>
		private void GetToolTipInfo(Control control)
		{
			// The help text is escaped before it is embedded in the tooltip XML, so characters such
			// as '<' or '&' in it stay text.
			string p9761HelpInfo = $"<?xml version=\"1.0\" encoding=\"utf-16\"?><CascadingTooltip><body><p>{System.Security.SecurityElement.Escape(m_P9761Help)}</p></body></CascadingTooltip>";
			CascadingToolTip memoryInfo = p9761HelpInfo.CreateFromXml<CascadingToolTip>();

			TipInfo personInfoTip = TipInfoFactory.CreateTipInfo(memoryInfo);
			ToolTipInfo parameterHelpInfo = new(new MultiLanguageString(m_P9761Label), personInfoTip);
			parameterHelpInfo.AutoConnect(control);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Cancel leaves EnteredPassword unchanged, so callers should check DialogResult rather
			// than the returned text.
			DialogResult = DialogResult.Cancel;
			m_DialogWindow.Close();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{

			// EnteredPassword keeps the last text submitted with OK; cancelling leaves whatever an
			// earlier OK stored.
			if (EnteredPassword != m_TextBoxPassword.Text)
			{
				EnteredPassword = m_TextBoxPassword.Text;
			}
			if (m_DialogWindow != null)
			{
				// The comparison ignores case under the current culture, so "abc" and "ABC" are
				// both accepted; a null stored password throws here.
				if (!Password.Equals(EnteredPassword, StringComparison.CurrentCultureIgnoreCase))
				{
					m_LabelIncorrectPassword.Visible = true;
					m_IconError.Visible = true;
					// DialogResult.None on the OK button keeps the window open so the user can
					// retry after the error label and icon appear.
					m_DialogWindow.OkButton.DialogResult = DialogResult.None;
					DialogResult = DialogResult.None;
				}
				else
				{
					m_LabelIncorrectPassword.Visible = false;
					m_IconError.Visible = false;
					m_DialogWindow.OkButton.DialogResult = DialogResult.OK;
					DialogResult = DialogResult.OK;
					// Closing explicitly ends the modal loop, since the OK button's DialogResult
					// is only switched to OK during this click.
					m_DialogWindow.Close();
				}
			}
		}

		#region IDisposable implementation

		/// <summary>
		/// Disposes pending resources. Repeated calls have no effect.
		/// </summary>
		/// <param name="isDisposing"><c>true</c> if method was invoked by <see cref="Dispose()"/>. <c>false</c> if invoked by deconstructor.</param>
		protected virtual void Dispose(bool isDisposing)
		{
			// Repeated calls return here, so disposing more than once has no effect.
			if (m_IsDisposed)
			{
				return;
			}
			if (isDisposing)
			{
				// The window is normally already disposed by the using block in
				// DialogWindowHandling; this covers a provider disposed while the window is still
				// referenced.
				m_DialogWindow?.Dispose();
			}

			// release unmanaged or managed objects
			m_DialogWindow = null;

			// update state
			m_IsDisposed = true;
		}

		/// <summary>
		/// Disposes pending resources (managed or unmanaged).
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="RfsPasswordDialogProvider"/> class.
		/// </summary>
		~RfsPasswordDialogProvider()
		{
			// Invokes Dispose("false") (<c>false</c> indicates call by deconstructor).
			Dispose(false);
		}
		#endregion IDisposable implementation
	}
#pragma warning restore S3881 // "IDisposable" should be implemented correctly
}
