/*
 * Shows the drive's current faults and warnings in two grids, and sends an acknowledge command for
 * faults. ICustomControlInitialize.Initialize sets things up in order: first the symbols, which
 * are two indicator symbols and two sets of array parameters, then the grids, then the button
 * state. ReadVariables reads both parameter sets once and polls the two indicators every 1000 ms.
 * When an indicator value changes, its parameter set is read again. Each symbol in a set raises a
 * value event, and once every symbol in the set has a value, BuildAlarms or BuildWarnings turns
 * the 8-slot arrays into AlarmGridItem rows and refreshes its AlarmViewData. Dispose detaches
 * these handlers and stops polling before it disposes the views.
 */
using System;
using System.Drawing;
using System.Collections;
using Siemens.Automation.UI.Controls.Grid;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Automation.UI.Dpi;
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Alarms
{
	/// <summary>
	/// error/warning control displayed in the motion control panel  
	/// </summary>
	internal class AlarmsCtl : UserControlBase, ICustomControlInitialize
	{
		#region class members
		/// <summary>
		/// Holds the rows of the fault grid. It is null before InitializeGrids and again after
		/// Dispose, and both indicator handlers test it for that reason.
		/// </summary>
		private AlarmViewData m_Alarms;
		/// <summary>
		/// BuildAlarms replaces this list on each rebuild and never clears it in place. The
		/// starting capacity of 8 matches the number of slots in each parameter array.
		/// </summary>
		private ArrayList m_AlarmContainer = new ArrayList( 8 );

		private AlarmViewData m_Warnings;
		private ArrayList m_WarningContainer = new ArrayList( 8 );

		/// <summary>
		/// Polled every 1000 ms by ReadVariables. Their values are only compared with the last
		/// value seen, and are not shown anywhere.
		/// </summary>
		private Symbol m_ErrorIndicator;
		private Symbol m_WarningIndicator;

		/// <summary>
		/// The order of these lists matters only to the header tooltips, which pick entries by
		/// position. The build methods match entries by ParameterNumber.
		/// </summary>
		private System.Collections.Generic.List<Symbol> m_ErrorParameters;
		private System.Collections.Generic.List<Symbol> m_WarningParameters;

		/// <summary>
		/// Both start at 0, so an indicator whose first value is 0 starts no reread. ReadVariables
		/// reads both parameter sets directly, which covers that first view.
		/// </summary>
		private uint m_OldErrorIndicatorValue;
		private uint m_OldWarningIndicatorValue;

		private string m_NoWarningsText;
		private string m_NoErrorsText;

		/// <summary>
		/// The keys are the localized column captions. These are the same strings that are handed
		/// to AlarmViewData as column names and compared with ColumnIdentifier in the header
		/// tooltip handlers.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, ushort> m_AlarmColumnToParameterMapping;
		private System.Collections.Generic.Dictionary<string, ushort> m_WarningColumnToParameterMapping;

		/// <summary>
		/// Each caption serves as both header text and column identifier. The time and message
		/// captions of the two grids come from the same resources, so they are equal strings. Each
		/// header handler only compares against the columns of its own grid.
		/// </summary>
		private String errorTimeStamp = "";
		private String errorMessage = "";
		private String errorCodeText = "";
		private String warningCodeText = "";
		private String warningTimeStamp = "";
		private String warningMessage = "";

		#endregion

		#region Constructor

        /// <summary>
        /// Layout is suspended while DPI scaling is applied and the designer controls are created,
        /// so layout runs once, at ResumeLayout. Grids and symbols are not set up here; that waits
        /// for ICustomControlInitialize.Initialize.
        /// </summary>
        internal AlarmsCtl(IUserControlFactory factory)
            : base(factory)
        {
            this.SuspendLayout();
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            InitializeComponent();
            BaseInit();
            this.ResumeLayout();
        }

		/// <summary>
		/// Same as the factory constructor, but without the DPI scaling calls and without
		/// suspending layout.
		/// </summary>
		internal AlarmsCtl()
			:base()
		{
			InitializeComponent();
			BaseInit();
		}

		#endregion

		#region initialization of grids

		/// <summary>
		/// Runs only after InitializeSymbols, because the tooltip handlers hooked here index the
		/// parameter lists. It loads all captions before creating the views, since the captions
		/// become the column identifiers.
		/// </summary>
		private void InitializeGrids()
		{
			// alarms
			
            m_NoErrorsText = new Siemens.Automation.Basics.MultiLanguageString("Text_NoErrors",  typeof(V90Resources)).ToString();

            errorTimeStamp = new Siemens.Automation.Basics.MultiLanguageString("Text_MsgDateAndTime", typeof(V90Resources)).ToString();
            errorMessage = new Siemens.Automation.Basics.MultiLanguageString("Text_MsgEvent", typeof(V90Resources)).ToString();
            errorCodeText = new Siemens.Automation.Basics.MultiLanguageString("Text_ErrorCode", typeof(V90Resources)).ToString();

        //----------------------------------------------------

		m_NoWarningsText = new Siemens.Automation.Basics.MultiLanguageString("Text_NoWarnings", typeof(V90Resources)).ToString();

        warningCodeText = new Siemens.Automation.Basics.MultiLanguageString("Text_WarningCode", typeof(V90Resources)).ToString();
        warningTimeStamp = new Siemens.Automation.Basics.MultiLanguageString("Text_MsgDateAndTime", typeof(V90Resources)).ToString();
        warningMessage = new Siemens.Automation.Basics.MultiLanguageString("Text_MsgEvent", typeof(V90Resources)).ToString();
           
			// Mapping generates for business logix alarm arrays
			m_AlarmColumnToParameterMapping = new System.Collections.Generic.Dictionary<string, ushort>();
			// This entry is written again below with the same value after the grid has been
			// created.
			m_AlarmColumnToParameterMapping[errorCodeText] = 0x3B3;
			
            // The view starts with an empty row list. CreateGrid builds the columns, and the rows
            // arrive later through Refresh in BuildAlarms.
            m_Alarms = new AlarmViewData(errorCodeText, alarmGrid, new ArrayList(), errorTimeStamp, errorMessage);

			m_Alarms.CreateGrid();

			// Mapping generates for business logix alarm arrays
			m_AlarmColumnToParameterMapping[errorCodeText] = 0x3B3;
			m_AlarmColumnToParameterMapping[errorTimeStamp] = 0x3B4;
			// The message column maps to the same parameter as the code column, because the text
			// is derived from the code.
			m_AlarmColumnToParameterMapping[errorMessage] = 0x3B3;

			((IGrid)alarmGrid.ColumnHeader).ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(OnAlarmHeaderToolTipInfoRequest);
           	alarmGrid.Body.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(OnAlarmBodyToolTipInfoRequest);

            alarmGrid.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            alarmGrid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
            alarmGrid.GridLayout.GridBorder = true;
            // Any change in grid size is passed on to OnResize, so the control lays itself out
            // again when a grid changes size.
            alarmGrid.SizeChanged += OnAlarmGridSizeChanged;
           
			button1.Text = new Siemens.Automation.Basics.MultiLanguageString ("Text_QuitErrors", typeof(V90Resources)).ToString();	
			// The disabled icon is a grayscale copy of the same image used for the normal state.
			button1.IconDisabled = IconService.GrayScale(new Siemens.Automation.Basics.ImageResource( V90Resources.ICO_PE_InspAlTbAlarmQuitAll)).Bitmap();
			button1.IconNormal = V90Resources.ICO_PE_InspAlTbAlarmQuitAll.ToBitmap();
			button1.ShowIcon = ShowIcon.Never;
			// This is only a first value. StateChanged, which Initialize calls right after this
			// method, also takes into account whether the checked symbol is read-only.
			button1.Enabled = IsOnline;

			// warnings

			m_Warnings = new AlarmViewData(warningCodeText, warningGrid, new System.Collections.ArrayList(), warningTimeStamp, warningMessage);

			m_Warnings.CreateGrid();		

			// Mapping generates for business logix alarm arrays
			m_WarningColumnToParameterMapping = new System.Collections.Generic.Dictionary<string, ushort>();
			// The warning mapping has the same shape as the fault mapping: the message column
			// shares the code column's parameter.
			m_WarningColumnToParameterMapping[warningCodeText] = 0x83E;
			m_WarningColumnToParameterMapping[warningTimeStamp] = 0x84B;
			m_WarningColumnToParameterMapping[warningMessage] = 0x83E;

			((IGrid)warningGrid.ColumnHeader).ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(OnWarningHeaderToolTipInfoRequest);
           	warningGrid.Body.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(OnWarningBodyToolTipInfoRequest);

            warningGrid.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            warningGrid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
            warningGrid.GridLayout.GridBorder = true;
            warningGrid.SizeChanged += OnWarningGridSizeChanged;
			
			// The labels get localized text here, replacing the placeholder text set by the
			// designer.
			errorLabel.Text = new Siemens.Automation.Basics.MultiLanguageString ("Text_Faults", typeof(V90Resources)).ToString();
			warningLabel.Text = new Siemens.Automation.Basics.MultiLanguageString ("Text_Warnings", typeof(V90Resources)).ToString();
		}

		#endregion

		#region online handling

		private void ErrorOnlineValueChanged(object sender, EventArgs e)
		{
			// Returning early keeps a value that arrives before InitializeGrids, or after Dispose,
			// from starting a read.
			if (m_Alarms == null)
			{
				return;
			}

			// The indicator's value only serves as a change marker. The full parameter arrays are
			// read again only when it differs from the last value seen, which avoids a read on
			// every cyclic update.
			uint validIndex = Convert.ToUInt32(m_ErrorIndicator.CurrentValue);

			if (m_OldErrorIndicatorValue != validIndex)
			{
				m_OldErrorIndicatorValue = validIndex;
				// The read completes asynchronously. Its results come back symbol by symbol
				// through ErrorOnlineResultReceived.
				SymbolReader.readAsync(m_ErrorParameters);
			}			
		}

		private void WarningOnlineValueChanged(object sender, EventArgs e)
		{			
			// This checks m_Alarms, not m_Warnings. Both are created together in InitializeGrids,
			// so the check only guards against events that arrive before the grids exist.
			if (m_Alarms == null)
			{
				return;
			}

			uint validIndex = Convert.ToUInt32(m_WarningIndicator.CurrentValue);

			if (m_OldWarningIndicatorValue != validIndex)
			{
				m_OldWarningIndicatorValue = validIndex;
				// The results come back through WarningOnlineResultReceived, one symbol at a time.
				SymbolReader.readAsync(m_WarningParameters);
			}	
		}

		/// <summary>
		/// Copies the six warning arrays by parameter number into local snapshots, then builds at
		/// most 8 rows. Symbols with a parameter number not listed in the switch are ignored.
		/// </summary>
		private void BuildWarnings()
		{
			int index = 0;

			object[] times = null;
			object[] removedMsCounters = null;
			object[] codes = null;
			object[] values = null;
			object[] dayCounters = null;
			object[] msCounters = null;
			
			foreach (Symbol tempSymbol in m_WarningParameters)
			{
				if (tempSymbol.CurrentValue != null)
				{
					switch(tempSymbol.ParameterNumber)
					{
						case 0x83E:
							codes = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(codes, 0);
						break;

						case 0x84B:
							msCounters = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(msCounters, 0);
						break;

						case 0x84C:
							times = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(times, 0);
						break;

						case 0x84D:
							removedMsCounters = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(removedMsCounters, 0);
						break;

						case 0x861:
							dayCounters = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(dayCounters, 0);
						break;

						case 0x856:
							values = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(values, 0);
						break;
					}
				}
			}

			index = 0;
			// The list is created with capacity 0 and grows as rows are added.
			m_WarningContainer = new ArrayList(index);

			// Each parameter array holds 8 slots, so rows are read from index 0 to 7. This loop
			// assumes that all six warning arrays were filled by the read. A parameter whose
			// CurrentValue was null leaves its array null, and indexing that array throws.
			for (int i = 0; i < 8; i++)
			{
				// A warning is listed only while its removed-time counter is 0. Slots with a
				// nonzero counter are skipped, and the loop goes on to the next slot.
				if (Convert.ToUInt32(removedMsCounters[i]) == 0)
				{
					// A code of 0 marks the first unused slot, so the scan stops there. Any slots
					// after the first zero code are never shown.
					if (Convert.ToUInt16(codes[i]) == 0)
					{
						break;
					}
					string mainText;
					string additionalText;

					DOTypeDescription description = Symbols.getSymbolDescriptions()[Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.DOType.DOSERVO];
					
					// The array named times is not used for the time column. It goes into getText
					// as an int, along with the float from values. The time shown comes from
					// msCounters and dayCounters.
					description.AlarmDescriptions.getText(Convert.ToUInt16(codes[i]), Convert.ToInt32(times[i]), Convert.ToSingle(values[i]), out mainText, out additionalText);

					// The code is stored as a plain decimal string. The body tooltip handlers
					// parse it back with Convert.ToUInt16, so it must stay in that form.
					string code = ((UInt16)Convert.ToUInt16(codes[i])).ToString();
					string time = FormatTime(Convert.ToUInt32(msCounters[i]), Convert.ToUInt32(dayCounters[i]));

					// The row number is the slot number counted from 1, so skipped slots leave
					// gaps. For example, if slot 0 has been removed and slot 1 is active, the only
					// row is numbered 2.
					m_WarningContainer.Add(new AlarmGridItem(i + 1, code, time, mainText));
				}
			}

			// This is the same placeholder rule as for faults. It gives one row with empty code
			// and time, and the no-warnings text.
			if (m_WarningContainer.Count == 0)
			{
				m_WarningContainer = new ArrayList(1);
				m_WarningContainer.Add(new AlarmGridItem(1, "", "", m_NoWarningsText));
			}
			// The view receives the new list instance. m_WarningContainer is replaced on every
			// rebuild, not changed in place.
			m_Warnings.Refresh(m_WarningContainer);
		}

		/// <summary>
		/// Builds the fault rows in the same way as BuildWarnings, but from five parameter arrays.
		/// The arrays are matched by parameter number, so their order in m_ErrorParameters does not
		/// matter here.
		/// </summary>
		private void BuildAlarms()
		{
			int index = 0;

			object[] times = null;
			object[] codes = null;
			object[] values = null;
			object[] dayCounters = null;
			object[] msCounters = null;

			foreach (Symbol tempSymbol in m_ErrorParameters)
			{
				if (tempSymbol.CurrentValue != null)
				{
					switch(tempSymbol.ParameterNumber)
					{
						case 0x3B3:
							codes = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(codes, 0);
						break;

						case 0x3B4:
							msCounters = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(msCounters, 0);
						break;

						case 0x3B5:
							times = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(times, 0);
						break;

						case 0x855:
							values = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(values, 0);
						break;

						case 0x852:
							dayCounters = new object[tempSymbol.CurrentValues.Length];
							tempSymbol.CurrentValues.CopyTo(dayCounters, 0);
						break;
					}
				}
			}

			index = 0;
			m_AlarmContainer = new ArrayList(index);

			// Faults use the same 8-slot layout as warnings. There is no removed-time array here,
			// so every slot up to the first zero code is shown.
			for (int i = 0; i < 8; i++)
			{
				if (Convert.ToUInt16(codes[i]) == 0)
				{
					break;
				}	
				string mainText;
				string additionalText;
				DOTypeDescription description = Symbols.getSymbolDescriptions()[Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.DOType.DOSERVO];
				// As in the warnings, the int from times and the float from values feed the text
				// lookup, while the time column uses the ms and day counters.
				description.AlarmDescriptions.getText(Convert.ToUInt16(codes[i]), Convert.ToInt32(times[i]), Convert.ToSingle(values[i]), out mainText, out additionalText);
				string code = ((UInt16)Convert.ToUInt16(codes[i])).ToString();
				string time = FormatTime(Convert.ToUInt32(msCounters[i]), Convert.ToUInt32(dayCounters[i]));
			    // The fault row shows the main and additional texts joined with nothing between
			    // them. The warning row above shows only the main text.
			    m_AlarmContainer.Add(new AlarmGridItem(i + 1, code, time, mainText + additionalText));
			}

			// If no slot was listed, a single placeholder row with empty code and time keeps the
			// grid from being blank. The body tooltip handler skips rows whose code is "", so this
			// row gets no tooltip.
			if (m_AlarmContainer.Count == 0)
			{
				m_AlarmContainer = new ArrayList(1);
				m_AlarmContainer.Add(new AlarmGridItem(1, "", "", m_NoErrorsText));
			}
			// The fault view is given the freshly built list; the old list is simply dropped.
			m_Alarms.Refresh(m_AlarmContainer);
		}

		/// <summary>
		/// Builds a time from a day count since 1970-01-01 plus milliseconds into that day. For
		/// example, day 1 with 3 723 004 ms gives 01/02/1970 01:02:03:4. A result of exactly
		/// 1970-01-01 00:00 means both counters are 0, and it returns "" so unset slots show no
		/// time.
		/// </summary>
		private string FormatTime(uint timeMs, uint timeDay)
		{
			DateTime jan1_1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			// The day count is added before the milliseconds. A millisecond value above one day
			// carries over into the following days.
			DateTime dt = jan1_1970.AddDays(timeDay);
			dt = dt.AddMilliseconds(timeMs);
			if (dt == jan1_1970)
			{
				return "";
			}
			// The milliseconds are appended without zero padding, so 4 ms appears as ":4" and not
			// ":004".
			return dt.ToString(CultureInfo.InvariantCulture) + ":" + dt.Millisecond;
		}

		/// <summary>
		/// Each parameter symbol raises this event on its own. The table is rebuilt only once every
		/// symbol in the set has a value, so a partly finished read never reaches BuildAlarms.
		/// </summary>
		private void ErrorOnlineResultReceived(object sender, EventArgs e)
		{
			// The loop checks every symbol and does not stop at the first null. The result is the
			// same either way.
			var readChanged = true;
			foreach (Symbol tempSymbol in m_ErrorParameters)
			{
				if (tempSymbol.CurrentValue == null)
				{
					readChanged = false;
				}
			}
			if (readChanged)
			{
				BuildAlarms();
			}
		}

		/// <summary>
		/// Works the same as ErrorOnlineResultReceived, but for the six warning symbols, and it
		/// calls BuildWarnings.
		/// </summary>
		private void WarningOnlineResultReceived(object sender, EventArgs e)
		{
			var readChanged = true;
			foreach (Symbol tempSymbol in m_WarningParameters)
			{
				if (tempSymbol.CurrentValue == null)
				{
					readChanged = false;
				}
			}
			if (readChanged)
			{
				BuildWarnings();
			}
		}

		#endregion

        #region generic event handler

		private void OnAlarmGridSizeChanged(object sender, System.EventArgs e)
		{
			// Lets the control's own resize handling react when the fault grid changes size.
			this.OnResize(e);
		}

		private void OnWarningGridSizeChanged(object sender, System.EventArgs e)
		{
			// Lets the control's own resize handling react when the warning grid changes size.
			this.OnResize(e);
		}
		
		/// <summary>
		/// When online, this reads both parameter sets once and then polls the two indicator
		/// symbols every 1000 ms. Any cyclic read already running is ended first, so the indicators
		/// are not registered twice.
		/// </summary>
		protected override void ReadVariables()
		{
            if (IsOnline)
            {
                var signals = new System.Collections.Generic.List<Symbol>(2);
                signals.Add(m_ErrorIndicator);
                signals.Add(m_WarningIndicator);

                SymbolReader.readAsync(m_ErrorParameters);
                SymbolReader.readAsync(m_WarningParameters);

                // Reading comes from the base class. Ending the cyclic read first keeps the two
                // indicators from being registered a second time.
                if (Reading)
                {
                    SymbolReader.EndReadCyclic(signals);
                }
                SymbolReader.readCyclic(signals, 1000u);
            }
            // The base implementation runs whether or not the control is online.
            base.ReadVariables();
		}

		/// <summary>
		/// Handlers are detached and cyclic polling is stopped before the grids are disposed. A
		/// value that arrives late then cannot rebuild a grid that has been disposed.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
			    var symbols = new System.Collections.Generic.List<Symbol>( 2 ); 
				if (m_ErrorIndicator != null)
				{
					m_ErrorIndicator.ValueChangedEvent -= ErrorOnlineValueChanged;
					symbols.Add(m_ErrorIndicator);
				}
				if (m_WarningIndicator != null)
				{
					m_WarningIndicator.ValueChangedEvent -= WarningOnlineValueChanged;
					symbols.Add(m_WarningIndicator);
				}
				// Called even when the list is empty, which happens when neither indicator was
				// ever created.
				SymbolReader.EndReadCyclic(symbols);

				if (m_ErrorParameters != null)
				{
					foreach (Symbol tempSymbol in m_ErrorParameters)
					{
						// Detaching every parameter handler means a result that arrives later
						// cannot reach BuildAlarms on a view that has been disposed.
						tempSymbol.ValueChangedEvent -= ErrorOnlineResultReceived;
					}
				}

				if (m_WarningParameters != null)
				{
					foreach (Symbol tempSymbol in m_WarningParameters)
					{
						tempSymbol.ValueChangedEvent -= WarningOnlineResultReceived;
					}
				}
				// The views are disposed last and set to null. The indicator handlers return early
				// once m_Alarms is null.
				if (m_Alarms != null)
				{
					m_Alarms.Dispose();
					m_Alarms = null;
				}
				if (m_Warnings != null)
				{
					m_Warnings.Dispose();
					m_Warnings = null;
				}
			}

			base.Dispose (disposing);
		}

		#endregion

		#region init signals

		/// <summary>
		/// Each parameter symbol covers indices 0 to 8 of its parameter. The order of the Add calls
		/// fixes the tooltip indices used in the header handlers.
		/// </summary>
		private void InitializeSymbols()
		{
			// init symbols
			m_ErrorIndicator = Symbols.getSymbol((UInt16)2, (UInt16)0x3B0);
            m_ErrorIndicator.ValueChangedEvent += new EventHandler(ErrorOnlineValueChanged);
			m_WarningIndicator = Symbols.getSymbol((UInt16)2, (UInt16)0x849);
			m_WarningIndicator.ValueChangedEvent += new EventHandler(WarningOnlineValueChanged);

			// init symbols
			m_ErrorParameters = new System.Collections.Generic.List<Symbol>(5);
			// Index 0 must stay the code parameter and index 2 the ms-counter parameter, because
			// OnAlarmHeaderToolTipInfoRequest picks descriptions by those positions.
			m_ErrorParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x3B3, 0,8));
			m_ErrorParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x852, 0,8));
			m_ErrorParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x3B4, 0,8));
			m_ErrorParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x3B5, 0,8));
			m_ErrorParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x855, 0,8));
			foreach (Symbol tempSymbol in m_ErrorParameters)
			{
				// Every symbol in the set is subscribed, so one read of the set can raise up to
				// five events.
				tempSymbol.ValueChangedEvent += ErrorOnlineResultReceived;
			}

			// init symbols
			m_WarningParameters = new System.Collections.Generic.List<Symbol>(6);
			// Index 2 here is the same parameter that the warning mapping gives to the timestamp
			// column. OnWarningHeaderToolTipInfoRequest relies on that position.
			m_WarningParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x83E, 0, 8));
			m_WarningParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x861, 0, 8));
			m_WarningParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x84B, 0, 8));
			m_WarningParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x84C, 0, 8));
			m_WarningParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x856, 0, 8));
			m_WarningParameters.Add(Symbols.getSymbol((UInt16)2, (UInt16)0x84D, 0, 8));
			foreach (Symbol tempSymbol in m_WarningParameters)
			{
				tempSymbol.ValueChangedEvent += WarningOnlineResultReceived;
			}
		}

		#endregion
		/// <summary>
		/// The order here matters. Symbols must exist before InitializeGrids, because the tooltip
		/// handlers index m_ErrorParameters and m_WarningParameters. StateChanged runs last so that
		/// the button state matches the online state. Nothing is set up when parameters is null.
		/// </summary>
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
		{
			// With parameters null the control stays uninitialized: no symbols, grids or handlers
			// are set up. The null checks in Dispose and in the indicator handlers allow for that
			// state.
			if(parameters != null)
			{
				baseInitialize(propertyContainer, parameters);
				InitializeSymbols();
            AdaptVertical();

				InitializeGrids();

				// Passing null arguments only applies the button rules. The base StateChanged
				// receives the same nulls.
				StateChanged(null, null);
			}
		}

		/// <summary>
		/// Widens each grid so that its right edge lands on the given width. For example, a grid at
		/// Left 19 and Width 993 with width 1100 gets 88 more pixels, so its Width becomes 1081.
		/// </summary>
		protected override void AdaptEditControlWith(int width)
		{
			base.AdaptEditControlWith(width);
			SuspendLayout();
			
			if (alarmGrid != null)
			{
				Rectangle rect = alarmGrid.Bounds;
				// The difference can be negative and shrink the grid. For example, width 1000
				// against a right edge at 1012 gives -12, so the Width becomes 981.
				int right = width - (rect.Left + rect.Width);
				alarmGrid.Width = alarmGrid.Width + right; 
			}
			if (warningGrid != null)
			{
				Rectangle rect = warningGrid.Bounds;
				int right = width - (rect.Left + rect.Width);
				warningGrid.Width = warningGrid.Width + right;
			}
			ResumeLayout(true);
		}

		#region help system
		/// <summary>
		/// id for help system
		/// </summary>
		internal override int HelpId
		{
			// A fixed help id for this control, returned by the HelpId override.
			get { return 160000; }
		}

		#endregion

		#region tooltips

		/// <summary>
		/// Shared by both header handlers. It holds the description of the header hovered most
		/// recently, fault or warning, until the next header tooltip replaces it.
		/// </summary>
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription m_CurrentToolTipSymbolDescription = null;

        /// <summary>
        /// The header tooltip index is the position in m_ErrorParameters. Index 0 is the code
        /// parameter and index 2 is the ms counter. Reordering the Add calls in InitializeSymbols
        /// changes which description is shown. Any other column falls back to index 0.
        /// </summary>
        void OnAlarmHeaderToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {


			int infoIndex = 0;

			if (e.Cell.ColumnIdentifier == errorTimeStamp)
			{
				infoIndex = 2;
			}
			else if (e.Cell.ColumnIdentifier == errorCodeText)
			{
				infoIndex = 0;
			}
			else if (e.Cell.ColumnIdentifier == errorMessage)
			{
				infoIndex = 0;
			}
			// The description is kept in a field so that Header_LinkClicked can open help for the
			// column last hovered.
			m_CurrentToolTipSymbolDescription = m_ErrorParameters[infoIndex].SymbolDescription;

			ToolTipInfo tip = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.TooltipResolver.GetToolTipForSymbolDescription(m_CurrentToolTipSymbolDescription, -1, -1);

			e.FixedFormattedTipInfo = tip.CascadedTipInfo;
			e.ToolTipText = tip.ToolTipStandardText;
			// A new tip object is created on every request, so the handler is attached to each one
			// separately.
			tip.LinkClicked += new EventHandler<Siemens.Automation.UI.Controls.LinkClickedEventArgs>(Header_LinkClicked);
        }

		private void Header_LinkClicked(object sender, Siemens.Automation.UI.Controls.LinkClickedEventArgs e)
		{
			// Before any header tooltip has been shown the field is null, and a link click opens
			// nothing.
			if (m_CurrentToolTipSymbolDescription != null)
			{
				showHelp(TooltipResolver.getHelpFileName(m_CurrentToolTipSymbolDescription.DOType, "parameter"), m_CurrentToolTipSymbolDescription.ParameterNumber);
			}
		}

		private void Body_LinkClicked(object sender, Siemens.Automation.UI.Controls.LinkClickedEventArgs e)
		{
			// The help file is always chosen from the fault indicator's DOType with the key
			// "alarm", whether the last body tooltip was for a fault or a warning.
			showHelp(TooltipResolver.getHelpFileName(m_ErrorIndicator.DOType, "alarm"), m_CurrentErrorCode);

		}

		/// <summary>
		/// This holds the code from the most recent body tooltip, whether fault or warning.
		/// Body_LinkClicked opens help for this code.
		/// </summary>
		int m_CurrentErrorCode = 0;
		void OnAlarmBodyToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
		{
				// The row identifier must be an AlarmGridItem. An empty code marks the placeholder
				// row, which gets no tooltip.
				string code = ((AlarmGridItem)e.Cell.RowIdentifier).Code;

				if (code != "")
				{
					// The text parsed here is the decimal string written by BuildAlarms. Code
					// values above 65535 cannot occur, because the string came from a UInt16.
					UInt16 errorCode = Convert.ToUInt16(code);
					m_CurrentErrorCode = errorCode;
					string messageEventCaption = new Siemens.Automation.Basics.MultiLanguageString ("Text_MsgEvent", typeof(V90Resources)).ToString();

					ToolTipInfo tip = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.TooltipResolver.getToolTipInfoForMessage(m_ErrorIndicator.SymbolDescription, ref e, errorCode, messageEventCaption);
					if (tip != null)
					{
						tip.LinkClicked += new EventHandler<Siemens.Automation.UI.Controls.LinkClickedEventArgs>(Body_LinkClicked);
					}
				}
		}


		/// <summary>
		/// Mirrors OnAlarmHeaderToolTipInfoRequest for the warning grid. Position 2 in
		/// m_WarningParameters is the ms-counter parameter shown for the timestamp column.
		/// </summary>
		void OnWarningHeaderToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
		{
			int infoIndex = 0;

			if( e.Cell.ColumnIdentifier == warningCodeText)
			{
				infoIndex = 0;
			}
			else if (e.Cell.ColumnIdentifier == warningTimeStamp)
			{
				infoIndex = 2;
			}
			else if (e.Cell.ColumnIdentifier == warningMessage)
			{
				infoIndex = 0;
			}			
			m_CurrentToolTipSymbolDescription = m_WarningParameters[infoIndex].SymbolDescription;

			ToolTipInfo tip = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.TooltipResolver.GetToolTipForSymbolDescription(m_CurrentToolTipSymbolDescription, -1, -1);
			
			e.FixedFormattedTipInfo = tip.CascadedTipInfo;
			e.ToolTipText = tip.ToolTipStandardText;
			tip.LinkClicked += new EventHandler<Siemens.Automation.UI.Controls.LinkClickedEventArgs>(Header_LinkClicked);
		}
		       
		void OnWarningBodyToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
		{
				string code = ((AlarmGridItem)e.Cell.RowIdentifier).Code;

            if (code != "")
            {
                // Stored in the same field as fault codes, so a later link click opens help for
                // whichever row was hovered last.
                UInt16 errorCode = Convert.ToUInt16(code);
                m_CurrentErrorCode = errorCode;
                // The caption differs from the fault body tooltip, which uses "Text_MsgEvent".
                string messageEventCaption = new Siemens.Automation.Basics.MultiLanguageString("Text_Warning", typeof(V90Resources)).ToString();

                // The message lookup uses the fault indicator's description for warning codes too.
                ToolTipInfo tip = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.TooltipResolver.getToolTipInfoForMessage(m_ErrorIndicator.SymbolDescription, ref e, errorCode, messageEventCaption);
                if (tip != null)
                {
                    tip.LinkClicked += new EventHandler<Siemens.Automation.UI.Controls.LinkClickedEventArgs>(Body_LinkClicked);
                }
            }
		}

        #endregion

		#region inner class members

        /// <summary>
        /// The button stays disabled until the acknowledge sequence reports completion through
        /// QuittFinshed. This prevents a second acknowledge from being sent while one is still
        /// running.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>(1);

            commands.Add("QuittAlarms");

            button1.Enabled = false;

            // The sequence is passed only the command name. QuittFinshed is called back when the
            // sequence ends.
            CommandInterface.executeSequence(commands, QuittFinshed);           
        }
		private void QuittFinshed(object sender, CommandEventArg e)
        {
            // It enables the button without checking the online or read-only state. StateChanged
            // applies those rules again the next time it runs.
            button1.Enabled = true;
        }
		/// <summary>
		/// The button is enabled only when the drive is online and the symbol checked here is
		/// writable in the current drive state. This runs on every state change.
		/// </summary>
		protected override void StateChanged(object sender, StateEventArg e)
		{
			
			// State events can still arrive after the control has been disposed. Touching button1
			// at that point is avoided.
			if (IsDisposed)
			{
				return;
			}

			if (!IsOnline)
			{
				button1.Enabled = false;
			}
			else
			{
				// The button follows the read-only flag of this one symbol in the current drive
				// state, which StateObserver supplies.
				if (Symbols.getSymbol((UInt16)1, (UInt16)0xF8D).IsReadOnly(StateObserver.DriveState))
				{
					button1.Enabled = false;
				}
				else
				{
					button1.Enabled = true;
				}				
			}
			base.StateChanged(sender, e);
		}

		#endregion

		#region Windows-Desigener-Code

		#region Component-Designer-generated-Code

		/// <summary>
		/// Designer-created controls. InitializeGrids and the constructors configure them further
		/// after InitializeComponent has run.
		/// </summary>
		private Siemens.Automation.UI.Controls.Button button1;
		private Siemens.Automation.UI.Controls.Grid.Grid alarmGrid;
		private Siemens.Automation.UI.Controls.Grid.Grid warningGrid;
		private Siemens.Automation.UI.Controls.Label errorLabel;
		private Siemens.Automation.UI.Controls.Label warningLabel;

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmsCtl));
            Siemens.Automation.UI.Controls.Grid.CellPainter cellPainter1 = new Siemens.Automation.UI.Controls.Grid.CellPainter();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute1 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute2 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute3 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute4 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute5 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute6 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.CellPainter cellPainter2 = new Siemens.Automation.UI.Controls.Grid.CellPainter();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute7 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute8 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute9 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute10 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute11 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            Siemens.Automation.UI.Controls.Grid.BorderAttribute borderAttribute12 = new Siemens.Automation.UI.Controls.Grid.BorderAttribute();
            this.button1 = new Siemens.Automation.UI.Controls.Button();
            this.alarmGrid = new Siemens.Automation.UI.Controls.Grid.Grid();
            this.warningGrid = new Siemens.Automation.UI.Controls.Grid.Grid();
            this.errorLabel = new Siemens.Automation.UI.Controls.Label();
            this.warningLabel = new Siemens.Automation.UI.Controls.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(22, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(186, 20);
            this.button1.TabIndex = 1;
            this.button1.Text = "Acknowledge";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // alarmGrid
            // 
            this.alarmGrid.Active = true;
            this.alarmGrid.AllowAutoFillout = true;
            this.alarmGrid.AllowColumnResizingForBodyGrid = true;
            this.alarmGrid.AllowDrag = true;
            this.alarmGrid.AllowRowHide = false;
            this.alarmGrid.AllowSelection = true;
            this.alarmGrid.AutoFillOut = null;
            this.alarmGrid.BorderColor = System.Drawing.Color.Empty;
            this.alarmGrid.BorderWidth = 0;
            this.alarmGrid.CategoryEditor = null;
            cellPainter1.AutoFilloutAreaColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            cellPainter1.BackColor = System.Drawing.SystemColors.Control;
            cellPainter1.DragDropFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            cellPainter1.DragDropFrameWidth = 3;
            cellPainter1.Editable = Siemens.Automation.UI.Controls.Grid.Editable.Grid;
            cellPainter1.ExpandCollapseImageColor = System.Drawing.SystemColors.ControlText;
            cellPainter1.FinishedSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            cellPainter1.Font = new System.Drawing.Font("Microsoft Sans Serif", DpiAwarenessHelper.GetScaledValue(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cellPainter1.ForeColor = System.Drawing.SystemColors.ControlText;
            borderAttribute1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            borderAttribute1.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute1.Width = 0;
            cellPainter1.HorizontalSeparator = borderAttribute1;
            cellPainter1.Icon = Siemens.Automation.UI.Controls.Grid.Enabled.Auto;
            cellPainter1.IconAlignment = Siemens.Automation.UI.Controls.Grid.Alignment.Center;
            cellPainter1.IconVerticalAlignment = Siemens.Automation.UI.Controls.Grid.VerticalAlignment.Center;
            cellPainter1.IndentationCount = ((byte)(0));
            cellPainter1.IndentationIcon = null;
            cellPainter1.IndentationIconAlignment = Siemens.Automation.UI.Controls.Grid.VerticalAlignment.Top;
            cellPainter1.IndentLineColor = System.Drawing.SystemColors.ControlText;
            cellPainter1.IndentRectColor = System.Drawing.SystemColors.Control;
            borderAttribute2.Color = System.Drawing.Color.Empty;
            borderAttribute2.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute2.Width = 0;
            cellPainter1.LeftBorder = borderAttribute2;
            cellPainter1.LeftLightBar = false;
            cellPainter1.LeftSideImage = null;
            cellPainter1.LightColor = System.Drawing.Color.White;
            borderAttribute3.Color = System.Drawing.Color.Empty;
            borderAttribute3.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute3.Width = 0;
            cellPainter1.LowerBorder = borderAttribute3;
            cellPainter1.MultiLine = Siemens.Automation.UI.Controls.Grid.Enabled.False;
            cellPainter1.PromptText = null;
            cellPainter1.ReorderFlag = false;
            cellPainter1.ReplacementText = null;
            borderAttribute4.Color = System.Drawing.Color.Empty;
            borderAttribute4.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute4.Width = 0;
            cellPainter1.RightBorder = borderAttribute4;
            cellPainter1.RightSideImage = null;
            cellPainter1.ShowCenterArea = true;
            cellPainter1.ShowExpandCollapseSymbol = false;
            cellPainter1.ShowLeftArea = false;
            cellPainter1.ShowPromptText = false;
            cellPainter1.ShowReplacementText = false;
            cellPainter1.ShowRightArea = false;
            cellPainter1.ShowUnitText = false;
            cellPainter1.TextAlignment = Siemens.Automation.UI.Controls.Grid.Alignment.Center;
            cellPainter1.TextRendererDC = null;
            cellPainter1.TextVerticalAlignment = Siemens.Automation.UI.Controls.Grid.VerticalAlignment.Top;
            cellPainter1.TopLightBar = false;
            cellPainter1.UITypeEditorEnabled = false;
            cellPainter1.UITypeEditorStyle = System.Drawing.Design.UITypeEditorEditStyle.None;
            cellPainter1.UnitText = null;
            borderAttribute5.Color = System.Drawing.Color.Empty;
            borderAttribute5.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute5.Width = 0;
            cellPainter1.UpperBorder = borderAttribute5;
            borderAttribute6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            borderAttribute6.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute6.Width = 0;
            cellPainter1.VerticalSeparator = borderAttribute6;
            this.alarmGrid.CategoryPainter = cellPainter1;
            this.alarmGrid.ColumnWidth = 50;
            this.alarmGrid.DefaultInputRow = false;
            this.alarmGrid.DefaultInputRowText = "Show Text";
            this.alarmGrid.DelayRefresh = false;
            this.alarmGrid.DisplayCategoryExpansionSymbol = true;
            this.alarmGrid.DisplayContextMenu = false;
            this.alarmGrid.DisplayIndentations = false;
            this.alarmGrid.DragStyle = Siemens.Automation.UI.Controls.Grid.DragStyles.AllGridDrag;
            this.alarmGrid.EditButtonMode = Siemens.Automation.UI.Controls.Grid.EditButtonModes.FocusableGrid;
            this.alarmGrid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.alarmGrid.EnableSilentMode = false;
            this.alarmGrid.FrozenColumnBorderColor = System.Drawing.Color.Empty;
            this.alarmGrid.FrozenRowBorderColor = System.Drawing.Color.Empty;
            this.alarmGrid.GridCutCopyPaste = null;
            this.alarmGrid.GridData = null;
            this.alarmGrid.GridFindReplace = null;
            this.alarmGrid.GridViewMode = Siemens.Automation.UI.Controls.Grid.ViewMode.AllRows;
            this.alarmGrid.HandleTabKey = true;
            this.alarmGrid.HeaderBlockGrid = true;
            this.alarmGrid.LeaveGridOnLastCellTabKey = true;
            this.alarmGrid.Location = new System.Drawing.Point(19, 49);
            this.alarmGrid.LockedColumnsBorderColor = System.Drawing.Color.Empty;
            this.alarmGrid.MarginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.alarmGrid.MarginColorFollowsNeighbor = false;
            this.alarmGrid.MarginGrid = true;
            this.alarmGrid.MarginImage = null;
            this.alarmGrid.MaxNumberOfAutoFillOutInsertedRows = 100;
            this.alarmGrid.MinimumResizeRowWidth = 24;
            this.alarmGrid.Name = "alarmGrid";
            this.alarmGrid.PersistencyManager = null;
            this.alarmGrid.ReferenceCell = null;
            this.alarmGrid.ResourceHandler = null;
            this.alarmGrid.RightMouseButtonSelect = true;
            this.alarmGrid.RowHeight = 20;
            this.alarmGrid.ScrollerThickness = 0;
            this.alarmGrid.ScrollMode = Siemens.Automation.UI.Controls.Grid.ScrollMode.Both;
            this.alarmGrid.SelectionAfterEditMode = Siemens.Automation.UI.Controls.Grid.SelectionAfterEditMode.Stay;
            this.alarmGrid.SelectionInProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.alarmGrid.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.MultiOne;
            this.alarmGrid.SeparateRowSelection = true;
            this.alarmGrid.ShowDefaultErrorText = false;
            this.alarmGrid.ShowTextinDefaultInputRow = true;
            this.alarmGrid.Size = new System.Drawing.Size(993, 155);
            this.alarmGrid.StockLayout = Siemens.Automation.UI.Controls.Grid.StockLayout.Custom;
            this.alarmGrid.StockLayoutManagerObj = null;
            this.alarmGrid.TabIndex = 2;
            // 
            // warningGrid
            // 
            this.warningGrid.Active = true;
            this.warningGrid.AllowAutoFillout = true;
            this.warningGrid.AllowColumnResizingForBodyGrid = true;
            this.warningGrid.AllowDrag = true;
            this.warningGrid.AllowRowHide = false;
            this.warningGrid.AllowSelection = true;
            this.warningGrid.AutoFillOut = null;
            this.warningGrid.BorderColor = System.Drawing.Color.Empty;
            this.warningGrid.BorderWidth = 0;
            this.warningGrid.CategoryEditor = null;
            cellPainter2.AutoFilloutAreaColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            cellPainter2.BackColor = System.Drawing.SystemColors.Control;
            cellPainter2.DragDropFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            cellPainter2.DragDropFrameWidth = 3;
            cellPainter2.Editable = Siemens.Automation.UI.Controls.Grid.Editable.Grid;
            cellPainter2.ExpandCollapseImageColor = System.Drawing.SystemColors.ControlText;
            cellPainter2.FinishedSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            cellPainter2.Font = new System.Drawing.Font("Microsoft Sans Serif", DpiAwarenessHelper.GetScaledValue(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cellPainter2.ForeColor = System.Drawing.SystemColors.ControlText;
            borderAttribute7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            borderAttribute7.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute7.Width = 0;
            cellPainter2.HorizontalSeparator = borderAttribute7;
            cellPainter2.Icon = Siemens.Automation.UI.Controls.Grid.Enabled.Auto;
            cellPainter2.IconAlignment = Siemens.Automation.UI.Controls.Grid.Alignment.Center;
            cellPainter2.IconVerticalAlignment = Siemens.Automation.UI.Controls.Grid.VerticalAlignment.Center;
            cellPainter2.IndentationCount = ((byte)(0));
            cellPainter2.IndentationIcon = null;
            cellPainter2.IndentationIconAlignment = Siemens.Automation.UI.Controls.Grid.VerticalAlignment.Top;
            cellPainter2.IndentLineColor = System.Drawing.SystemColors.ControlText;
            cellPainter2.IndentRectColor = System.Drawing.SystemColors.Control;
            borderAttribute8.Color = System.Drawing.Color.Empty;
            borderAttribute8.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute8.Width = 0;
            cellPainter2.LeftBorder = borderAttribute8;
            cellPainter2.LeftLightBar = false;
            cellPainter2.LeftSideImage = null;
            cellPainter2.LightColor = System.Drawing.Color.White;
            borderAttribute9.Color = System.Drawing.Color.Empty;
            borderAttribute9.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute9.Width = 0;
            cellPainter2.LowerBorder = borderAttribute9;
            cellPainter2.MultiLine = Siemens.Automation.UI.Controls.Grid.Enabled.False;
            cellPainter2.PromptText = null;
            cellPainter2.ReorderFlag = false;
            cellPainter2.ReplacementText = null;
            borderAttribute10.Color = System.Drawing.Color.Empty;
            borderAttribute10.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute10.Width = 0;
            cellPainter2.RightBorder = borderAttribute10;
            cellPainter2.RightSideImage = null;
            cellPainter2.ShowCenterArea = true;
            cellPainter2.ShowExpandCollapseSymbol = false;
            cellPainter2.ShowLeftArea = false;
            cellPainter2.ShowPromptText = false;
            cellPainter2.ShowReplacementText = false;
            cellPainter2.ShowRightArea = false;
            cellPainter2.ShowUnitText = false;
            cellPainter2.TextAlignment = Siemens.Automation.UI.Controls.Grid.Alignment.Center;
            cellPainter2.TextRendererDC = null;
            cellPainter2.TextVerticalAlignment = Siemens.Automation.UI.Controls.Grid.VerticalAlignment.Top;
            cellPainter2.TopLightBar = false;
            cellPainter2.UITypeEditorEnabled = false;
            cellPainter2.UITypeEditorStyle = System.Drawing.Design.UITypeEditorEditStyle.None;
            cellPainter2.UnitText = null;
            borderAttribute11.Color = System.Drawing.Color.Empty;
            borderAttribute11.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute11.Width = 0;
            cellPainter2.UpperBorder = borderAttribute11;
            borderAttribute12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            borderAttribute12.LineStyle = Siemens.Automation.UI.Controls.Grid.LineStyles.Solid;
            borderAttribute12.Width = 0;
            cellPainter2.VerticalSeparator = borderAttribute12;
            this.warningGrid.CategoryPainter = cellPainter2;
            this.warningGrid.ColumnWidth = 50;
            this.warningGrid.DefaultInputRow = false;
            this.warningGrid.DefaultInputRowText = "Show Text";
            this.warningGrid.DelayRefresh = false;
            this.warningGrid.DisplayCategoryExpansionSymbol = true;
            this.warningGrid.DisplayContextMenu = false;
            this.warningGrid.DisplayIndentations = false;
            this.warningGrid.DragStyle = Siemens.Automation.UI.Controls.Grid.DragStyles.AllGridDrag;
            this.warningGrid.EditButtonMode = Siemens.Automation.UI.Controls.Grid.EditButtonModes.FocusableGrid;
            this.warningGrid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.warningGrid.EnableSilentMode = false;
            this.warningGrid.FrozenColumnBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.FrozenRowBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.GridCutCopyPaste = null;
            this.warningGrid.GridData = null;
            this.warningGrid.GridFindReplace = null;
            this.warningGrid.GridViewMode = Siemens.Automation.UI.Controls.Grid.ViewMode.AllRows;
            this.warningGrid.HandleTabKey = true;
            this.warningGrid.HeaderBlockGrid = true;
            this.warningGrid.LeaveGridOnLastCellTabKey = true;
            this.warningGrid.Location = new System.Drawing.Point(19, 233);
            this.warningGrid.LockedColumnsBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.MarginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.warningGrid.MarginColorFollowsNeighbor = false;
            this.warningGrid.MarginGrid = true;
            this.warningGrid.MarginImage = null;
            this.warningGrid.MaxNumberOfAutoFillOutInsertedRows = 100;
            this.warningGrid.MinimumResizeRowWidth = 24;
            this.warningGrid.Name = "warningGrid";
            this.warningGrid.PersistencyManager = null;
            this.warningGrid.ReferenceCell = null;
            this.warningGrid.ResourceHandler = null;
            this.warningGrid.RightMouseButtonSelect = true;
            this.warningGrid.RowHeight = 20;
            this.warningGrid.ScrollerThickness = 0;
            this.warningGrid.ScrollMode = Siemens.Automation.UI.Controls.Grid.ScrollMode.Both;
            this.warningGrid.SelectionAfterEditMode = Siemens.Automation.UI.Controls.Grid.SelectionAfterEditMode.Stay;
            this.warningGrid.SelectionInProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.warningGrid.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.MultiOne;
            this.warningGrid.SeparateRowSelection = true;
            this.warningGrid.ShowDefaultErrorText = false;
            this.warningGrid.ShowTextinDefaultInputRow = true;
            this.warningGrid.Size = new System.Drawing.Size(993, 155);
            this.warningGrid.StockLayout = Siemens.Automation.UI.Controls.Grid.StockLayout.Custom;
            this.warningGrid.StockLayoutManagerObj = null;
            this.warningGrid.TabIndex = 3;
            // 
            // errorLabel
            // 
            this.errorLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multi;
            this.errorLabel.Location = new System.Drawing.Point(19, 30);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Table;
            this.errorLabel.Size = new System.Drawing.Size(82, 18);
            this.errorLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.TreeView;
            this.errorLabel.TabIndex = 4;
            this.errorLabel.Text = "label1";
            // 
            // warningLabel
            // 
            this.warningLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multi;
            this.warningLabel.Location = new System.Drawing.Point(19, 217);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Table;
            this.warningLabel.Size = new System.Drawing.Size(82, 18);
            this.warningLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.TreeView;
            this.warningLabel.TabIndex = 5;
            this.warningLabel.Text = "label2";


            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.warningGrid);
            this.Controls.Add(this.alarmGrid);
            this.Name = "AlarmsCtl";

            this.Size = new System.Drawing.Size(1063, 445);
            this.ResumeLayout(false);

		}

		#endregion
		#endregion
	
	}
}
