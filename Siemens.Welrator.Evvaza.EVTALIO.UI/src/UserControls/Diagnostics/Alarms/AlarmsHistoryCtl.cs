/*
 * Shows the fault and alarm history read from the online device in two grids, and lets the user
 * clear the fault history or export both grids to one CSV file. InitializeControls loads the
 * localized texts, reads both histories through GetFaultHistory and GetAlarmHistory, and hands the
 * rows to two AlarmsHistoryViewData objects that build the grids. While online, a ten-second timer
 * asks AlarmsAndFaultsHelperClass whether new entries exist compared with the m_OldFaultHistory
 * and m_OldAlarmHistory code lists, which every history read rebuilds, and refreshes only the grid
 * that changed. The timer runs only while the editor frame is visible. A static flag shared by all
 * instances can skip the delete confirmation until the next project is opened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Resources;
using System.Reflection;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms
{
	/// <summary>
	/// Implements alarm history control
	/// </summary>
	internal class AlarmsHistoryCtl : UserControlBase
	{
		/// <summary>
		/// Grid wrappers created in InitializeControls; the timer callback, the delete path and
		/// UpdateControlState all read them, so they must exist before any of those run.
		/// </summary>
		internal AlarmsHistoryViewData m_Faults;
		internal AlarmsHistoryViewData m_Alarms;
		private string m_FaultBuffer = "";
		private string m_FaultCodeText = "";
		private string m_FaultTimeReceived = "";
		private string m_FaultTimeResolved = "";
		private string m_FaultMessage = "";

		private string m_AlarmTimeReceived = "";
		private string m_AlarmTimeResolved = "";
		private string m_AlarmBuffer = "";
		private string m_AlarmCodeText = "";
		private string m_AlarmMessage = "";
		/// <summary>
		/// Alarm codes shorter than this get one leading zero when their resource label key is
		/// built in GetAlarmMessage.
		/// </summary>
		private readonly int s_MaxAlarmCodeLength = 5;
		private readonly string s_MissingAlarmDescriptionMsg = "No description found";

		private System.Windows.Forms.Timer m_HistoryPageTimer;
		/// <summary>
		/// Milliseconds to wait after requesting the fault-history delete before the fault history
		/// is read again.
		/// </summary>
		private const int s_FaultAcknowledgeWaitTime = 1000;
		/// <summary>
		/// Static, so one answer to the delete confirmation applies to every instance of this
		/// control; OnProjectOpened resets it to false.
		/// </summary>
		private static bool s_DeleteHistoryCheckBoxState;
		private const string m_Separator = ",";
		private const string s_ResourceAssembly = "Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults";
		/// <summary>
		/// Codes of entries still in the current buffer at the last read, rebuilt by each
		/// GetAlarmHistory or GetFaultHistory call and compared by the timer callback to spot new
		/// entries.
		/// </summary>
		private ArrayList m_OldAlarmHistory;
		private ArrayList m_OldFaultHistory;
		private AlarmsAndFaultsHelperClass m_AlarmsAndFaultsHelperClass;
		/// <summary>
		/// Loads the alarms-and-faults assembly by name when the control is constructed;
		/// GetAlarmMessage looks up label keys in it.
		/// </summary>
		private ResourceManager m_ResMgr = new ResourceManager("Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults.Resources.AlarmsAndFaults", System.Reflection.Assembly.Load(s_ResourceAssembly));

		private Siemens.Automation.UI.Controls.Button delButton;
		private Siemens.Automation.UI.Controls.Button expButton;
		private Siemens.Automation.UI.Controls.Label faultLabel;
		private UserCtlPEGrid faultGrid;
		private Siemens.Automation.UI.Controls.Label alarmLabel;
		private UserCtlPEGrid alarmGrid;

		/// <summary>
		///  constructor
		/// </summary>
		internal AlarmsHistoryCtl()
		{
			// Layout is suspended so that DPI scaling and the designer setup are applied in a
			// single layout pass.
			this.SuspendLayout();
			DpiAwarenessHelper.ApplyAutoScaleMode(this);
			DpiAwarenessHelper.ApplyAutoScaleDimension(this);
			InitializeComponent();
			this.ResumeLayout();
		}

		/// <summary>
		/// Initialises the Alarm History control
		/// </summary>
		protected override void InitializeControls()
		{
			// Subscribes to project-open so the skip-confirmation flag is cleared for each newly
			// opened project.
			AttachToProjectOpened();

			m_FaultBuffer = new MultiLanguageString(EVTALIO.UI.Resources.Resources.FaultBuffer).ToString();
			m_FaultCodeText = new MultiLanguageString("FaultCode", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			m_FaultMessage = new MultiLanguageString("Message", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			m_FaultTimeReceived = new MultiLanguageString("FaultTimeReceived", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			m_FaultTimeResolved = new MultiLanguageString("FaultTimeResolved", typeof(EVTALIO.UI.Resources.Resources)).ToString();

			m_AlarmBuffer = new MultiLanguageString("AlarmBuffer", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			m_AlarmCodeText = new MultiLanguageString("AlarmCode", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			m_AlarmMessage = new MultiLanguageString("Message", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			m_AlarmTimeReceived = new MultiLanguageString("AlarmTimeReceived", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			m_AlarmTimeResolved = new MultiLanguageString("AlarmTimeResolved", typeof(EVTALIO.UI.Resources.Resources)).ToString();

			// Reading the fault history also refills m_OldFaultHistory, which becomes the baseline
			// for the first timer check.
			ArrayList faultData = GetFaultHistory();
			m_Faults = new AlarmsHistoryViewData(faultGrid, faultData, m_FaultBuffer, m_FaultCodeText, m_FaultMessage, m_FaultTimeReceived, m_FaultTimeResolved);
			m_Faults.CreateGrid();
			faultGrid.SizeChanged += new EventHandler(OnFaultGridSizeChanged);

			ArrayList alarmData = GetAlarmHistory();
			m_Alarms = new AlarmsHistoryViewData(alarmGrid, alarmData, m_AlarmBuffer, m_AlarmCodeText, m_AlarmMessage, m_AlarmTimeReceived, m_AlarmTimeResolved);
			m_Alarms.CreateGrid();
			alarmGrid.SizeChanged += new EventHandler(OnAlarmGridSizeChanged);

			// Both buttons start disabled; UpdateControlState then enables them from the row
			// counts just loaded.
			delButton.Enabled = false;
			expButton.Enabled = false;

			expButton.ShowIcon = ShowIcon.ShowIcon;
			delButton.ShowIcon = ShowIcon.ShowIcon;
			expButton.IconDisabled = IconService.GrayScale(new ImageResource(IconResources.ICO_PE_TbExportList)).Bitmap();
			delButton.IconDisabled = IconService.GrayScale(new ImageResource(IconResources.ICO_PE_ClearButton)).Bitmap();
			UpdateControlState();
			GetToolTipInfo(delButton, new MultiLanguageString(Resources.Resources.TooltipInfo_DeleteFaultHistory_Button), new MultiLanguageString(Resources.Resources.TooltipText_DeleteFaultHistory_Button));
			GetToolTipInfo(expButton, new MultiLanguageString(Resources.Resources.TooltipInfo_ExportHistory_Button), new MultiLanguageString(Resources.Resources.TooltipText_ExportHistory_Button));

			faultLabel.Text = new MultiLanguageString("FaultGridLabel", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			alarmLabel.Text = new MultiLanguageString("AlarmGridLabel", typeof(EVTALIO.UI.Resources.Resources)).ToString();
			InitializeTimer();
			// The timer callback uses this helper, so it must be set before the first tick, which
			// comes ten seconds after the timer starts.
			m_AlarmsAndFaultsHelperClass = new AlarmsAndFaultsHelperClass(ConfigFacade);
		}

		/// <summary>
		/// Disable buttons when there are no items in the Grid and enable when there are.
		/// </summary>
		private void UpdateControlState()
		{
			// Delete applies to the fault history only, so it depends on fault rows alone, while
			// export is enabled when either grid has rows.
			delButton.Enabled = (m_Faults.Container.Count > 0);
			if (m_Faults.Container.Count > 0 || m_Alarms.Container.Count > 0)
			{
				expButton.Enabled = true;
			}
			else
			{
				expButton.Enabled = false;
			}
		}

		protected override void ActiveEditor_VisibleChanged(object sender, EventArgs e)
		{
			IEditorFrame sendingFrame = (IEditorFrame)sender;

			if (sendingFrame.Visible)
			{
				// The timer is null when the control was set up offline, so the null-conditional
				// calls do nothing then.
				m_HistoryPageTimer?.Start();
			}
			if (!sendingFrame.Visible)
			{
				m_HistoryPageTimer?.Stop();
			}
		}

		// refresh for auto updates
		private void InitializeTimer()
		{
			// A timer is created only when online, and at most once; it ticks every 10 seconds on
			// the UI thread.
			if (ConfigFacade.IsOnline && m_HistoryPageTimer == null)
			{
				m_HistoryPageTimer = new System.Windows.Forms.Timer();
				m_HistoryPageTimer.Tick += RefreshUITimerCallback;
				m_HistoryPageTimer.Interval = 10000;
				m_HistoryPageTimer.Enabled = true;
			}
		}

		//refresh UI if Fault alarms created
		private void RefreshUITimerCallback(object sender, System.EventArgs e)
		{
			// Each check compares the device state with the code list from the last read; a
			// refresh re-reads the history, which also rebuilds that list.
			if (m_AlarmsAndFaultsHelperClass.CheckIfAnyNewFaultCreated(m_OldFaultHistory))
			{
				m_Faults.Refresh(GetFaultHistory());
				UpdateControlState();
			}
			if (m_AlarmsAndFaultsHelperClass.CheckIfAnyNewAlarmCreated(m_OldAlarmHistory))
			{
				m_Alarms.Refresh(GetAlarmHistory());
				UpdateControlState();
			}
		}

		private ArrayList GetFaultHistory()
		{
			ArrayList faultData = new ArrayList();
			m_OldFaultHistory = new ArrayList();
			// Offline, an empty list is returned and the old-history baseline is left empty.
			if (!ConfigFacade.IsOnline)
			{
				return faultData;
			}

			List<Fault> FaultHistory = ConfigFacade.AccessOnlineSymbolData.GetFaultHistory();
			var startIndex = 0;
			foreach (Fault fault in FaultHistory)
			{
				// Row numbers start at 1 and follow the order in which the device returns the
				// entries.
				startIndex++;
				string strFaultTimeReceived = GetAlarmTime($"{fault.FaultTimeReceivedDays}", $"{fault.FaultTimeReceivedMillis}");
				string strFaultTimeRemoved = GetAlarmTime($"{fault.FaultTimeRemovedDays}", $"{fault.FaultTimeRemovedMillis}");
				string strFaultMessage = GetAlarmMessage($"{fault.FaultCode}", $"{fault.FaultIntValue}");
				string strBufferName = GenerateFaultBufferName(fault.FaultIndex, fault.FaultAcknowledgeIndex);
				AlarmHistoryGridItem faultItem = new AlarmHistoryGridItem(startIndex, $"{fault.FaultCode}", strFaultTimeReceived, strFaultTimeRemoved, strFaultMessage, strBufferName);
				faultData.Add(faultItem);

				// Only faults in the current buffer, not the acknowledged ones, go into the
				// baseline used to detect new faults.
				if (strBufferName.Contains((new MultiLanguageString(Resources.Resources.CurrentFaultBuffer)).ToString()))
				{
					m_OldFaultHistory.Add(fault.FaultCode);
				}
			}

			return faultData;
		}

		private string GenerateFaultBufferName(int faultBufferNumber, int faultAcknowledgeIndex)
		{
			// A non-zero acknowledge index gives the index followed directly by the acknowledged
			// text, then the buffer number; for example acknowledge index 2 and buffer 5 yield
			// "2", the acknowledged text, a space and "5". Zero yields the current-buffer text and
			// the buffer number.
			if (faultAcknowledgeIndex != 0)
			{
				return $"{faultAcknowledgeIndex}{(new MultiLanguageString(Resources.Resources.AcknowledgedFault)).ToString()} {faultBufferNumber}";
			}
			return $"{(new MultiLanguageString(Resources.Resources.CurrentFaultBuffer)).ToString()} {faultBufferNumber}";
		}

		private string GenerateAlarmBufferName(Alarm alarm)
		{
			// A positive history index places the alarm in the history buffer; otherwise its
			// active index is shown with the current-buffer text.
			if (alarm.AlarmHistoryIndex > 0)
			{
				return $"{(new MultiLanguageString(Resources.Resources.AlarmHistory)).ToString()} {alarm.AlarmHistoryIndex}";
			}
			return $"{(new MultiLanguageString(Resources.Resources.CurrentAlarmBuffer)).ToString()} {alarm.ActiveAlarmIndex}";
		}

		private ArrayList GetAlarmHistory()
		{
			ArrayList alarmData = new ArrayList();
			m_OldAlarmHistory = new ArrayList();
			if (!ConfigFacade.IsOnline)
			{
				return alarmData;
			}

			List<Alarm> AlarmHistory = ConfigFacade.AccessOnlineSymbolData.GetAlarmHistory();
			var startIndex = 0;
			foreach (Alarm alarm in AlarmHistory)
			{
				startIndex++;
				string strAlarmTimeReceived = GetAlarmTime($"{alarm.AlarmTimeReceivedDays}", $"{alarm.AlarmTimeReceivedMillis}"); 
				string strAlarmTimeRemoved = GetAlarmTime($"{alarm.AlarmTimeRemovedDays}", $"{alarm.AlarmTimeRemovedMillis}"); 
				string strAlarmMessage = GetAlarmMessage($"{alarm.AlarmCode}", $"{alarm.AlarmIntValue}"); 
				string strBufferName = GenerateAlarmBufferName(alarm);
				AlarmHistoryGridItem alarmItem = new AlarmHistoryGridItem(startIndex, $"{alarm.AlarmCode}", strAlarmTimeReceived, strAlarmTimeRemoved, strAlarmMessage, strBufferName);
				alarmData.Add(alarmItem);

				// Only alarms that are in the current buffer and have no removal time ("---")
				// count as still pending for new-alarm detection.
				if (strBufferName.Contains((new MultiLanguageString(Resources.Resources.CurrentAlarmBuffer)).ToString()) && strAlarmTimeRemoved == "---")
				{
					m_OldAlarmHistory.Add(alarm.AlarmCode);
				}
			}

			return alarmData;
		}

		/// <summary>
		/// Builds "Nd:Hh:Mm:Ss" from a day count and a millisecond offset; for example days "3" and
		/// millis "3723000" give 3723 seconds, so "3d:1h:2m:3s". If millis cannot be parsed or is 0
		/// or less, "---" is returned. Only the time-of-day part of the DateTime is used, and the
		/// day part comes from the separate day string.
		/// </summary>
		private string GetAlarmTime(string alarmTimeReceivedDays, string alarmTimeReceivedMillis)
		{
			string alarmTime = "---";
			DateTime alarmDateTime = new DateTime();
			double millis;
			if (double.TryParse(alarmTimeReceivedMillis, out millis))
			{
				alarmDateTime = alarmDateTime.AddMilliseconds(millis);
			}

			if(millis > 0)
			{
				alarmTime = alarmTimeReceivedDays + "d:" + alarmDateTime.Hour.ToString() + "h:" + alarmDateTime.Minute.ToString() + "m:" + alarmDateTime.Second.ToString() + "s";
			}
			return alarmTime;
		}

		private string GetAlarmMessage(string code, string value)
		{
			// Builds the label key from the code; for example code "123" gives "lbl_0123" and
			// "12345" gives "lbl_12345". Only one zero is added, so "12" gives "lbl_012".
			string alarmLabelID = code.Length < s_MaxAlarmCodeLength ? "lbl_0" + code : "lbl_" + code;
			string alarmLabelDesc = alarmLabelID + "_infotext";
			string alarmMessage = "";
			if (m_ResMgr.GetString(alarmLabelID) != null)
			{
				alarmMessage = new MultiLanguageString(alarmLabelID, s_ResourceAssembly, m_ResMgr.BaseName).ToString();
				// When an "_infotext" entry exists for the label, the raw value is appended in
				// parentheses, for example "text(7)".
				if (m_ResMgr.GetString(alarmLabelDesc) != null)
				{
					alarmMessage = alarmMessage + "(" + value + ")";
				}
			}
			else
			{
				alarmMessage = s_MissingAlarmDescriptionMsg;
			}
			return alarmMessage;
		}

		private static MessageResult HandleDeleteHistoryMessageBox()
		{
			string messageBoxCoreText = new MultiLanguageString(Resources.Resources.MessageBox_DeleteMessageHistory_CoreText).ToString();
			string tooltipText = new MultiLanguageString(Resources.Resources.TooltipText_DeleteFaultHistory_Button).ToString();
			// The returned result carries both the Yes/No choice and the checkbox state, which
			// DelButton_Click reads afterwards.
			MessageResult messageResult = MessageBox.Show(messageBoxCoreText, null, tooltipText, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, null, string.Empty, true);
			return messageResult;
		}

		internal void InitiateDeleteMessageHistory()
		{
			// Writing 0 to this online symbol requests removal of the acknowledged faults; the
			// fault grid is then re-read after the wait.
			ConfigFacade.AccessOnlineSymbolData.WriteSymbolValue("v_p000952", 0);
			// It takes sometime for removing all the Ack'ed faults, hence update the data after sometime.
			System.Threading.Thread.Sleep(s_FaultAcknowledgeWaitTime);
			m_Faults.Refresh(GetFaultHistory());
		}

		private static void UpdateDelHisCheckBoxStatus(MessageResult messageResult)
		{
			// A null result, as passed on project open, or an unchecked box clears the flag, so
			// the confirmation is shown again.
			if (messageResult != null && messageResult.CheckedState)
			{
				s_DeleteHistoryCheckBoxState = true;
			}
			else
			{
				s_DeleteHistoryCheckBoxState = false;
			}
		}

		private void AttachToProjectOpened()
		{
			// Resolves the project manager from the working context; the handler stays attached
			// for the life of that manager.
			IPrimaryProjectManager primaryProjectManager = this.ConfigFacade.WorkingContext.DlcResolver.Get<IPrimaryProjectManager>();
			primaryProjectManager.ProjectOpened += new EventHandler<TiaProjectEventArgs>(this.OnProjectOpened);
		}

		private void GetToolTipInfo(Control control, MultiLanguageString tooltipInfo, MultiLanguageString tooltipText)
		{
			// Puts the info text into a cascading-tooltip XML body, which is parsed into the tip
			// shown on hover; the plain tooltip text is passed separately.
			string infoText = $"<?xml version=\"1.0\" encoding=\"utf-16\"?><CascadingTooltip><body><p>{tooltipInfo}</p></body></CascadingTooltip>";
			var info = TipInfoFactory.CreateTipInfo(infoText.CreateFromXml<CascadingToolTip>());
			new ToolTipInfo(tooltipText, info).AutoConnect(control);
		}

		private void OnAlarmGridSizeChanged(object sender, EventArgs e)
		{
			// A change in grid size re-runs the layout logic of the whole control.
			this.OnResize(e);
		}

		private void OnFaultGridSizeChanged(object sender, EventArgs e)
		{
			this.OnResize(e);
		}

		/// <summary>
		/// Deletes the Fault history when online
		/// </summary>
		private void DelButton_Click(object sender, EventArgs e)
		{
			// When the user earlier chose to skip the confirmation, deletion starts at once;
			// otherwise the checkbox state is stored whether the answer was Yes or No.
			if (!s_DeleteHistoryCheckBoxState)
			{
				MessageResult messageResult = HandleDeleteHistoryMessageBox();
				if (messageResult.MessageBoxDialogResult == MessageBoxDialogResult.Yes)
				{
					InitiateDeleteMessageHistory();
					UpdateDelHisCheckBoxStatus(messageResult);
				}
				else
				{
					UpdateDelHisCheckBoxStatus(messageResult);
				}
			}
			else
			{
				InitiateDeleteMessageHistory();
			}
		}

		private void OnProjectOpened(object sender, TiaProjectEventArgs e)
		{
			UpdateDelHisCheckBoxStatus(null);
		}

		private void ExpButton_Click(object sender, EventArgs e)
		{
			ExportUtilites exportUtilites = new ExportUtilites();
			string fileName = exportUtilites.GetFileName();
			// A null or empty name means the file dialog was cancelled, so nothing is written.
			if (string.IsNullOrEmpty(fileName))
			{
				return;
			}
			WriteParametersToCsv(fileName);
		}

		private void WriteParametersToCsv(string filePath)
		{
			// Exports what the grids currently show, not a fresh read from the device: one header
			// built from the configuration, then the fault body followed by the alarm body.
			GridInfo faultGridInfo = GridInfo.Create(faultGrid);
			GridInfo alarmGridInfo = GridInfo.Create(alarmGrid);
			CSVHeader alarmHistroyCsvHeader = new AlarmHistroyCsvHeader(ConfigFacade.ConfigObject);
			List<ICSVBody> aalarmHistroyCsvBodyList = new List<ICSVBody>() { new GridCSVBody(faultGridInfo.ColumnHeaders, faultGridInfo.ListData), new GridCSVBody(alarmGridInfo.ColumnHeaders, alarmGridInfo.ListData) };
			CSVExport csvExport = new CSVExport(alarmHistroyCsvHeader, aalarmHistroyCsvBodyList);
			bool isCompeleted = csvExport.Export(filePath);
			// A message is shown only when the export reports success; a failed export shows
			// nothing here.
			if (isCompeleted)
			{
				MessageBox.Show(new MultiLanguageString(Resources.Resources.ExportToCSVDone).ToString());
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			components = null;
			base.Dispose(disposing);
			// Child controls are disposed one by one after the base dispose.
			for (int i = 0; i < Controls.Count; i++)
			{
				Controls[i].Dispose();
			}
			//Timer Stop
			if (m_HistoryPageTimer != null)
			{
				// The tick handler is removed and the timer disabled before disposal; setting the
				// field to null makes the later null-conditional Start and Stop calls do nothing.
				m_HistoryPageTimer.Tick -= RefreshUITimerCallback;
				m_HistoryPageTimer.Enabled = false;
				m_HistoryPageTimer.Dispose();
				m_HistoryPageTimer = null;
			}
		}

		/// <summary>
		/// Designer-style setup: positions the two buttons in the top row, then the fault label and
		/// grid above the alarm label and grid, and wires the button click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmsHistoryCtl));
			this.delButton = new Siemens.Automation.UI.Controls.Button();
			this.expButton = new Siemens.Automation.UI.Controls.Button();
			this.faultGrid = new UserCtlPEGrid();
			this.alarmGrid = new UserCtlPEGrid();
			this.faultLabel = new Siemens.Automation.UI.Controls.Label();
			this.alarmLabel = new Siemens.Automation.UI.Controls.Label();
			this.SuspendLayout();
			// 
			// delButton
			// 
			this.delButton.Location = new System.Drawing.Point(22, 4);
			this.delButton.Name = "delButton";
			this.delButton.Size = new System.Drawing.Size(20, 20);
			this.delButton.TabIndex = 1;
			this.delButton.UseVisualStyleBackColor = true;
			this.delButton.Click += new System.EventHandler(this.DelButton_Click);
			// 
			// expButton
			// 
			this.expButton.IconNormal = IconResources.ICO_PE_TbExportList.ToBitmap();
			this.expButton.Location = new System.Drawing.Point(52, 4);
			this.expButton.Name = "expButton";
			this.expButton.Size = new System.Drawing.Size(20, 20);
			this.expButton.TabIndex = 2;
			this.expButton.UseVisualStyleBackColor = true;
			this.expButton.Click += new System.EventHandler(this.ExpButton_Click);
			this.delButton.IconNormal = IconResources.ICO_PE_ClearButton.ToBitmap();
			// 
			// faultGrid
			// 
			this.faultGrid.CustomizeUserCtlPEGrid();
			this.faultGrid.Location = new System.Drawing.Point(19, 49);
			this.faultGrid.Size = new System.Drawing.Size(980, 175);
			this.faultGrid.TabIndex = 3;
			// 
			// alarmGrid
			// 
			this.alarmGrid.CustomizeUserCtlPEGrid();
			this.alarmGrid.Location = new System.Drawing.Point(19, 260);
			this.alarmGrid.Name = "alarmGrid";
			this.alarmGrid.Size = new System.Drawing.Size(980, 175);
			this.alarmGrid.TabIndex = 4;
			// 
			// faultLabel
			// 
			this.faultLabel.LabelLines = LabelLine.None;
			this.faultLabel.Location = new System.Drawing.Point(19, 30);
			this.faultLabel.Name = "faultLabel";
			this.faultLabel.SchemaType = SchemaType.Default;
			this.faultLabel.Size = new System.Drawing.Size(82, 18);
			this.faultLabel.Style = LabelStyle.Normal;
			this.faultLabel.TabIndex = 5;
			this.faultLabel.Text = "label1";
			// 
			// alarmLabel
			// 
			this.alarmLabel.LabelLines = LabelLine.None;
			this.alarmLabel.Location = new System.Drawing.Point(19, 242);
			this.alarmLabel.Name = "alarmLabel";
			this.alarmLabel.SchemaType = SchemaType.Default;
			this.alarmLabel.Size = new System.Drawing.Size(82, 18);
			this.alarmLabel.Style = LabelStyle.Normal;
			this.alarmLabel.TabIndex = 6;
			this.alarmLabel.Text = "label2";
			// 
			// AlarmsHistoryCtl
			// 
			this.Controls.Add(this.delButton);
			this.Controls.Add(this.expButton);
			this.Controls.Add(this.alarmLabel);
			this.Controls.Add(this.faultLabel);
			this.Controls.Add(this.alarmGrid);
			this.Controls.Add(this.faultGrid);
			this.Name = "AlarmsHistoryCtl";
			this.Size = new System.Drawing.Size(1059, 445);
			this.ResumeLayout(false);
		}
	}
}
