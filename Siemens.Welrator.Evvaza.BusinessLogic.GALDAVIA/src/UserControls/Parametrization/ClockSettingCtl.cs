/*
 * A WinForms user control that shows the PC's local date, time and time zone beside a module's
 * date and time, and writes either the PC time or a hand-entered time to the module. Initialize
 * looks up the module clock symbol, starts a one-second thread-pool timer that refreshes the PC
 * fields on the UI thread, and calls StateChanged so the module fields match the online or offline
 * state. While online, ReadVariables reads the clock symbol cyclically, and each value change is
 * decoded from a days-plus-milliseconds-since-1970 pair into the module fields. The checkbox
 * chooses whether the written time comes from the PC fields or from the editable module fields,
 * and the button sends it through SymbolWriter. Dispose stops the timer, unhooks the symbol event
 * and ends the cyclic read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Win32;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Symbol = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization
{
	internal class ClockSettingCtl : UserControlBase, ICustomControlInitialize
	{

		/// <summary>
		/// Module clock symbol, set in InitializeSymbols; it stays null when Initialize gets null
		/// parameters, which is why DestroyUserControl checks it.
		/// </summary>
		private Symbol m_BGTime = null;
		/// <summary>
		/// Last system time zone seen; ReadClockCyclic compares its Id on every tick to detect a
		/// change.
		/// </summary>
		private Automation.UI.Win32.Kernel32.TimeZoneInformation m_timeZoneInfo;

		/// <summary>
		/// Fires ReadClockCyclic every 1000 ms on a thread-pool thread; created in Initialize and
		/// disposed in DestroyUserControl.
		/// </summary>
		private Timer m_Timer;

		private Siemens.Automation.UI.Controls.Panel panel1;
		private Siemens.Automation.UI.Controls.GroupBox group_PgPc;
		private Siemens.Automation.UI.Controls.GroupBox group_ModuleTime;
		private Siemens.Automation.UI.Controls.CheckBox chb_TimeFromPgToBg;
		private Siemens.Automation.UI.Controls.TimeZoneSetting timeZoneSetting1;
		private Siemens.Automation.UI.Controls.Button cmd_SetPcToBg;
		private Siemens.Automation.UI.Controls.DateEntryControl dat_PcDatum;
		private Siemens.Automation.UI.Controls.DateEntryControl dat_BgDatum;
		private Siemens.Automation.UI.Controls.DateEntryControl time_SettingPc;
		private Siemens.Automation.UI.Controls.DateEntryControl time_SettingBg;

		/// <summary>
		/// Bounds enforced by dat_BgDatum_ValueChanged, and only while the module date field is
		/// enabled.
		/// </summary>
		private static readonly DateTime MinAllowedDate = new DateTime(1984, 1, 1);
		private static readonly DateTime MaxAllowedDate = new DateTime(2037, 12, 31);

		#region Konstruktoren
		//==========================================================================

		/// <summary>Constructor for factory.</summary>
		/// <param name="factory">The factory</param>
		internal ClockSettingCtl(IUserControlFactory factory)
            : base(factory)
		{
			SuspendLayout();
            Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
			InitializeComponent();
		    BaseInit();
			ResumeLayout();
		}

		/// <summary>
		/// Constructor for the designer.
		/// </summary>
		internal ClockSettingCtl()
		{
			SuspendLayout();
		    Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this);
			InitializeComponent();
		    BaseInit();
			ResumeLayout();
		}

		//==========================================================================
		#endregion

		/// <summary>
		/// Dispose the Settings Dialog.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DestroyUserControl();
			}

			base.Dispose(disposing);
		}

		private void DestroyUserControl()
		{
			// The timer is disposed first so that no further ticks are queued against controls
			// that are being torn down.
			if (m_Timer != null)
			{
				m_Timer.Dispose();
				m_Timer = null;
			}

			List<Symbol> symbols = new List<Symbol>(2);

			if (m_BGTime != null)
			{
				symbols.Add(m_BGTime);
				m_BGTime.ValueChangedEvent -= BGTimeChanged;
			}

			// Called even with an empty list when Initialize never ran, so the symbol reader is
			// always told to stop.
			SymbolReader.EndReadCyclic(symbols);
		}

		internal override int HelpId
		{
			get { return 160003; }
		}

		void ICustomControlInitialize.Initialize(Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Automation.Basics.NameObjectCollection parameters)
		{
			if (parameters != null)
			{
				// All setup is skipped when parameters is null, leaving the timer and symbol
				// unset.
				baseInitialize(propertyContainer, parameters);

				InitializeSymbols();

				AdaptVertical();

				m_timeZoneInfo = TimeZoneSettingUtility.GetSystemTimeZoneInformation();
				// Due time 0 means the first tick can run before the PC fields below are assigned;
				// it is marshalled to the UI thread, so it cannot run at the same time as this
				// method.
				m_Timer = new Timer(ReadClockCyclic, null, 0, 1000);
				dat_PcDatum.Value = DateTime.Now;
				time_SettingPc.Value = DateTime.Now;
				if (timeZoneSetting1.SelectedValue != TimeZone.CurrentTimeZone)
				{
					timeZoneSetting1.SelectedValue = TimeZone.CurrentTimeZone;
				}

				// If the box was unchecked, this raises CheckedChanged, which makes the module
				// fields read-only so incoming module values are shown.
				chb_TimeFromPgToBg.Checked = true;
				time_SettingPc.Value = DateTime.UtcNow.ToLocalTime();
				dat_PcDatum.Value = DateTime.UtcNow.ToLocalTime();
				UpdateUiLanguage();

				// Null arguments make StateChanged apply the online or offline layout through the
				// checkbox handler before the base handler runs.
				StateChanged(null, null);
			}
		}

		protected override void StateChanged(object sender, StateEventArg e)
		{
			//time and date controls are changed ReadOnly property according to online/offline state
			chb_TimeFromPgToBg_CheckedChanged(null, null);
			base.StateChanged(sender, e);
		}

		protected override void ReadVariables()
		{
			// The module clock is only polled while online; offline, SetBgTimeEnabledState shows
			// the cleared fields instead.
			if (IsOnline)
			{
				IList<Symbol> symbols = new List<Symbol>(2);

				symbols.Add(m_BGTime);

				// An active cyclic read is ended before a new 1000 ms read is started, so the read
				// is restarted rather than started twice.
				if (Reading)
				{
					SymbolReader.EndReadCyclic(symbols);
				}

				SymbolReader.readCyclic(symbols, 1000);
			}

			base.ReadVariables();
		}

		//==========================================================================
		#region Helper
		//==========================================================================
		private void InitializeSymbols()
		{
			m_BGTime = Symbols.getSymbol(1, 3102);
			// This subscription is removed again in DestroyUserControl.
			m_BGTime.ValueChangedEvent += BGTimeChanged;
		}

		private void BGTimeChanged(object sender, EventArgs eventArgs)
		{
			// Values are only displayed while the module date field is read-only, so they do not
			// overwrite what the user is typing in manual mode.
			if (dat_BgDatum != null && dat_BgDatum.ReadOnly && m_BGTime.CurrentValue != null)
			{
				DateTime compareDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
				// Index 1 holds days since 1970-01-01 and index 0 holds milliseconds within the
				// day; for example, [3600000, 31] gives 1970-02-01 01:00:00.
				object[] currentValueAsArray = m_BGTime.CurrentValue as object[];
				compareDateTime = compareDateTime.AddDays(Convert.ToUInt32(currentValueAsArray[1]));
				compareDateTime = compareDateTime.AddMilliseconds(Convert.ToUInt32(currentValueAsArray[0]));
				// The date field is only reassigned when the calendar day differs, so updates
				// within the same day leave it untouched.
				if (dat_BgDatum.Value.Year != compareDateTime.Year ||
				    dat_BgDatum.Value.Month != compareDateTime.Month ||
				    dat_BgDatum.Value.Day != compareDateTime.Day)
				{
					dat_BgDatum.Value = compareDateTime;
				}

			    // The time field is skipped once it is disposed.
			    if (!time_SettingBg.IsDisposed)
			    {
			        time_SettingBg.Value = compareDateTime;
			    }
			}
		}

		private void UpdateUiLanguage()
		{
			// Localized captions replace the designer texts set in InitializeComponent.
			group_PgPc.Text = new MultiLanguageString("Text_PgPcTime", typeof(V90Resources)).ToString();
			group_ModuleTime.Text = new MultiLanguageString("Text_ModuleTime", typeof(V90Resources)).ToString();
			chb_TimeFromPgToBg.Text = new MultiLanguageString("Text_TakeFromPC", typeof(V90Resources)).ToString();
			cmd_SetPcToBg.Text = new MultiLanguageString("Text_Assume", typeof(V90Resources)).ToString();
		}

		#region UI Actions
		//==========================================================================

		private void ReadClockCyclic(object state)
		{
			// BeginInvoke needs a window handle, so ticks that arrive before the handle exists or
			// after disposal are dropped.
			if (IsDisposed || !IsHandleCreated)
			{
				return;
			}

			// The timer runs on a thread-pool thread; the controls are updated on the UI thread.
			if (InvokeRequired)
			{
				try
				{
					// The queued call re-enters this method on the UI thread, where InvokeRequired
					// is false, and the work below runs.
					BeginInvoke(new Action<object>(ReadClockCyclic), state);
				}
				catch (InvalidOperationException)
				{
					// The handle was destroyed between the check and the call.
				}
				return;
			}

			//Get current Default TimeZone and reset it so that we can get the latest TimeZone from system.
			typeof(TimeZone).GetField("currentTimeZone", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).SetValue(null, null);
			Automation.UI.Win32.Kernel32.TimeZoneInformation currentTimeZoneInfo = TimeZoneSettingUtility.GetSystemTimeZoneInformation();
			// When the system zone changes, the combo box is replaced by a new, disabled instance
			// at the same position after SetTimeZone, so the group shows the new zone.
			if (currentTimeZoneInfo.Id != m_timeZoneInfo.Id)
			{
				m_timeZoneInfo = currentTimeZoneInfo;
				TimeZoneSetting.SetTimeZone(currentTimeZoneInfo);
				group_PgPc.Controls.Remove(timeZoneSetting1);
				timeZoneSetting1 = new TimeZoneSetting();
				timeZoneSetting1.DisplayContextMenu = true;
				timeZoneSetting1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				timeZoneSetting1.FormattingEnabled = true;
				timeZoneSetting1.ImageList = null;
				timeZoneSetting1.ItemHeight = 12;
				timeZoneSetting1.Items.AddRange(new object[] { "(GMT+01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna" });
				timeZoneSetting1.Location = new Point(28, 26);
				timeZoneSetting1.MaxDropDownItems = 12;
				timeZoneSetting1.MultiLanguageText = null;
				timeZoneSetting1.Name = "timeZoneSetting1";
				timeZoneSetting1.Size = new System.Drawing.Size(338, 18);
				timeZoneSetting1.TabIndex = 1;
				timeZoneSetting1.Enabled = false;
				group_PgPc.Controls.Add(timeZoneSetting1);
			}

			DateTime pcDateTime = DateTime.UtcNow.ToLocalTime();
			
			// Same day-only comparison as in BGTimeChanged; the time field below is updated on
			// every tick.
			if (dat_PcDatum.Value.Year != pcDateTime.Year ||
			    dat_PcDatum.Value.Month != pcDateTime.Month ||
			    dat_PcDatum.Value.Day != pcDateTime.Day)
			{
				dat_PcDatum.Value = pcDateTime;
			}

			time_SettingPc.Value = pcDateTime;
		}

		//==========================================================================
		#endregion

		private void chb_TimeFromPgToBg_CheckedChanged(object sender, EventArgs e)
		{
			// Checked means the module fields only display values; unchecked makes them editable
			// so a manual time can be written. SetBgTimeEnabledState then applies the online or
			// offline rules on top.
			time_SettingBg.ReadOnly = chb_TimeFromPgToBg.Checked;
			dat_BgDatum.ReadOnly = chb_TimeFromPgToBg.Checked;
			SetBgTimeEnabledState(chb_TimeFromPgToBg.Checked);
		}

		private void SetBgTimeEnabledState(bool takeTimeFromPgToBg)
		{
			Color BackColor;
			// Offline, the checkbox and button are disabled, and the module fields are cleared,
			// disabled and given the read-only grid colour; the early return skips the
			// checkbox-dependent styling.
			if (IsOnline)
			{
				chb_TimeFromPgToBg.Enabled = true;
				cmd_SetPcToBg.Enabled = true;
				dat_BgDatum.ReadOnly = true;
				dat_BgDatum.Enabled = true;
				time_SettingBg.ReadOnly = true;
				time_SettingBg.Enabled = true;
			}
			else
			{
				chb_TimeFromPgToBg.Enabled = false;
				cmd_SetPcToBg.Enabled = false;
				ClearControls();
				BackColor = Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridReadonly;
				dat_BgDatum.ReadOnly = true;
				dat_BgDatum.Enabled = false;
				dat_BgDatum.BackColor = BackColor;
				time_SettingBg.ReadOnly = true;
				time_SettingBg.Enabled = false;
				time_SettingBg.BackColor = BackColor;
				return;
			}

			if (takeTimeFromPgToBg)
			{
				time_SettingBg.ReadOnly = true;
				time_SettingBg.Enabled = true;
				dat_BgDatum.ReadOnly = true;
				dat_BgDatum.Enabled = true;
				BackColor = Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly;
			}
			else
			{
				time_SettingBg.ReadOnly = false;
				time_SettingBg.Enabled = true;
				dat_BgDatum.ReadOnly = false;
				dat_BgDatum.Enabled = true;
				BackColor = Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridCellOnline;
			}

			dat_BgDatum.BackColor = BackColor;
			time_SettingBg.BackColor = BackColor;
		}

		//=============

		private void ClearControls()
		{
			// 1970-01-01 is the zero point of the module clock encoding decoded in BGTimeChanged.
			dat_BgDatum.Value = new DateTime(1970, 01, 01, 0, 0, 0, 0);
			time_SettingBg.Value = new DateTime(1970, 01, 01, 0, 0, 0, 0);
                    }

		private void dat_BgDatum_ValueChanged(object sender, EventArgs e)
                {
			// The clamp only applies while the field is enabled, so values set while it is
			// disabled, such as by ClearControls, are left as they are.
			if (dat_BgDatum.Value < MinAllowedDate && dat_BgDatum.Enabled)
                    {
				dat_BgDatum.Value = MinAllowedDate;
				dat_BgDatum.Refresh();
			}
			else if (dat_BgDatum.Value > MaxAllowedDate && dat_BgDatum.Enabled)
                    {
				dat_BgDatum.Value = MaxAllowedDate;
				dat_BgDatum.Refresh();
                    }
		}

		private void cmd_SetPcToBg_Click(object sender, EventArgs e)
		{
			// The write runs before the box is checked, so the checkbox state at click time
			// decides whether the PC fields or the manual fields are sent.
			SetPcTimeToModule();
			chb_TimeFromPgToBg.Checked = true;
		}


		private void SetPcTimeToModule()
		{
			Symbol BGTime = Symbols.getSymbol(1, 3101);
			Symbol PcTime = Symbols.getSymbol(1, 3103);
			DateTime actual;
			if (chb_TimeFromPgToBg.Checked)
			{
				// The date part comes from the date field and the time of day from the time field.
				actual = new DateTime(dat_PcDatum.Value.Year, dat_PcDatum.Value.Month, dat_PcDatum.Value.Day, time_SettingPc.Value.Hour, time_SettingPc.Value.Minute, time_SettingPc.Value.Second, time_SettingPc.Value.Millisecond);
			}
			else
			{
				actual = new DateTime(dat_BgDatum.Value.Year, dat_BgDatum.Value.Month, dat_BgDatum.Value.Day, time_SettingBg.Value.Hour, time_SettingBg.Value.Minute, time_SettingBg.Value.Second, time_SettingBg.Value.Millisecond);
			}

			DateTime compareDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			// Example: 1970-01-03 12:00:00.500 gives 2 days and a remainder of 43200500 ms.
			TimeSpan usedTime = actual.Subtract(compareDateTime);
			Int32 days = usedTime.Days;
			TimeSpan time = usedTime.Subtract(new TimeSpan(usedTime.Days, 0, 0, 0));
			// Written as [milliseconds, days], the same order in which BGTimeChanged reads the
			// value.
			BGTime.CurrentValue = new Object[] { time.TotalMilliseconds, days };
			PcTime.CurrentValue = 2;
			IList<Symbol> symbols = new List<Symbol>(2 + 1);
			// PcTime is queued before the clock symbol in the write list.
			symbols.Add(PcTime);
			symbols.Add(BGTime);
			symbols.Add(BGTime);
			SymbolWriter.WriteAsync(symbols);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Builds panel1 holding two groups: the PC group with read-only date and time fields and
		/// the time zone box, and the module group with initially disabled date and time fields,
		/// the checkbox and the button. It also wires the ValueChanged, CheckedChanged and Click
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClockSettingCtl));
			panel1 = new Siemens.Automation.UI.Controls.Panel();
			group_ModuleTime = new Siemens.Automation.UI.Controls.GroupBox();
			time_SettingBg = new Siemens.Automation.UI.Controls.DateEntryControl();
			dat_BgDatum = new Siemens.Automation.UI.Controls.DateEntryControl();
			cmd_SetPcToBg = new Siemens.Automation.UI.Controls.Button();
			chb_TimeFromPgToBg = new Siemens.Automation.UI.Controls.CheckBox();
			group_PgPc = new Siemens.Automation.UI.Controls.GroupBox();
			time_SettingPc = new Siemens.Automation.UI.Controls.DateEntryControl();
			dat_PcDatum = new Siemens.Automation.UI.Controls.DateEntryControl();
			timeZoneSetting1 = new Siemens.Automation.UI.Controls.TimeZoneSetting();
			panel1.SuspendLayout();
			group_ModuleTime.SuspendLayout();
			group_PgPc.SuspendLayout();
			SuspendLayout();
			//
			// panel1
			//
			panel1.Controls.Add(group_ModuleTime);
			panel1.Controls.Add(group_PgPc);
			panel1.Location = new System.Drawing.Point(0, 4);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(407, 200);
			panel1.TabIndex = 0;
			//
			// group_ModuleTime
			//
			group_ModuleTime.AccessibleName = "group_MsaaModuleTime";
			group_ModuleTime.Controls.Add(time_SettingBg);
			group_ModuleTime.Controls.Add(dat_BgDatum);
			group_ModuleTime.Controls.Add(cmd_SetPcToBg);
			group_ModuleTime.Controls.Add(chb_TimeFromPgToBg);
			group_ModuleTime.Location = new System.Drawing.Point(4, 102);
			group_ModuleTime.Name = "group_ModuleTime";
			group_ModuleTime.Size = new System.Drawing.Size(399, 92);
			group_ModuleTime.TabIndex = 1;
			group_ModuleTime.TabStop = false;
			group_ModuleTime.Text = "Module time";
			//
			// time_SettingBg
			//
			time_SettingBg.AccessibleName = "time_MsaaSettingBg";
			time_SettingBg.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			time_SettingBg.CalendarBackColor = System.Drawing.Color.FromArgb(175, 182, 228);
			time_SettingBg.CalendarForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			time_SettingBg.Enabled = false;
			time_SettingBg.ForceUTCDisplay = false;
			time_SettingBg.FormatString = Siemens.Automation.UI.Controls.DateEntryControlFormatPattern.LongTime;
			time_SettingBg.Location = new System.Drawing.Point(262, 28);
			time_SettingBg.Modified = false;
			time_SettingBg.Name = "time_SettingBg";
			time_SettingBg.ReadOnly = false;
			time_SettingBg.Size = new System.Drawing.Size(120, 19);
			time_SettingBg.TabIndex = 4;
			time_SettingBg.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			//
			// dat_BgDatum
			//
			dat_BgDatum.AccessibleName = "dat_MsaaBgDatum";
			dat_BgDatum.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			dat_BgDatum.CalendarBackColor = System.Drawing.Color.FromArgb(175, 182, 228);
			dat_BgDatum.CalendarForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			dat_BgDatum.Enabled = false;
			dat_BgDatum.EnableNoDateButton = false;
			dat_BgDatum.ForceUTCDisplay = false;
			dat_BgDatum.FormatString = Siemens.Automation.UI.Controls.DateEntryControlFormatPattern.LongDate;
			dat_BgDatum.Location = new System.Drawing.Point(27, 28);
			dat_BgDatum.Modified = false;
			dat_BgDatum.Name = "dat_BgDatum";
			dat_BgDatum.ReadOnly = false;
			dat_BgDatum.Size = new System.Drawing.Size(210, 19);
			dat_BgDatum.TabIndex = 3;
			dat_BgDatum.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			dat_BgDatum.ValueChanged += dat_BgDatum_ValueChanged;
			//
			// cmd_SetPcToBg
			//
			cmd_SetPcToBg.AccessibleName = "cmd_MsaaSetPcToBg";
			cmd_SetPcToBg.Location = new System.Drawing.Point(262, 62);
			cmd_SetPcToBg.Name = "cmd_SetPcToBg";
			cmd_SetPcToBg.Size = new System.Drawing.Size(120, 19);
			cmd_SetPcToBg.TabIndex = 2;
			cmd_SetPcToBg.Text = "Übernehmen";
			cmd_SetPcToBg.UseVisualStyleBackColor = true;
			cmd_SetPcToBg.Click += cmd_SetPcToBg_Click;
			//
			// chb_TimeFromPgToBg
			//
			chb_TimeFromPgToBg.AccessibleName = "chb_MsaaTimeFromPgToBg";
			chb_TimeFromPgToBg.AutoSize = true;
			chb_TimeFromPgToBg.Location = new System.Drawing.Point(27, 62);
			chb_TimeFromPgToBg.Name = "chb_TimeFromPgToBg";
			chb_TimeFromPgToBg.Size = new System.Drawing.Size(120, 19);
			chb_TimeFromPgToBg.TabIndex = 1;
			chb_TimeFromPgToBg.Text = "Take from PG/PC";
			chb_TimeFromPgToBg.UseVisualStyleBackColor = true;
			chb_TimeFromPgToBg.CheckedChanged += chb_TimeFromPgToBg_CheckedChanged;
			//
			// group_PgPc
			//
			group_PgPc.AccessibleName = "group_MsaaPgPc";
			group_PgPc.Controls.Add(time_SettingPc);
			group_PgPc.Controls.Add(dat_PcDatum);
			group_PgPc.Controls.Add(timeZoneSetting1);
			group_PgPc.Location = new System.Drawing.Point(3, 3);
			group_PgPc.Name = "group_PgPc";
			group_PgPc.Size = new System.Drawing.Size(400, 92);
			group_PgPc.TabIndex = 0;
			group_PgPc.TabStop = false;
			group_PgPc.Text = "PG/PC time:";
			//
			// time_SettingPc
			//
			time_SettingPc.AccessibleName = "time_MsaaSettingPc";
			time_SettingPc.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
			time_SettingPc.CalendarBackColor = System.Drawing.Color.FromArgb(175, 182, 228);
			time_SettingPc.CalendarForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			time_SettingPc.Enabled = true;
			time_SettingPc.ForceUTCDisplay = false;
			time_SettingPc.FormatString = Siemens.Automation.UI.Controls.DateEntryControlFormatPattern.LongTime;
			time_SettingPc.Location = new System.Drawing.Point(262, 58);
			time_SettingPc.Modified = false;
			time_SettingPc.Name = "time_SettingPc";
			time_SettingPc.ReadOnly = true;
			time_SettingPc.Size = new System.Drawing.Size(120, 19);
			time_SettingPc.TabIndex = 3;
			time_SettingPc.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			//
			// dat_PcDatum
			//
			dat_PcDatum.AccessibleName = "dat_MsaaPcDatum";
			dat_PcDatum.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
			dat_PcDatum.CalendarBackColor = System.Drawing.Color.FromArgb(175, 182, 228);
			dat_PcDatum.CalendarForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			dat_PcDatum.Enabled = true;
			dat_PcDatum.ForceUTCDisplay = false;
			dat_PcDatum.FormatString = Siemens.Automation.UI.Controls.DateEntryControlFormatPattern.LongDate;
			dat_PcDatum.Location = new System.Drawing.Point(28, 58);
			dat_PcDatum.Modified = false;
			dat_PcDatum.Name = "dat_PcDatum";
			dat_PcDatum.ReadOnly = true;
			dat_PcDatum.Size = new System.Drawing.Size(210, 19);
			dat_PcDatum.TabIndex = 2;
			dat_PcDatum.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			//
			// timeZoneSetting1
			//
			timeZoneSetting1.DisplayContextMenu = true;
			timeZoneSetting1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			timeZoneSetting1.Enabled = true;
			timeZoneSetting1.ReadOnly = true;
			timeZoneSetting1.FormattingEnabled = true;
			timeZoneSetting1.ImageList = null;
			timeZoneSetting1.ItemHeight = 12;
			timeZoneSetting1.Items.AddRange(new object[] { "(GMT+01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna" });
			timeZoneSetting1.Location = new System.Drawing.Point(28, 26);
			timeZoneSetting1.MaxDropDownItems = 12;
			timeZoneSetting1.MultiLanguageText = null;
			timeZoneSetting1.Name = "timeZoneSetting1";
			timeZoneSetting1.Size = new System.Drawing.Size(355, 18);
			timeZoneSetting1.TabIndex = 1;
			//
			// ClockSettingCtl
			//
			Controls.Add(panel1);
			Name = "TimeSettingsDialog";
			Size = new System.Drawing.Size(422, 209);
			panel1.ResumeLayout(false);
			group_ModuleTime.ResumeLayout(false);
			group_ModuleTime.PerformLayout();
			group_PgPc.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

	}
}
