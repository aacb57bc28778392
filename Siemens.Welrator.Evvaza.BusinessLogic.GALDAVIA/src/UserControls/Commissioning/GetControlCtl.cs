/*
 * A commissioning panel control that lets the user take and release master control of a drive,
 * switch the drive on and off, and pick a jog or setpoint operating mode. Initialize builds the
 * mode list, localises texts and icons, hooks editor frame events and starts a one-shot 500 ms
 * timer that runs StateChanged on the UI thread. StateChanged and MasterControlChanged work out
 * which buttons are enabled from IsOnline, StateObserver.DriveState,
 * StateObserver.OwnMasterControl and MastercontrolController. The Get button confirms a monitoring
 * time and starts MastercontrolController. When the start comes back locked, the user can force a
 * stop, and a second one-shot timer then restarts it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Goto;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Button = Siemens.Automation.UI.Controls.Button;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using Label = Siemens.Automation.UI.Controls.Label;
using Timer = System.Threading.Timer;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
	// Token: 0x0200001D RID: 29
	internal class GetControlCtl : UserControlBase, ICustomControlInitialize, IDisposable
	{
		// Token: 0x060001F7 RID: 503 RVA: 0x00011BFB File Offset: 0x0000FDFB
		internal GetControlCtl(IUserControlFactory factory) : base(factory)
		{
			// Layout is suspended while DPI scaling is applied and the designer controls are
			// built, so the sizes and positions are laid out once, when ResumeLayout runs.
			SuspendLayout();
			DpiWrapper.ApplyDpiScaling(this);
			InitializeComponent();
			BaseInit();
			ResumeLayout();
		}

		// Token: 0x060001F9 RID: 505 RVA: 0x00011C8E File Offset: 0x0000FE8E
		internal GetControlCtl()
		{
			// This constructor skips DPI scaling and layout suspension; it only builds the
			// controls and runs BaseInit.
			InitializeComponent();
			BaseInit();
		}

		// Token: 0x060001F8 RID: 504 RVA: 0x00011E81 File Offset: 0x00010081
		internal override int HelpId
		{
			get
			{
				// A fixed help identifier for this panel, overriding the base value.
				return 160005;
			}
		}

		// Token: 0x060001FB RID: 507 RVA: 0x00011D1B File Offset: 0x0000FF1B
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			// Null parameters leave the control uninitialised: the mode list, texts, icons, event
			// hooks and state timer are all skipped.
			if (parameters == null)
			{
				return;
			}
			baseInitialize(propertyContainer, parameters);
			// Jog is always at index 0, and SetPoint is added at index 1 only outside a remote
			// session; the Mode setter relies on these positions. In this class m_RemoteSession is
			// set only by AdaptToSessionType, so unless that ran earlier it is false here and both
			// modes are listed.
			m_OperatingModes = new ArrayList();
			m_OperatingModes.Add(new ModeEnumeration(OperatingMode.Jog, new MultiLanguageString("Text_OperatingModeJog", typeof(V90Resources)).ToString()));
			if (!m_RemoteSession)
			{
				m_OperatingModes.Add(new ModeEnumeration(OperatingMode.SetPoint, new MultiLanguageString("Text_OperatingModeSetPoint", typeof(V90Resources)).ToString()));
			}
			// With ValueMember set to Id, SelectedValue is the integer value of OperatingMode,
			// which EditFieldMode_SelectedValueChanged casts back to the enum.
			EditFieldMode.DisplayMember = "Name";
			EditFieldMode.ValueMember = "Id";
			EditFieldMode.DataSource = m_OperatingModes;
			EditFieldMode.SelectedItem = m_OperatingModes[0];
			// The handler is attached after the first item is selected, so the initial selection
			// does not go through the Mode setter.
			EditFieldMode.SelectedValueChanged += EditFieldMode_SelectedValueChanged;
			// The mode selector, drive label and On/Off buttons start hidden; ShowHideControls
			// shows them once Mode leaves None.
			EditFieldMode.Visible = false;
			EditFieldMode.Enabled = false;
			LabelMode.Visible = false;
			labelDrive.Visible = false;
			buttonOff.Visible = false;
			buttonOn.Visible = false;
			label1.Text = new MultiLanguageString("Text_GetControl", typeof(V90Resources)).ToString();
			buttonGet.Text = new MultiLanguageString("Text_GetControlGet", typeof(V90Resources)).ToString();
			buttonRelease.Text = new MultiLanguageString("Text_GetControlRelease", typeof(V90Resources)).ToString();
			labelDrive.Text = new MultiLanguageString("Text_Drive", typeof(V90Resources)).ToString();
			buttonOn.Text = new MultiLanguageString("Text_GetControlOn", typeof(V90Resources)).ToString();
			buttonOff.Text = new MultiLanguageString("Text_GetControlOff", typeof(V90Resources)).ToString();
			LabelMode.Text = new MultiLanguageString("Text_OperatingMode", typeof(V90Resources)).ToString();
			// Each button gets its normal icon plus a greyscale copy for the disabled state.
			buttonRelease.IconNormal = GetControlCtl.s_ImageTEC_AutControl.ToBitmap();
			buttonRelease.IconDisabled = IconService.GrayScale(new ImageResource(GetControlCtl.s_ImageTEC_AutControl)).Bitmap();
			buttonRelease.ShowIcon = ShowIcon.Always;
			buttonGet.IconNormal = GetControlCtl.s_ImageTEC_ManControl.ToBitmap();
			buttonGet.IconDisabled = IconService.GrayScale(new ImageResource(GetControlCtl.s_ImageTEC_ManControl)).Bitmap();
			buttonGet.ShowIcon = ShowIcon.Always;
			buttonOn.IconNormal = V90Resources.ICO_PowerOn.ToBitmap();
			buttonOn.IconDisabled = IconService.GrayScale(new ImageResource(V90Resources.ICO_PowerOn)).Bitmap();
			buttonOn.ShowIcon = ShowIcon.Always;
			buttonOff.IconNormal = V90Resources.ICO_PowerOff.ToBitmap();
			buttonOff.IconDisabled = IconService.GrayScale(new ImageResource(V90Resources.ICO_PowerOff)).Bitmap();
			buttonOff.ShowIcon = ShowIcon.Always;
			BackgroundImageLayout = ImageLayout.Stretch;
			// Once this is hooked, every later Enabled change on buttonGet recomputes
			// buttonRelease as its complement, gated by online state and bit 0 of ControlWord1.
			buttonGet.EnabledChanged += ButtonGet_EnabledChanged;
			buttonGet.Enabled = false;
			// With buttonGet just disabled, this reduces to IsOnline.
			buttonRelease.Enabled = (!buttonGet.Enabled && IsOnline);
			// When EditorFrame is null, closing is not vetoed through EditorFrame_Closing and the
			// editor state is not synchronised on frame changes.
			if (EditorFrame != null)
			{
				EditorFrame.Closing += EditorFrame_Closing;
				EditorFrame.EditorStateChanged += EditorFrame_EditorStateChanged;
			}
			// A one-shot timer: it fires after 500 ms, and a period of -1 turns off repetition.
			// DoStateChanged disposes it and sets the first button states through StateChanged.
			m_TimerMasterControlStateChanged = new Timer(new TimerCallback(DoStateChanged), null, 500, -1);
		}

		// Token: 0x060001FA RID: 506 RVA: 0x00011D64 File Offset: 0x0000FF64
		internal void AdaptToSessionType()
		{
			// Detects a remote or virtual session in two steps. It first asks WMI for
			// Win32_BaseBoard entries and checks each manufacturer against the compared string.
			// Then it falls back to SystemInformation.TerminalServerSession. A ManagementException
			// is swallowed, so the terminal-server check still runs.
			try
			{
				foreach (ManagementObject managementObject in new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard").Get())
				{
					// Both sides are lower-cased with the invariant culture, so the match ignores
					// case without culture-specific rules; the first match ends the loop.
					if (managementObject["Manufacturer"].ToString().ToLower(CultureInfo.InvariantCulture).Equals("microsoft corporation".ToLower(CultureInfo.InvariantCulture)))
					{
						m_RemoteSession = true;
						break;
					}
				}
			}
			catch (ManagementException)
			{
			}
			if (!m_RemoteSession)
			{
				m_RemoteSession = SystemInformation.TerminalServerSession;
			}
			// Rebuilds the mode list with the same rule as Initialize. In a remote session only
			// Jog is listed, and Mode is forced to Jog, which selects index 0, shows the drive
			// controls and notifies ModeHandler.
			m_OperatingModes = new ArrayList();
			m_OperatingModes.Add(new ModeEnumeration(OperatingMode.Jog, new MultiLanguageString("Text_OperatingModeJog", typeof(V90Resources)).ToString()));
			if (!m_RemoteSession)
			{
				m_OperatingModes.Add(new ModeEnumeration(OperatingMode.SetPoint, new MultiLanguageString("Text_OperatingModeSetPoint", typeof(V90Resources)).ToString()));
				return;
			}
			Mode = OperatingMode.Jog;
		}

		// Token: 0x17000110 RID: 272
		// (get) Token: 0x06000200 RID: 512 RVA: 0x00012258 File Offset: 0x00010458
		// (set) Token: 0x06000201 RID: 513 RVA: 0x00012260 File Offset: 0x00010460
		internal EventHandler<EventArgs> ModeHandler
		{
			// A single callback slot rather than an event: assigning it replaces any earlier
			// handler. The Mode setter calls it after every assignment, even when the value did
			// not change.
			get
			{
				return m_ModeHandler;
			}
			set
			{
				m_ModeHandler = value;
			}
		}

		// Token: 0x06000202 RID: 514 RVA: 0x00012342 File Offset: 0x00010542
		private void EditorFrame_EditorStateChanged(object sender, EditorStateChangedEventArgs e)
		{
			// Once the control is disposed, the frame is left alone.
			if (IsDisposed)
			{
				return;
			}
			// Online, a running master control means ReadOnly, otherwise Enabled; offline the
			// value stays default(EditorState).
			EditorState editorState = default(EditorState);
			if (IsOnline)
			{
				if (MastercontrolController.IsRunning)
				{
					editorState = EditorState.ReadOnly;
				}
				else
				{
					editorState = EditorState.Enabled;
				}
			}
			// The state is written only when it differs from the frame's current one, and never
			// when it is default(EditorState), so going offline never changes the frame.
			if (EditorFrame != null && !EditorFrame.IsClosed && EditorFrame.EditorState != editorState && default(EditorState) != editorState)
			{
				EditorFrame.EditorState = editorState;
			}
		}

		// Token: 0x06000208 RID: 520 RVA: 0x000123C5 File Offset: 0x000105C5
		private void DoStateChanged(object state)
		{
			// Runs on a thread-pool thread when the timer fires. Because the timer is one-shot, it
			// is disposed first. The work is then passed to the UI thread through
			// ThreadSynchronizer when needed, because StateChanged touches controls.
			if (m_TimerMasterControlStateChanged != null)
			{
				m_TimerMasterControlStateChanged.Dispose();
			}
			if (IsDisposed)
			{
				return;
			}
			GetControlCtl.stateChangedDelegate method = new GetControlCtl.stateChangedDelegate(stateChanged);
			if (ThreadSynchronizer.InvokeRequired)
			{
				// Invoke waits until stateChanged has run on the synchronising thread; the empty
				// argument array matches the parameterless delegate.
				ThreadSynchronizer.Invoke(method, new object[0]);
				return;
			}
			stateChanged();
		}

		// Token: 0x06000209 RID: 521 RVA: 0x000123FA File Offset: 0x000105FA
		private void stateChanged()
		{
			// An adapter with the stateChangedDelegate signature. It passes null sender and event
			// args, so StateChanged and the base handler must accept nulls.
			StateChanged(null, null);
		}

		// Token: 0x0600020A RID: 522 RVA: 0x0001240C File Offset: 0x0001060C
		protected override void ViewFrame_Closing(object sender, CancelEventArgs e)
		{
			// While master control is running, closing the view is vetoed: a dialog names the
			// configured object (its Name attribute, defaulting to an empty string) and Cancel is
			// set.
			if (MastercontrolController.IsRunning)
			{
				AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
				object anyAttribute = ConfigObject.AttributeAccess.GetAnyAttribute<string>("Name", attributeAccessCode, "");
				new FeedbackAdapter(WorkingContext).ShowMessagebox("CyvetraV90.Messages", "Text_Commissioning", "Text_AxisControlCloseEditor", new string[]
				{
					anyAttribute.ToString()
				}, DisplayStrategy.Dialog, false);
				e.Cancel = true;
			}
		}

		// Token: 0x0600020B RID: 523 RVA: 0x00012470 File Offset: 0x00010670
		private void EditorFrame_Closing(object sender, CancelEventArgs e)
		{
			// The same veto as ViewFrame_Closing, applied to the editor frame hooked in
			// Initialize.
			if (MastercontrolController.IsRunning)
			{
				AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
				object anyAttribute = ConfigObject.AttributeAccess.GetAnyAttribute<string>("Name", attributeAccessCode, "");
				new FeedbackAdapter(WorkingContext).ShowMessagebox("CyvetraV90.Messages", "Text_Commissioning", "Text_AxisControlCloseEditor", new string[]
				{
					anyAttribute.ToString()
				}, DisplayStrategy.Dialog, false);
				e.Cancel = true;
			}
		}

		// Token: 0x0600020C RID: 524 RVA: 0x000124D4 File Offset: 0x000106D4
		private void EditFieldMode_SelectedValueChanged(object sender, EventArgs e)
		{
			// SelectedValue is the Id of the chosen entry, for example 2 for SetPoint. Assigning
			// Mode re-selects that item, runs ShowHideControls and calls ModeHandler.
			Mode = (OperatingMode)EditFieldMode.SelectedValue;
		}

		// Token: 0x0600020D RID: 525 RVA: 0x000124F4 File Offset: 0x000106F4
		protected override void Dispose(bool disposing)
		{
			// Only the managed path unhooks handlers. The removals mirror the subscriptions made
			// in Initialize, so the editor frame's events no longer refer to this control.
			if (disposing)
			{
				EditFieldMode.SelectedValueChanged -= EditFieldMode_SelectedValueChanged;
				buttonGet.EnabledChanged -= ButtonGet_EnabledChanged;
				if (EditorFrame != null)
				{
					EditorFrame.Closing -= EditorFrame_Closing;
					EditorFrame.EditorStateChanged -= EditorFrame_EditorStateChanged;
				}
			}
			base.Dispose(disposing);
		}

		// Token: 0x17000115 RID: 277
		// (get) Token: 0x0600020F RID: 527 RVA: 0x0001259F File Offset: 0x0001079F
		internal Control OffButton
		{
			get
			{
				return buttonOff;
			}
		}

		// Token: 0x17000114 RID: 276
		// (get) Token: 0x06000211 RID: 529 RVA: 0x000125BA File Offset: 0x000107BA
		// (set) Token: 0x06000210 RID: 528 RVA: 0x000125A7 File Offset: 0x000107A7
		internal bool ModeReadOnly
		{
			get
			{
				// Passes straight through to the combo box; buttonOff_Click also clears this flag
				// directly.
				return EditFieldMode.ReadOnly;
			}
			set
			{
				EditFieldMode.ReadOnly = value;
			}
		}

		// Token: 0x17000112 RID: 274
		// (get) Token: 0x06000213 RID: 531 RVA: 0x000125EA File Offset: 0x000107EA
		// (set) Token: 0x06000212 RID: 530 RVA: 0x000125CD File Offset: 0x000107CD
		internal OperatingMode Mode
		{
			get
			{
				return m_Mode;
			}
			set
			{
				// Stores the mode, then selects the matching entry by position: Jog selects index
				// 0, SetPoint index 1, and None selects nothing. SetPoint needs the second entry,
				// which exists only when the list was built outside a remote session.
				m_Mode = value;
				if (m_Mode == OperatingMode.Jog)
				{
					EditFieldMode.SelectedItem = m_OperatingModes[0];
				}
				if (m_Mode == OperatingMode.SetPoint)
				{
					EditFieldMode.SelectedItem = m_OperatingModes[1];
				}
				// Visibility is updated before ModeHandler runs, so the handler already sees the
				// new layout.
				ShowHideControls();
				if (m_ModeHandler != null)
				{
					m_ModeHandler(this, new EventArgs());
				}
			}
		}

		// Token: 0x06000214 RID: 532 RVA: 0x00012680 File Offset: 0x00010880
		private void ShowHideControls()
		{
			// None hides the mode selector, drive label and On/Off buttons and restores the
			// designer background. Any other mode shows them with the control panel header.
			if (m_Mode == OperatingMode.None)
			{
				EditFieldMode.Visible = false;
				LabelMode.Visible = false;
				labelDrive.Visible = false;
				buttonOn.Visible = false;
				buttonOff.Visible = false;
				BackgroundImage = Properties.Resources.Header_Optimierung;
				return;
			}
			EditFieldMode.Visible = true;
			LabelMode.Visible = true;
			labelDrive.Visible = true;
			buttonOn.Visible = true;
			buttonOff.Visible = true;
			BackgroundImage = V90Resources.Header_Steuertafel;
		}

		// Token: 0x06000215 RID: 533 RVA: 0x000126FD File Offset: 0x000108FD
		private void ButtonGet_EnabledChanged(object sender, EventArgs e)
		{
			// Release is offered only when online, Get is disabled and bit 0 of ControlWord1 is
			// clear. For example, with ControlWord1 = 6, 6 & 1 = 0 and Release is enabled; with
			// ControlWord1 = 7 it is disabled.
			buttonRelease.Enabled = (IsOnline && !buttonGet.Enabled && (MastercontrolController.ControlWord1 & 1) == 0);
		}

		// Token: 0x06000216 RID: 534 RVA: 0x00012724 File Offset: 0x00010924
		private void buttonOn_Click(object sender, EventArgs e)
		{
			// Switching on is refused with a safety message when bit 8 of symbol (2, 46) is set. A
			// null symbol or null value skips this check.
			Symbol symbol = Symbols.getSymbol(2, 46);
			if (symbol != null && symbol.CurrentValue != null && SymbolDescription.getBit(symbol.CurrentValue, 8))
			{
				new FeedbackAdapter(WorkingContext).ShowMessagebox("CyvetraV90.Messages", "Text_TurnOnDrive", "Text_ErrorSafetyDrive", null, DisplayStrategy.Dialog, false);
				return;
			}
			// On is disabled first, so it cannot be clicked again while the synchronous writes
			// below run.
			buttonOn.Enabled = false;
			// ControlWord2 is zeroed and symbol (2, 3982) gets the pair {1150, 0}, with the first
			// element converted to the symbol's data type. The setpoint is written before that
			// symbol.
			Symbol symbol2 = Symbols.getSymbol(2, 3982);
			MastercontrolController.ControlWord2 = 0f;
			symbol2.CurrentValues = new object[]
			{
				Symbol.ConvertTo(symbol2.DataType, 1150),
				0
			};
			SymbolWriter.WriteSync(MastercontrolController.SetPoint);
			SymbolWriter.WriteSync(symbol2);
			// If the first write reports a LastAccessResult of 255, the symbol is written a second
			// time with 1151 as the first element.
			if (symbol2.LastAccessResult == 255)
			{
				symbol2.CurrentValue = new object[]
				{
					Symbol.ConvertTo(symbol2.DataType, 1151),
					0
				};
				SymbolWriter.WriteSync(symbol2);
			}
			// Any result other than 255 after these writes counts as a failure. The symbol is
			// reset to {0, 0}, Off is re-enabled, and the error text for that result code on
			// parameter 3982 is shown together with the On button's caption.
			if (symbol2.LastAccessResult != 255)
			{
				symbol2.CurrentValues = new object[]
				{
					0,
					0
				};
				SymbolWriter.WriteSync(symbol2);
				buttonOff.Enabled = true;
				string text;
				Symbols.getSymbolDescriptions().ParametrizationErrorDecriptions.getText(symbol2.LastAccessResult, 3982, 0, out text);
				new FeedbackAdapter(WorkingContext).ShowMessagebox("CyvetraV90.Messages", "Text_ControlPanel", "Text_Error_Function", new string[]
				{
					buttonOn.Text,
					text
				}, DisplayStrategy.Dialog, false);
			}
		}

		// Token: 0x06000217 RID: 535 RVA: 0x000128D6 File Offset: 0x00010AD6
		private void buttonOff_Click(object sender, EventArgs e)
		{
			// Switches off by clearing both control words; mode selection is unlocked and Off is
			// disabled. On is not re-enabled here; StateChanged enables it while ReadyToRun is
			// clear.
			buttonOff.Enabled = false;
			EditFieldMode.ReadOnly = false;
			MastercontrolController.ControlWord1 = 0;
			MastercontrolController.ControlWord2 = 0f;
		}

		// Token: 0x06000218 RID: 536 RVA: 0x00012900 File Offset: 0x00010B00
		private void buttonGet_Click(object sender, EventArgs e)
		{
			// Ownership is cleared and Get is disabled up front. If reading symbol (2, 3984)
			// yields null, the method returns with Get still disabled.
			StateObserver.OwnMasterControl = false;
			buttonGet.Enabled = false;
			m_MonitoringTime = Symbols.getSymbol(2, 3984);
			if (SymbolReader.readSync(m_MonitoringTime) == null)
			{
				return;
			}
			// If bit 2 of symbol (2, 899) is set, master control is refused with a message and Get
			// is enabled again.
			m_OperatingModeSymbol = Symbols.getSymbol(2, 899);
			if (Utilities.EqualValue(SymbolDescription.getBit(m_OperatingModeSymbol.CurrentValue, 2), true))
			{
				new FeedbackAdapter(WorkingContext).ShowMessagebox("CyvetraV90.Messages", "Text_ActivateMasterControl", "Text_MasterControlinOperationEnabled", null, DisplayStrategy.Dialog, false);
				buttonGet.Enabled = true;
				return;
			}
			if (m_MonitoringTime != null)
			{
				// The dialog is seeded with the monitoring-time symbol. Its OK and Cancel buttons
				// map to the dialog results checked below, and Enter triggers OK.
				using (ConfirmMastercontrolDlg confirmMastercontrolDlg = new ConfirmMastercontrolDlg(m_MonitoringTime))
				{
					confirmMastercontrolDlg.RejectButton.DialogResult = DialogResult.Cancel;
					confirmMastercontrolDlg.OkButton.DialogResult = DialogResult.OK;
					confirmMastercontrolDlg.TopMost = false;
					confirmMastercontrolDlg.AcceptButton = confirmMastercontrolDlg.OkButton;
					confirmMastercontrolDlg.ShowDialog();
					if (confirmMastercontrolDlg.DialogResult == DialogResult.OK)
					{
						// Convert.ToInt32 throws a FormatException if the text is not an integer.
						// The parsed value is kept for a forced restart in ForceGetControl.
						m_SetMonitoringTime = Convert.ToInt32(confirmMastercontrolDlg.MonitoringTime.Text);
						MastercontrolController.StartCode startCode = MastercontrolController.Start(m_SetMonitoringTime);
						// Get stays enabled for every result other than Success. Failed offers
						// navigation to diagnostics and Locked offers a forced takeover; any other
						// code falls through and sets OwnMasterControl.
						buttonGet.Enabled = (startCode != MastercontrolController.StartCode.Success);
						if (startCode == MastercontrolController.StartCode.Failed)
						{
							OnError("Text_ActivateMasterControl", "Text_MasterControl_NotEnabled", "Text_MasterControl_NotEnabledDetailed", "Text_ErrorTuningBtnWarnings", IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoError, "Icons.ICO_PE_InfoError").ToBitmap());
							return;
						}
						if (startCode == MastercontrolController.StartCode.Locked)
						{
							OnError("Text_ActivateMasterControl", "Text_MasterControl_Locked", "Text_MasterControl_LockedDetailed", "Text_ForceActivateMasterControl", IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoWarning, "Icons.ICO_PE_InfoWarning").ToBitmap());
							return;
						}
						StateObserver.OwnMasterControl = true;
						return;
					}
					else
					{
						// Cancelling the dialog only re-enables Get; nothing is started.
						buttonGet.Enabled = true;
					}
				}
			}
		}

		// Token: 0x0600021C RID: 540 RVA: 0x00012BD0 File Offset: 0x00010DD0
		private void OnError(string idTitle, string idText, string idDetails, string idButtonText, Image backgroundImage)
		{
			// Shows a modal error dialog owned by the top-level control. What OK does depends on
			// idButtonText: the warnings id opens the diagnostics editor at the alarms section,
			// and the force id stops master control and schedules a restart. Any other id,
			// including the null passed by buttonRelease_Click_1, does nothing on OK.
			using (ErrorTuningDlg errorTuningDlg = new ErrorTuningDlg(idTitle, idText, idDetails, idButtonText, backgroundImage))
			{
				errorTuningDlg.ShowDialog(TopLevelControl);
				if (errorTuningDlg.DialogResult == DialogResult.OK)
				{
					if (idButtonText == "Text_ErrorTuningBtnWarnings")
					{
						NameObjectCollection nameObjectCollection = new NameObjectCollection();
						nameObjectCollection["SectionName"] = "DiagCategoryDiagnostics.AlarmsMenu";
						nameObjectCollection["DoeStartCategory"] = "DiagCategoryDiagnostics.AlarmsMenu";
						StandardLocationNavigator.Create(new StandardLocationNavigatorData
						{
							CommandId = "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor",
							CommandObjects = new ArrayList
							{
								(RightConfigObject != null) ? RightConfigObject.CoreObject : ConfigObject.CoreObject
							},
							CommandArguments = nameObjectCollection
						}).Goto(WorkingContext, null);
					}
					else if (idButtonText == "Text_ForceActivateMasterControl")
					{
						// For a forced takeover, ControlWord1 is cleared and Stop's result sets
						// Get's Enabled state. Then a one-shot 4000 ms timer calls
						// doForceGetControl, which restarts master control with the saved
						// monitoring time.
						MastercontrolController.ControlWord1 = 0;
						buttonGet.Enabled = MastercontrolController.Stop(true);
						m_TimerForceGetControl = new Timer(new TimerCallback(doForceGetControl), null, 4000, -1);
					}
				}
			}
		}

		// Token: 0x0600021D RID: 541 RVA: 0x00012CFC File Offset: 0x00010EFC
		private void doForceGetControl(object x)
		{
			// A thread-pool timer callback like DoStateChanged. It disposes its one-shot timer and
			// hands ForceGetControl to the UI thread, because ForceGetControl can open a dialog
			// and updates controls.
			if (m_TimerForceGetControl != null)
			{
				m_TimerForceGetControl.Dispose();
			}
			GetControlCtl.ForceGetControlDelegate method = new GetControlCtl.ForceGetControlDelegate(ForceGetControl);
			if (ThreadSynchronizer.InvokeRequired)
			{
				ThreadSynchronizer.Invoke(method, new object[0]);
				return;
			}
			ForceGetControl();
		}

		// Token: 0x0600021E RID: 542 RVA: 0x00012D36 File Offset: 0x00010F36
		private void ForceGetControl()
		{
			// Restarts with m_SetMonitoringTime from the last confirmed dialog, and only a Failed
			// result shows an error. StateChanged runs in every case afterwards to refresh the
			// buttons.
			if (MastercontrolController.Start(m_SetMonitoringTime) == MastercontrolController.StartCode.Failed)
			{
				OnError("Text_ActivateMasterControl", "Text_MasterControl_NotEnabled", "Text_MasterControl_NotEnabledDetailed", "Text_ErrorTuningBtnWarnings", IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoError, "Icons.ICO_PE_InfoError").ToBitmap());
			}
			StateChanged(null, null);
		}

		// Token: 0x0600021F RID: 543 RVA: 0x00012D78 File Offset: 0x00010F78
		private void buttonRelease_Click_1(object sender, EventArgs e)
		{
			// Ownership is cleared before the confirmation, so it stays cleared even if the user
			// cancels.
			StateObserver.OwnMasterControl = false;
			FeedbackAdapter feedbackAdapter = new FeedbackAdapter(WorkingContext);
			if (feedbackAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_DeActivateMasterControl", "Text_AxisControlRelease", null, DisplayStrategy.Dialog, false) == Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.Ok)
			{
				// On confirmation, ControlWord1 is cleared and Stop(true) is called. A true result
				// re-enables Get and disables On. A false result leaves Get disabled and shows an
				// error dialog with no details, button text or image.
				MastercontrolController.ControlWord1 = 0;
				buttonGet.Enabled = MastercontrolController.Stop(true);
				if (!buttonGet.Enabled)
				{
					OnError("Text_DeActivateMasterControl", "Text_MasterControl_EnabledError", null, null, null);
					return;
				}
				buttonOn.Enabled = false;
			}
		}

		// Token: 0x06000220 RID: 544 RVA: 0x00012DE4 File Offset: 0x00010FE4
		protected override void MasterControlChanged(object sender, EventArgs e)
		{
			// Get is offered only when online with no master control running; the mode selector is
			// enabled while master control runs. Offline with nothing running, Get is disabled and
			// the selector keeps its previous Enabled value.
			if (IsDisposed)
			{
				return;
			}
			if (!MastercontrolController.IsRunning && IsOnline)
			{
				buttonGet.Enabled = true;
				EditFieldMode.Enabled = false;
			}
			else
			{
				buttonGet.Enabled = false;
				if (MastercontrolController.IsRunning)
				{
					EditFieldMode.Enabled = true;
				}
			}
			// The same editor-state rule as EditorFrame_EditorStateChanged: ReadOnly while running
			// online, Enabled when online and idle, and no change offline.
			EditorState editorState = default(EditorState);
			if (IsOnline)
			{
				if (MastercontrolController.IsRunning)
				{
					editorState = EditorState.ReadOnly;
				}
				else
				{
					editorState = EditorState.Enabled;
				}
			}
			if (EditorFrame != null && !EditorFrame.IsClosed && EditorFrame.EditorState != editorState && default(EditorState) != editorState)
			{
				EditorFrame.EditorState = editorState;
			}
		}

		// Token: 0x06000221 RID: 545 RVA: 0x00012E9C File Offset: 0x0001109C
		protected override void StateChanged(object sender, StateEventArg e)
		{
			// Get is enabled only when online, when symbol (2, 3980) is writable in the current
			// drive state and its first value, read as INT, is not positive; a null value array
			// also allows Get.
			if (IsDisposed)
			{
				return;
			}
			if (!IsOnline)
			{
				buttonGet.Enabled = false;
			}
			else if (Symbols.getSymbol(2, 3980).IsReadOnly(StateObserver.DriveState))
			{
				buttonGet.Enabled = false;
			}
			else if (Symbols.getSymbol(2, 3980).CurrentValues != null && (short)Symbol.ConvertTo(DriveSpecificType.INT, Symbols.getSymbol(2, 3980).CurrentValues[0]) > 0)
			{
				buttonGet.Enabled = false;
			}
			else
			{
				buttonGet.Enabled = true;
			}
			// On and Off both need Commissioning in the drive state and ownership of master
			// control. On is offered while ReadyToRun is clear and Off while it is set, so at most
			// one of the two is enabled.
			buttonOn.Enabled = ((StateObserver.DriveState & DriveState.ReadyToRun) != DriveState.ReadyToRun && (StateObserver.DriveState & DriveState.Commissioning) == DriveState.Commissioning && StateObserver.OwnMasterControl);
			buttonOff.Enabled = ((StateObserver.DriveState & DriveState.ReadyToRun) == DriveState.ReadyToRun && (StateObserver.DriveState & DriveState.Commissioning) == DriveState.Commissioning && StateObserver.OwnMasterControl);
			// Release follows the same rule as ButtonGet_EnabledChanged, based on the Get state
			// just computed.
			buttonRelease.Enabled = (!buttonGet.Enabled && IsOnline && (MastercontrolController.ControlWord1 & 1) == 0);
			// MasterControlChanged runs last and can override Get. For example, when online with
			// master control running Get is turned off, and when online with nothing running Get
			// is turned on even if symbol 3980 blocked it above.
			base.StateChanged(sender, e);
			MasterControlChanged(sender, e);
		}

		// Token: 0x06000222 RID: 546 RVA: 0x00012ED8 File Offset: 0x000110D8
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GetControlCtl));
			label1 = new Label();
			buttonRelease = new Button();
			buttonGet = new Button();
			labelDrive = new Label();
			buttonOn = new Button();
			buttonOff = new Button();
			LabelMode = new Label();
			EditFieldMode = new ComboBox();
			SuspendLayout();
			label1.BackColor = Color.Transparent;
			label1.Font = new Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(12f), FontStyle.Regular, GraphicsUnit.Pixel);
			label1.LabelLines = LabelLine.FirstLine;
			label1.Location = new Point(12, 2);
			label1.Name = "label1";
			label1.SchemaType = SchemaType.None;
			label1.Size = new Size(184, 20);
			label1.Style = LabelStyle.Small;
			label1.Text = "label1";
			buttonGet.Location = new Point(12, 23);
			buttonGet.Name = "buttonGet";
			buttonGet.Size = new Size(90, 20);
			buttonGet.Text = buttonGet.Name;
			buttonGet.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonGet.UseVisualStyleBackColor = true;
			buttonGet.Click += buttonGet_Click;
			buttonGet.TabStop = true;
			buttonGet.TabIndex = 1;
			buttonGet.Enabled = false;
			buttonRelease.Location = new Point(108, 23);
			buttonRelease.Name = "buttonRelease";
			buttonRelease.Size = new Size(90, 20);
			buttonRelease.Text = buttonRelease.Name;
			buttonRelease.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonRelease.UseVisualStyleBackColor = false;
			buttonRelease.Click += buttonRelease_Click_1;
			buttonRelease.TabStop = true;
			buttonRelease.TabIndex = 2;
			buttonRelease.Enabled = false;
			labelDrive.BackColor = Color.Transparent;
			labelDrive.Font = new Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(12f), FontStyle.Regular, GraphicsUnit.Pixel);
			labelDrive.LabelLines = LabelLine.FirstLine;
			labelDrive.Location = new Point(238, 2);
			labelDrive.Name = "labelDrive";
			labelDrive.SchemaType = SchemaType.None;
			labelDrive.Size = new Size(184, 20);
			labelDrive.Style = LabelStyle.Small;
			labelDrive.Text = "labelDrive";
			buttonOn.Location = new Point(238, 23);
			buttonOn.Name = "buttonOn";
			buttonOn.Size = new Size(114, 20);
			buttonOn.Text = buttonGet.Name;
			buttonOn.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonOn.UseVisualStyleBackColor = true;
			buttonOn.Click += buttonOn_Click;
			buttonOn.TabStop = true;
			buttonOn.TabIndex = 3;
			buttonOn.Enabled = false;
			buttonOff.Location = new Point(358, 23);
			buttonOff.Name = "buttonOff";
			buttonOff.Size = new Size(114, 20);
			buttonOff.Text = buttonRelease.Name;
			buttonOff.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonOff.UseVisualStyleBackColor = false;
			buttonOff.Click += buttonOff_Click;
			buttonOff.TabStop = true;
			buttonOff.TabIndex = 4;
			buttonOff.Enabled = false;
			LabelMode.BackColor = Color.Transparent;
			LabelMode.LabelLines = LabelLine.FirstLine;
			LabelMode.Location = new Point(512, 2);
			LabelMode.Name = "LabelMode";
			LabelMode.SchemaType = SchemaType.None;
			LabelMode.Size = new Size(184, 20);
			LabelMode.Style = LabelStyle.Small;
			LabelMode.TabIndex = 0;
			LabelMode.Text = "LabelMode";
			EditFieldMode.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.DefaultPlus2;
			EditFieldMode.DropDownStyle = ComboBoxStyle.DropDownList;
			EditFieldMode.DisplayContextMenu = true;
			EditFieldMode.FormattingEnabled = true;
			EditFieldMode.ImageList = null;
			EditFieldMode.ItemHeight = 9;
			EditFieldMode.Location = new Point(512, 24);
			EditFieldMode.MaxDropDownItems = 2;
			EditFieldMode.MouseHover = false;
			EditFieldMode.MultiLanguageText = null;
			EditFieldMode.Name = "EditFieldMode";
			EditFieldMode.PromptText = null;
			EditFieldMode.ShowPromptText = false;
			EditFieldMode.ShowUnitText = false;
			EditFieldMode.Size = new Size(186, 18);
			EditFieldMode.TabStop = true;
			EditFieldMode.TabIndex = 5;
			EditFieldMode.UnitText = null;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackgroundImage = Properties.Resources.Header_Optimierung;
			Controls.Add(buttonGet);
			Controls.Add(buttonRelease);
			Controls.Add(buttonOn);
			Controls.Add(buttonOff);
			Controls.Add(label1);
			Controls.Add(labelDrive);
			Controls.Add(LabelMode);
			Controls.Add(EditFieldMode);
			Name = "GetControlCtl";
			Size = new Size(758, 64);
			ResumeLayout(false);
		}

		// Token: 0x040001C6 RID: 454
		private Symbol m_MonitoringTime;

		// Token: 0x040001C7 RID: 455
		private Symbol m_OperatingModeSymbol;

		// Token: 0x040001C8 RID: 456
		private static readonly Icon s_ImageTEC_ManControl = V90Resources.ICO_TEC_ManControl;

		// Token: 0x040001C9 RID: 457
		private static readonly Icon s_ImageTEC_AutControl = V90Resources.ICO_TEC_AutoControl;

		// Token: 0x040001CA RID: 458
		private Timer m_TimerMasterControlStateChanged;

		// Token: 0x040001CB RID: 459
		private Timer m_TimerForceGetControl;

		// Token: 0x040001CC RID: 460
		internal IList m_OperatingModes;

		// Token: 0x040001CD RID: 461
		private OperatingMode m_Mode = OperatingMode.None;

		// Token: 0x040001CE RID: 462
		private bool m_RemoteSession;

		// Token: 0x040001CF RID: 463
		private int m_SetMonitoringTime;

		// Token: 0x040001D0 RID: 464
		private EventHandler<EventArgs> m_ModeHandler;

		/// <summary>
		/// Designer controls built in InitializeComponent: Get and Release sit side by side on the
		/// left, On and Off under labelDrive, and the mode selector on the right.
		/// </summary>
		private Button buttonGet;

		private Button buttonRelease;

		private Button buttonOn;

		private Button buttonOff;

		private Label label1;

		private Label labelDrive;

		private Label LabelMode;

		private ComboBox EditFieldMode;

		// Token: 0x02000023 RID: 35
		private class ModeEnumeration
		{
			/// <summary>
			/// A list entry that pairs an OperatingMode, stored as an int in Id for the combo box
			/// ValueMember, with a localised name. ToString returns that name, or an empty string
			/// when it is null.
			/// </summary>
			private string m_Name;

			// Token: 0x17000109 RID: 265
			// (get) Token: 0x0600020F RID: 527 RVA: 0x00012352 File Offset: 0x00010552
			// (set) Token: 0x06000210 RID: 528 RVA: 0x0001235A File Offset: 0x0001055A
			public int Id { get; set; }

			// Token: 0x06000211 RID: 529 RVA: 0x00012363 File Offset: 0x00010563
			public override string ToString()
			{
				return m_Name ?? string.Empty;
			}

			// Token: 0x06000212 RID: 530 RVA: 0x00012375 File Offset: 0x00010575
			internal ModeEnumeration(OperatingMode id, string name)
			{
				// Id holds the enum's integer value: Jog becomes 1 and SetPoint 2.
				Id = (int)id;
				m_Name = name;
			}
		}

		// Token: 0x02000024 RID: 36
		// (Invoke) Token: 0x0600022A RID: 554
		public delegate void ForceGetControlDelegate();

		// Token: 0x02000025 RID: 37
		internal enum OperatingMode
		{
			// Token: 0x040001D4 RID: 468
			None,
			// Token: 0x040001D5 RID: 469
			Jog = 1,
			// Token: 0x040001D6 RID: 470
			SetPoint
		}

		// Token: 0x02000026 RID: 38
		// (Invoke) Token: 0x0600023D RID: 573
		public delegate void stateChangedDelegate();
	}
}
