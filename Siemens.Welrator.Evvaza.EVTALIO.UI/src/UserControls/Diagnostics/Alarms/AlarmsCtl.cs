/*
 * Shows the faults and alarms currently active on the online device in two grids, plus a button
 * that acknowledges faults by writing a symbol value. InitializeControls loads the localized
 * header texts and builds each grid through an AlarmViewData from rows made by GetActiveFaults and
 * GetActiveAlarms. Each of those reads also records that read's codes in m_OldActiveFaults or
 * m_OldActiveAlarms. When online, a timer passes those recorded codes to the helper class and
 * rebuilds only the grid whose check reports something new. The timer runs only while the hosting
 * editor frame is visible; offline, both grids stay empty and no timer exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms
{
    internal class AlarmsCtl : UserControlBase
    {
        #region Constants
        /// <summary>
        /// Assembly name handed to MultiLanguageString in GetMessage, together with
        /// m_ResMgr.BaseName, to resolve a message label.
        /// </summary>
        private readonly string s_ResourceAssembly = "Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults";
        /// <summary>
        /// Codes shorter than this get one extra "0" after "lbl_" in GetMessage.
        /// </summary>
        private readonly int s_MaxAlarmCodeLength = 5;
        /// <summary>
        /// Shown in the message column when the resource manager has no label for a code.
        /// </summary>
        private readonly string s_MissingAlarmDescriptionMsg = "No description found";
        /// <summary>
        /// Milliseconds AckButton_Click blocks before re-reading faults, so the device has time to
        /// process the acknowledge write.
        /// </summary>
        private const int s_FaultAcknowledgeWaitTime = 1000;
        #endregion

        #region Private members

        /// <summary>
        /// Wraps faultGrid and its row container; UpdateControlState reads Container.Count from it
        /// to enable the acknowledge button.
        /// </summary>
        internal AlarmViewData m_Faults;
        internal AlarmViewData m_Alarms;

        /// <summary>
        /// These eight header texts are filled in by InitializeControls before the AlarmViewData
        /// objects that take them are built.
        /// </summary>
        private string faultBuffer = "";
        private string faultCodeText = "";
        private string faultTimeStamp = "";
        private string faultMessage = "";
        private string alarmTimeStamp = "";
        private string alarmBuffer = "";
        private string alarmCodeText = "";
        private string alarmMessage = "";

        /// <summary>
        /// Created only when online at initialization, so every use checks for null.
        /// </summary>
        private System.Windows.Forms.Timer m_ActivePageTimer;
        /// <summary>
        /// Built during field initialization, so the AlarmsAndFaults assembly is loaded when the
        /// control is constructed; GetMessage uses it only to test whether a label exists.
        /// </summary>
        private System.Resources.ResourceManager m_ResMgr = new System.Resources.ResourceManager("Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults.Resources.AlarmsAndFaults", System.Reflection.Assembly.Load("Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults"));
        private AlarmsAndFaultsHelperClass m_AlarmsAndFaultsHelperClass;
        /// <summary>
        /// Codes from the latest GetActiveFaults or GetActiveAlarms call, compared by the helper on
        /// each timer tick; each read replaces the list.
        /// </summary>
        private ArrayList m_OldActiveFaults, m_OldActiveAlarms;

        private Siemens.Automation.UI.Controls.Button ackButton;
        private UserCtlPEGrid faultGrid;
        private Siemens.Automation.UI.Controls.Label faultLabel;
        private UserCtlPEGrid alarmGrid;
        private Siemens.Automation.UI.Controls.Label alarmLabel;
        #endregion

        #region Constructor
        internal AlarmsCtl()
        {
            // Layout is suspended so the DPI scaling settings and the designer setup are applied
            // together before one layout pass.
            SuspendLayout();
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleMode(this);
            InitializeComponent();
            ResumeLayout();
        }
        #endregion

        #region "Protected methods"
        /// <summary>
        /// Builds both grids before UpdateControlState and the tooltip setup, because
        /// UpdateControlState dereferences m_Faults.
        /// </summary>
        protected override void InitializeControls()
        {
            faultBuffer = new MultiLanguageString("FaultBuffer", typeof(Resources.Resources)).ToString();
            faultCodeText = new MultiLanguageString("FaultCode", typeof(Resources.Resources)).ToString();
            faultMessage = new MultiLanguageString("Message", typeof(Resources.Resources)).ToString();
            faultTimeStamp = new MultiLanguageString("FaultTime", typeof(Resources.Resources)).ToString();

            alarmBuffer = new MultiLanguageString("AlarmBuffer", typeof(Resources.Resources)).ToString();
            alarmCodeText = new MultiLanguageString("AlarmCode", typeof(Resources.Resources)).ToString();
            alarmMessage = new MultiLanguageString("Message", typeof(Resources.Resources)).ToString();
            alarmTimeStamp = new MultiLanguageString("AlarmTime", typeof(Resources.Resources)).ToString();

            // Runs before the timer starts, so m_OldActiveFaults and m_OldActiveAlarms are
            // non-null by the first tick.
            ArrayList faults = GetActiveFaults();
            m_Faults = new AlarmViewData(faultGrid, faults, faultBuffer, faultCodeText, faultMessage, faultTimeStamp);
            m_Faults.CreateGrid();
            faultGrid.SizeChanged += new EventHandler(OnFaultGridSizeChanged);

            ArrayList alarms = GetActiveAlarms();
            m_Alarms = new AlarmViewData(alarmGrid, alarms, alarmBuffer, alarmCodeText, alarmMessage, alarmTimeStamp);
            m_Alarms.CreateGrid();
            alarmGrid.SizeChanged += new EventHandler(OnAlarmGridSizeChanged);

            // Gives the button a grayscale copy of its normal icon to show while it is disabled.
            ackButton.IconDisabled = IconService.GrayScale(new ImageResource(IconResources.ICO_PE_InspAlTbAlarmQuitAll)).Bitmap();
            UpdateControlState();

            GetToolTipInfo(ackButton, new MultiLanguageString(Resources.Resources.TooltipInfo_FaultAcknowledge_Button), new MultiLanguageString(Resources.Resources.ToolTipText_FaultAcknowledge_Button));

            faultLabel.Text = new MultiLanguageString("FaultGridLabel", typeof(Resources.Resources)).ToString();
            alarmLabel.Text = new MultiLanguageString("AlarmGridLabel", typeof(Resources.Resources)).ToString();

            InitializeTimer();
            // Assigned after InitializeTimer has enabled the timer; ticks run on the UI thread, so
            // this assignment completes before any callback can use the helper.
            m_AlarmsAndFaultsHelperClass = new AlarmsAndFaultsHelperClass(ConfigFacade);
        }

        /// <summary>
        /// Acknowledge is offered only while the fault grid holds at least one row.
        /// </summary>
        private void UpdateControlState()
        {
            ackButton.Enabled = m_Faults.Container.Count > 0;
        }

        /// <summary>
        /// Starts polling when the editor frame becomes visible and stops it when hidden, so hidden
        /// pages do not query the device.
        /// </summary>
        protected override void ActiveEditor_VisibleChanged(object sender, System.EventArgs e)
        {
            IEditorFrame editorFrame = (IEditorFrame)sender;
            if (editorFrame.Visible)
            {
                if (m_ActivePageTimer != null)
                {
                    m_ActivePageTimer.Start();
                }
            }
            if (!editorFrame.Visible)
            {
                if (m_ActivePageTimer != null)
                {
                    m_ActivePageTimer.Stop();
                }
            }
        }



        /// <summary>
        /// Offline sessions get no timer at all; a second call while online does not create a
        /// second timer.
        /// </summary>
        private void InitializeTimer()
        {
            if (ConfigFacade.IsOnline)
            {
                if (m_ActivePageTimer == null)
                {
                    m_ActivePageTimer = new System.Windows.Forms.Timer();
                    m_ActivePageTimer.Tick += RefreshUiTimerCallback;
                    // Poll every 10 seconds.
                    m_ActivePageTimer.Interval = 10000;
                    m_ActivePageTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fault and alarm checks are independent, so a tick may rebuild one grid, both, or
        /// neither; only a fault refresh updates the button state.
        /// </summary>
        private void RefreshUiTimerCallback(object sender, EventArgs e)
        {
            if (m_AlarmsAndFaultsHelperClass.CheckIfAnyNewFaultCreated(m_OldActiveFaults))
            {
                m_Faults.Refresh(GetActiveFaults());
                UpdateControlState();
            }
            if (m_AlarmsAndFaultsHelperClass.CheckIfAnyNewAlarmCreated(m_OldActiveAlarms))
            {
                m_Alarms.Refresh(GetActiveAlarms());
            }
        }

        /// <summary>
        /// Returns one AlarmGridItem per active fault, numbered from 1 in the order the device
        /// returns them.
        /// </summary>
        private ArrayList GetActiveFaults()
        {
            ArrayList resultCollection = new ArrayList();
            // Reset before the online check, so offline the recorded fault list is empty rather
            // than stale.
            m_OldActiveFaults = new ArrayList();
            if (!ConfigFacade.IsOnline)
            {
                return resultCollection;
            }
            else
            {
                // Reads the fault list from the device through the online symbol access.
                List<Fault> faults = ConfigFacade.AccessOnlineSymbolData.GetActiveFaults();

                int number = 0;
                foreach (Fault currentFault in faults)
                {
                    number++;
                    // Days and milliseconds are converted to strings here and parsed again in
                    // GetFormattedTime.
                    string timestamp = GetFormattedTime(currentFault.FaultTimeReceivedDays.ToString(), currentFault.FaultTimeReceivedMillis.ToString());
                    string message = GetMessage(currentFault.FaultCode.ToString(), currentFault.FaultIntValue.ToString());

                    // Buffer column text is the localized word for fault followed by the fault's
                    // index, for example "Fault 3".
                    string bufferText = string.Format("{0} {1}", new MultiLanguageString(Resources.Resources.Fault), currentFault.FaultIndex);

                    AlarmGridItem faultGridItem = new AlarmGridItem(number, currentFault.FaultCode.ToString(), timestamp, message, bufferText);
                    resultCollection.Add(faultGridItem);
                    m_OldActiveFaults.Add(currentFault.FaultCode);
                }

                return resultCollection;
            }
        }


        /// <summary>
        /// Runs the base dispose first, then disposes each child control and finally detaches and
        /// disposes the timer so no tick reaches a disposed control.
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

            // Cleared even when not disposing, so the container is never disposed twice.
            components = null;

            base.Dispose(disposing);

            // Child controls are disposed explicitly after the base dispose.
            for (int i = 0; i < Controls.Count; i++)
            {
                ((Control)Controls[i]).Dispose();
            }

            if (m_ActivePageTimer != null)
            {
                m_ActivePageTimer.Tick -= RefreshUiTimerCallback;
                m_ActivePageTimer.Enabled = false;
                m_ActivePageTimer.Dispose();
                m_ActivePageTimer = null;
            }
        }

        /// <summary>
        /// Same pattern as GetActiveFaults, but reads alarms, uses ActiveAlarmIndex for the buffer
        /// text and records codes in m_OldActiveAlarms.
        /// </summary>
        private ArrayList GetActiveAlarms()
        {
            ArrayList resultCollection = new ArrayList();
            m_OldActiveAlarms = new ArrayList();
            if (!ConfigFacade.IsOnline)
            {
                return resultCollection;
            }
            else
            {
                List<Alarm> alarms = ConfigFacade.AccessOnlineSymbolData.GetActiveAlarms();

                int number = 0;
                foreach (Alarm currentAlarm in alarms)
                {
                    number++;
                    string timestamp = GetFormattedTime(currentAlarm.AlarmTimeReceivedDays.ToString(), currentAlarm.AlarmTimeReceivedMillis.ToString());
                    string message = GetMessage(currentAlarm.AlarmCode.ToString(), currentAlarm.AlarmIntValue.ToString());

                    string bufferText = string.Format("{0} {1}", new MultiLanguageString(Resources.Resources.Alarm), currentAlarm.ActiveAlarmIndex.ToString());

                    AlarmGridItem alarmGridItem = new AlarmGridItem(number, currentAlarm.AlarmCode.ToString(), timestamp, message, bufferText);
                    resultCollection.Add(alarmGridItem);
                    m_OldActiveAlarms.Add(currentAlarm.AlarmCode);
                }

                return resultCollection;
            }
        }

        /// <summary>
        /// Builds "Dd:Hh:Mm:Ss" text. For example, days "6" with millis "16245000" gives 16245 s,
        /// which is 4 h 30 m 45 s, so the result is "6d:4h:30m:45s".
        /// </summary>
        private string GetFormattedTime(string timeReceivedDays, string timeReceivedMillis)
        {
            // Starts at DateTime.MinValue midnight. Only Hour, Minute and Second are read, so
            // millisecond values of a day or more wrap past 24 hours, and an unparsable value
            // leaves "0h:0m:0s".
            DateTime time = new DateTime();
            double millis;

            if (Double.TryParse(timeReceivedMillis, out millis))
            {
                time = time.AddMilliseconds(millis);
            }
            // format DDD:hh:mm:ss eg. 6d:4h:0m:45s
            return timeReceivedDays + "d:" + time.Hour.ToString() + "h:" + time.Minute.ToString() + "m:" + time.Second.ToString() + "s";
        }

        private string GetMessage(string code, string value)
        {
            // Code "6001" (4 characters) becomes "lbl_06001", code "60012" becomes "lbl_60012",
            // and "123" becomes "lbl_0123", since only one zero is added.
            string alarmCodeLabel = code.Length < s_MaxAlarmCodeLength ? "lbl_0" + code : "lbl_" + code;
            // alarms and faults with value are additionally identified like: "60012_infotext"
            string alarmCodeTextLabel = alarmCodeLabel + "_infotext";

            string message = "";
            // A label that exists is resolved as localized text; an absent one falls back to the
            // fixed English message.
            if (m_ResMgr.GetString(alarmCodeLabel) != null)
            {
                message = new MultiLanguageString(alarmCodeLabel, s_ResourceAssembly, m_ResMgr.BaseName).ToString();
                // When a matching "_infotext" entry exists, the raw value is appended with no
                // space, for example "text(7)".
                if (m_ResMgr.GetString(alarmCodeTextLabel) != null)
                {
                    message = message + "(" + value + ")";
                }
            }
            else
            {
                // there are cases when no description found for the alarm
                message = s_MissingAlarmDescriptionMsg;
            }
            return message;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// acknowledge faults
        /// </summary>
        protected void AckButton_Click(object sender, EventArgs e)
        {
            // Writes 1 to the acknowledge symbol; the fault grid is then re-read after the fixed
            // wait.
            ConfigFacade.AccessOnlineSymbolData.WriteSymbolValue("v_p003981", 1);
            Thread.Sleep(s_FaultAcknowledgeWaitTime);
            m_Faults.Refresh(GetActiveFaults());
        }

        /// <summary>
        /// Both grid size handlers re-run this control's resize handling so the layout follows grid
        /// size changes.
        /// </summary>
        private void OnAlarmGridSizeChanged(object sender, EventArgs e)
        {
            OnResize(e);
        }

        private void OnFaultGridSizeChanged(object sender, EventArgs e)
        {
            OnResize(e);
        }

        /// <summary>
        /// Wraps the localized info text in CascadingTooltip XML, parses it into a tip, and
        /// attaches it with the short tooltip text to the given control.
        /// </summary>
        private void GetToolTipInfo(Control control, MultiLanguageString tooltipInfo, MultiLanguageString tooltipText)
        {
            string toolTip = string.Format(
                @"<?xml version=""1.0"" encoding=""utf-16""?>" +
                @"<CascadingTooltip>" +
                @"<body>" +
                @"<p>{0}</p>" +
                @"</body></CascadingTooltip>",
                tooltipInfo);

            // CreateFromXml parses the formatted string, so tooltipInfo is inserted into the XML
            // without escaping.
            TipInfo tipInfo = TipInfoFactory.CreateTipInfo(toolTip.CreateFromXml<CascadingToolTip>());

            var toolTipInfo = new ToolTipInfo(tooltipText, tipInfo);
            toolTipInfo.AutoConnect(control);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Places the button, both labels and both grids; the label texts set here are replaced in
        /// InitializeControls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmsCtl));
            ackButton = new Siemens.Automation.UI.Controls.Button();
            faultGrid = new UserCtlPEGrid();
            faultLabel = new Siemens.Automation.UI.Controls.Label();
            alarmGrid = new UserCtlPEGrid();
            alarmLabel = new Siemens.Automation.UI.Controls.Label();
            SuspendLayout();
            // 
            // ackButton
            // 
            ackButton.Location = new Point(22, 4);
            ackButton.Name = "ackButton";
            ackButton.Size = new Size(20, 20);
            ackButton.TabIndex = 1;
            ackButton.UseVisualStyleBackColor = true;
            ackButton.IconNormal = IconResources.ICO_PE_InspAlTbAlarmQuitAll.ToBitmap();
            ackButton.Enabled = false;
            ackButton.ShowIcon = default(ShowIcon);
            ackButton.Click += new EventHandler(AckButton_Click);
            // 
            // faultLabel
            // 
            faultLabel.LabelLines = LabelLine.Bottom;
            faultLabel.Location = new Point(19, 30);
            faultLabel.Name = "faultLabel";
            faultLabel.SchemaType = default(SchemaType);
            faultLabel.Size = new Size(82, 18);
            faultLabel.Style = default(LabelStyle);
            faultLabel.TabIndex = 4;
            faultLabel.Text = "label1";
            // 
            // alarmLabel
            // 
            alarmLabel.LabelLines = LabelLine.Bottom;
            alarmLabel.Location = new Point(19, 242);
            alarmLabel.Name = "alarmLabel";
            alarmLabel.SchemaType = default(SchemaType);
            alarmLabel.Size = new Size(82, 18);
            alarmLabel.Style = default(LabelStyle);
            alarmLabel.TabIndex = 5;
            alarmLabel.Text = "label2";
            // 
            // faultGrid
            // 
            faultGrid.CustomizeUserCtlPEGrid();
            faultGrid.Location = new Point(19, 49);
            faultGrid.Name = "faultGrid";
            faultGrid.Size = new Size(993, 175);
            faultGrid.TabIndex = 2;
            // 
            // alarmGrid
            // 
            alarmGrid.CustomizeUserCtlPEGrid();
            alarmGrid.Location = new Point(19, 260);
            alarmGrid.Name = "alarmGrid";
            alarmGrid.Size = new Size(993, 175);
            alarmGrid.TabIndex = 3;
            // 
            // AlarmsCtl
            // 
            Controls.Add(ackButton);
            Controls.Add(faultLabel);
            Controls.Add(faultGrid);
            Controls.Add(alarmLabel);
            Controls.Add(alarmGrid);
            Name = "AlarmsCtl";
            Size = new Size(1059, 445);
            ResumeLayout(false);
        }
        #endregion
    }
}
