/*
 * Shows the drive's fault history and warning history in two grids, lets the user clear the
 * buffers, and exports both tables to a semicolon-separated file. After Initialize has fetched the
 * symbols and built the grids, ReadVariables polls two indicator symbols once per second, and a
 * change in either value restarts the full read of that history. Each read walks its history in
 * chunks of eight. ReadErrors or ReadWarnings requests seven symbols asynchronously, the result
 * handler waits until every symbol has a value, and the same method then copies the chunk into
 * per-field arrays, turns the slots into rows, refreshes the grid and asks for the next chunk. The
 * index, the array set, the pending symbol list and the restart flag for each history are shared
 * fields that only this cycle should change. Tooltip handlers map header captions and row codes to
 * parameter or message help.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Alarms;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System.Globalization;
using Siemens.Automation.UI.Theming;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Controls;
using System.IO;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Alarms
{
    // Control: Alarms
    internal class AlarmsHistoryCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// View wrapper for the fault grid, created in InitializeGrids. It is null before
        /// Initialize and after Dispose, and the indicator handlers use that null as their guard.
        /// </summary>
        AlarmHistoryViewData m_Alarms;
        AlarmHistoryViewData m_Warnings;
        /// <summary>
        /// Both indicators are read cyclically from ReadVariables. A change in their value is what
        /// starts a new full read of the matching history.
        /// </summary>
        Symbol m_ErrorIndicator;
        Symbol m_WarningIndicator;
        /// <summary>
        /// Set by both header tooltip handlers and read by Header_LinkClicked, so a help link opens
        /// the parameter of whichever header, in either grid, was hovered last.
        /// </summary>
        SymbolDescription m_CurrentToolTipSymbolDescription;
        /// <summary>
        /// Filled once in Initialize from the DOSERVO description table. The number in each name is
        /// the parameter whose description it holds.
        /// </summary>
        SymbolDescription m_SdError0947;
        SymbolDescription m_SdError0948;
        SymbolDescription m_SdError2109;
        SymbolDescription m_SdWarning2110;
        SymbolDescription m_SdWarning2145;
        SymbolDescription m_SdWarning2146;
        /// <summary>
        /// Written by both body tooltip handlers and read by Body_LinkClicked. It holds the message
        /// code of the row hovered last in either grid.
        /// </summary>
        int m_CurrentErrorCode;

        /// <summary>
        /// Symbols of the chunk read that is currently pending. Null means no read is outstanding,
        /// and ReadErrors and ReadWarnings treat a non-null list as "results have arrived".
        /// </summary>
        List<Symbol> m_ErrorParameters = null;
        List<Symbol> m_WarningParameters = null;
        /// <summary>
        /// Rows shown in the grids and written by the CSV export. StartReadErrors and
        /// StartReadWarnings replace them with new lists rather than clearing them.
        /// </summary>
        ArrayList m_AlarmContainer = new ArrayList();
        ArrayList m_WarningContainer = new ArrayList();

        /// <summary>
        /// Localized texts loaded in InitializeGrids. Until then they are null, and the caption
        /// texts below are empty.
        /// </summary>
        string m_NoWarningsText;
        string m_NoErrorsText;
        string m_WarningCaseText;
        string m_ErrorCaseText;
        string m_WarningText;
        string m_ErrorText;
        string m_MsgText;

        /// <summary>
        /// Fixed help identifier handed to the base class.
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160001;
            }
        }

        /// <summary>
        /// Sub-index offset added to every fault read, so fault slot 0 maps to device sub-index 8.
        /// Warnings have no offset.
        /// </summary>
        ushort m_Errorstartindex = 8;
        /// <summary>
        /// Sizes of the per-field arrays: 56 fault slots and 64 warning slots. A read ends once the
        /// index reaches these counts.
        /// </summary>
        ushort m_ErrorelementCount = 56;
        ushort m_WarningelementCount = 64;
        /// <summary>
        /// Chunk length of each asynchronous read. AddError and AddWarning group rows into cases
        /// with a literal 8 that equals this value.
        /// </summary>
        ushort m_ReadArrayLength = 8;

        /// <summary>
        /// Column captions. They are also the column identifiers the tooltip handlers compare
        /// against and the keys of the mapping dictionaries, so two captions that translate to the
        /// same text would share one key.
        /// </summary>
        string m_ErrorCodeText = "";
        string m_ErrorBufferText = "";
        string m_ErrorTimeComingText = "";
        string m_ErrorTimeGoingText = "";
        string m_WarningCodeText = "";
        string m_WarningBufferText = "";
        string m_WarningTimeComingText = "";
        string m_WarningTimeGoingText = "";
        /// <summary>
        /// Caption-to-parameter maps built in InitializeGrids. Assigning through the indexer means
        /// a repeated caption overwrites the earlier entry instead of throwing.
        /// </summary>
        Dictionary<string, ushort> m_AlarmColumnToParameterMapping;
        Dictionary<string, ushort> m_WarningColumnToParameterMapping;

        /// <summary>
        /// Last indicator values seen. ReadVariables seeds them, and the value-changed handlers
        /// compare against them, so a cyclic update that repeats the same value starts no read.
        /// </summary>
        uint m_OldErrorIndicatorValue;
        uint m_OldWarningIndicatorValue;

        /// <summary>
        /// One array per field, indexed by history slot. They stay null until StartReadErrors
        /// allocates them. Slots that received no data hold null, and Convert.To* turns null into
        /// 0, so such a slot reads as code 0.
        /// </summary>
        object[] m_ErrorBuffersInt;
        object[] m_ErrorBuffersFloat;
        object[] m_ErrorMessages;

        object[] m_ErrorTimeMsComing;
        object[] m_ErrorTimeDayComing;

        object[] m_ErrorTimeMsGoing;
        object[] m_ErrorTimeDayGoing;

        object[] m_WarningsBuffersInt;
        object[] m_WarningsBuffersFloat;
        object[] m_WarningsMessages;

        object[] m_WarningsTimeMsComing;
        object[] m_WarningsTimeDayComing;

        object[] m_WarningsTimeMsGoing;
        object[] m_WarningsTimeDayGoing;

        /// <summary>
        /// Local slot where the next chunk starts. It is reset to 0 on every restart and moves on
        /// in steps of m_ReadArrayLength.
        /// </summary>
        ushort m_ErrorIndex;
        ushort m_WarningIndex;

        /// <summary>
        /// Restart requests. StartReadErrors and StartReadWarnings set them, and the next
        /// ReadErrors or ReadWarnings call discards any pending chunk when it finds them set.
        /// </summary>
        bool m_ErrorReceived;
        bool m_WarningReceived;

        private Siemens.Automation.UI.Controls.Button button1;
        private Siemens.Automation.UI.Controls.Grid.Grid alarmGrid;
        private Siemens.Automation.UI.Controls.Grid.Grid warningGrid;
        private Siemens.Automation.UI.Controls.Label errorLabel;
        private Siemens.Automation.UI.Controls.Label warningLabel;
        private Siemens.Automation.UI.Controls.Button btn_Save;

        /// <summary>
        /// Icons shared by all instances. InitializeGrids converts them to bitmaps for the normal
        /// and gray disabled button states.
        /// </summary>
        private static readonly System.Drawing.Icon s_ImageClearButton = Resources.V90Resources.ICO_PE_ClearButton;
        private static readonly System.Drawing.Icon s_ImageTbExportList = Resources.V90Resources.ICO_PE_TbExportList;

        /// <summary>
        /// Suspending layout around the DPI scaling and InitializeComponent means the scaled
        /// controls are laid out once at ResumeLayout. Symbols and grid columns are not created
        /// here but in Initialize.
        /// </summary>
        internal AlarmsHistoryCtl(IUserControlFactory factory) : base(factory)
        {
            SuspendLayout();

            // DPI
            DpiWrapper.ApplyDpiScaling(this);

            this.InitializeComponent();

            // Base Init (executed by every user control)
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// This constructor skips DPI scaling and layout suspension and only builds the designer
        /// controls and runs BaseInit.
        /// </summary>
        internal AlarmsHistoryCtl()
        {
            this.InitializeComponent();

            // Base Init (executed by every user control)
            BaseInit();
        }

        /// <summary>
        /// Must run after InitializeComponent, because it configures the grids and buttons created
        /// there. The captions must be loaded before CreateGrid, because they are passed in as the
        /// column names.
        /// </summary>
        private void InitializeGrids()
        {
            m_WarningCaseText = new MultiLanguageString("Text_WarningCase", typeof(Resources.V90Resources)).ToString();
            m_ErrorCaseText = new MultiLanguageString("Text_ErrorCase", typeof(Resources.V90Resources)).ToString();
            m_WarningText = new MultiLanguageString("Text_Warning", typeof(Resources.V90Resources)).ToString();
            m_ErrorText = new MultiLanguageString("Text_Error", typeof(Resources.V90Resources)).ToString();
            m_NoErrorsText = new MultiLanguageString("Text_NoErrorsHistory", typeof(Resources.V90Resources)).ToString();

            m_ErrorCodeText = new MultiLanguageString("Text_ErrorCode", typeof(Resources.V90Resources)).ToString();
            m_ErrorBufferText = new MultiLanguageString("Text_ErrorBuffer", typeof(Resources.V90Resources)).ToString();
            m_ErrorTimeComingText = new MultiLanguageString("Text_ErrorTimeComing", typeof(Resources.V90Resources)).ToString();
            m_ErrorTimeGoingText = new MultiLanguageString("Text_ErrorTimeGoing", typeof(Resources.V90Resources)).ToString();

            m_NoWarningsText = new MultiLanguageString("Text_NoWarningsHistory", typeof(Resources.V90Resources)).ToString();

            m_WarningCodeText = new MultiLanguageString("Text_WarningCode", typeof(Resources.V90Resources)).ToString();
            m_WarningBufferText = new MultiLanguageString("Text__WarningBuffer", typeof(Resources.V90Resources)).ToString();
            m_WarningTimeComingText = new MultiLanguageString("Text__WarningTimeComing", typeof(Resources.V90Resources)).ToString();
            m_WarningTimeGoingText = new MultiLanguageString("Text__WarningTimeGoing", typeof(Resources.V90Resources)).ToString();

            m_MsgText = new MultiLanguageString("Text_MsgEvent", typeof(Resources.V90Resources)).ToString();

            //Create columns and mapping for columns to parameter
            m_AlarmColumnToParameterMapping = new Dictionary<string, ushort>();
            // The hex keys equal 947, 948 and 2109, the same numbers used for the fault
            // descriptions in Initialize. The code, buffer and message columns all share 947.
            m_AlarmColumnToParameterMapping[m_ErrorCodeText] = 0x3b3;
            m_AlarmColumnToParameterMapping[m_ErrorBufferText] = 0x3b3;
            m_AlarmColumnToParameterMapping[m_MsgText] = 0x3b3;
            m_AlarmColumnToParameterMapping[m_ErrorTimeComingText] = 0x3b4;
            m_AlarmColumnToParameterMapping[m_ErrorTimeGoingText] = 0x83d;
            // The captions are passed in the order buffer, code, time coming, time going. The rows
            // start as an empty list until the first chunk arrives.
            m_Alarms = new AlarmHistoryViewData(m_ErrorBufferText, m_ErrorCodeText, m_ErrorTimeComingText, m_ErrorTimeGoingText, alarmGrid, new ArrayList());
            m_Alarms.CreateGrid();

            // Header tooltips resolve parameter help, while body tooltips resolve the message text
            // for the hovered row's code.
            alarmGrid.ColumnHeader.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(this.OnAlarmHeaderToolTipInfoRequest);
            alarmGrid.Body.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(this.OnAlarmBodyToolTipInfoRequest);
            alarmGrid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            alarmGrid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
            alarmGrid.GridLayout.GridBorder = true;
            // A change in grid size is forwarded to the control's own resize handling in the base
            // class.
            alarmGrid.SizeChanged += new EventHandler(OnAlarmGridSizeChanged);

            button1.Text = (new Siemens.Automation.Basics.MultiLanguageString("Text_ClearFaultBuffer", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString();
            button1.IconNormal = s_ImageClearButton.ToBitmap();
            button1.IconDisabled = IconService.GrayScale(new Siemens.Automation.Basics.ImageResource(s_ImageClearButton)).Bitmap();
            button1.ShowIcon = ShowIcon.IfAvailable;
            // This is only the initial state. StateChanged, called right after this method in
            // Initialize, also takes write access into account.
            button1.Enabled = IsOnline;

            btn_Save.Text = (new Siemens.Automation.Basics.MultiLanguageString("Text_SaveReport", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString();
            btn_Save.IconNormal = s_ImageTbExportList.ToBitmap();
            btn_Save.IconDisabled = IconService.GrayScale(new Siemens.Automation.Basics.ImageResource(s_ImageTbExportList)).Bitmap();
            btn_Save.ShowIcon = ShowIcon.IfAvailable;
            btn_Save.Enabled = IsOnline;

            m_WarningColumnToParameterMapping = new Dictionary<string, ushort>();
            // Warning counterpart of the fault mapping. 0x83e, 0x861 and 0x862 are 2110, 2145 and
            // 2146, matching the warning descriptions fetched in Initialize.
            m_WarningColumnToParameterMapping[m_WarningBufferText] = 0x83e;
            m_WarningColumnToParameterMapping[m_WarningCodeText] = 0x83e;
            m_WarningColumnToParameterMapping[m_MsgText] = 0x83e;
            m_WarningColumnToParameterMapping[m_WarningTimeComingText] = 0x861;
            m_WarningColumnToParameterMapping[m_WarningTimeGoingText] = 0x862;
            m_Warnings = new AlarmHistoryViewData(m_WarningBufferText, m_WarningCodeText, m_WarningTimeComingText, m_WarningTimeGoingText, warningGrid, new ArrayList());
            m_Warnings.CreateGrid();
            warningGrid.ColumnHeader.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(this.OnWarningHeaderToolTipInfoRequest);
            warningGrid.Body.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(this.OnWarningBodyToolTipInfoRequest);
            warningGrid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            warningGrid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
            warningGrid.GridLayout.GridBorder = true;
            warningGrid.SizeChanged += new EventHandler(OnWarningGridSizeChanged);

            errorLabel.Text = (new Siemens.Automation.Basics.MultiLanguageString("Text_Faults", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString();
            warningLabel.Text = (new Siemens.Automation.Basics.MultiLanguageString("Text_Warnings", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString();
        }

        // Handle the error Indicator parameter related to the error buffer
        private void ErrorOnlineValueChanged(object sender, EventArgs e)
        {
            // InitializeSymbols subscribes this handler before InitializeGrids creates m_Alarms,
            // and Dispose sets it back to null. Updates that arrive outside that window are
            // ignored.
            if (m_Alarms == null)
            {
                return;
            }

            // A null current value converts to 0.
            uint newdata = Convert.ToUInt32(m_ErrorIndicator.CurrentValue);

            // Only a real change restarts the read. For example, cyclic values 5, 5, 6 start
            // exactly one reread, at the 6.
            if (m_OldErrorIndicatorValue != newdata)
            {
                m_OldErrorIndicatorValue = newdata;
                StartReadErrors();
            }
        }

        // Handle the warning Indicator parameter related to the warning buffer
        private void WarningOnlineValueChanged(object sender, EventArgs e)
        {
            // This checks m_Alarms rather than m_Warnings. Both are created together in
            // InitializeGrids and both are cleared in Dispose.
            if (m_Alarms == null)
            {
                return;
            }

            // As in the fault handler, a null value converts to 0 before the comparison.
            uint newdata = Convert.ToUInt32(m_WarningIndicator.CurrentValue);

            if (m_OldWarningIndicatorValue != newdata)
            {
                m_OldWarningIndicatorValue = newdata;
                StartReadWarnings();
            }
        }

        /// <summary>
        /// Time is stored as days plus milliseconds since 1970-01-01. For example, day 1 and
        /// 3600000 ms give 01/02/1970 01:00:00 with ":000" appended. An all-zero time gives an
        /// empty string, so entries without a timestamp show a blank cell.
        /// </summary>
        private string FormatTime(uint timeMs, uint timeDay)
        {

            // The day count is added first, then the milliseconds, all starting from midnight
            // 1970-01-01.
            System.DateTime date = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            date = date.AddDays(timeDay);
            date = date.AddMilliseconds(timeMs);
            // Only day 0 together with 0 ms gives the blank result. Day 0 with 1 ms still formats
            // as a time.
            if (date == new System.DateTime(1970, 1, 1, 0, 0, 0, 0))
            {
                return "";
            }
            // The invariant format drops the milliseconds, so they are appended separately as
            // three digits.
            return date.ToString(System.Globalization.CultureInfo.InvariantCulture) + ":" + date.Millisecond.ToString("000");
        }

        // Handle the arrived errors from buffer reading
        private void ErrorOnlineResultReceived(object sender, EventArgs e)
        {
            // Each of the seven chunk symbols raises this event on its own, so the handler runs
            // several times per chunk. It goes on only when the last missing value has arrived.
            bool resultsComplete = true;

            foreach (Symbol parameter in m_ErrorParameters)
            {
                if (parameter.CurrentValue == null)
                {
                    resultsComplete = false;
                }
            }

            if (resultsComplete)
            {
                // ReadErrors first unsubscribes this handler from every symbol of the chunk, so
                // later events from the same chunk do not consume it twice.
                ReadErrors();
            }
        }

        // Handle the arrived warnings from buffer reading
        private void WarningOnlineResultReceived(object sender, EventArgs e)
        {
            bool resultsComplete = true;

            foreach (Symbol parameter in m_WarningParameters)
            {
                if (parameter.CurrentValue == null)
                {
                    resultsComplete = false;
                }
            }

            if (resultsComplete)
            {
                ReadWarnings();
            }
        }

        /// <summary>
        /// Both grid handlers pass the grid's event args on to base.OnResize, which then handles
        /// the layout as for a resize of this control.
        /// </summary>
        private void OnAlarmGridSizeChanged(object sender, EventArgs e)
        {
            base.OnResize(e);
        }

        private void OnWarningGridSizeChanged(object sender, EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Any cyclic read that is already running is ended before a new one is registered at a
        /// 1000 ms interval. The current indicator values are stored first, so that the first
        /// cyclic update does not trigger a second full reread.
        /// </summary>
        protected override void ReadVariables()
        {
            // When offline, nothing is subscribed or read, and only the base implementation runs.
            if (IsOnline)
            {
                // Cyclic logon to parameters for automatic reading
                IList<Symbol> parameters = new List<Symbol>(2);
                // Only the two indicators are polled. The history data itself is fetched on demand
                // in chunks.
                parameters.Add(m_ErrorIndicator);
                parameters.Add(m_WarningIndicator);
                m_OldErrorIndicatorValue = Convert.ToUInt32(m_ErrorIndicator.CurrentValue);
                m_OldWarningIndicatorValue = Convert.ToUInt32(m_WarningIndicator.CurrentValue);
                // Reading is base-class state. Ending the old cyclic read first keeps two cyclic
                // registrations from stacking when ReadVariables runs again.
                if (Reading)
                {
                    SymbolReader.EndReadCyclic(parameters);
                }
                // The interval is 1000 ms, so a cleared or newly filled buffer is noticed within
                // about a second through the indicator handlers.
                SymbolReader.readCyclic(parameters, 1000);
                // A full read of both histories starts as soon as the control goes online.
                StartReadErrors();
                StartReadWarnings();
            }
            // The base call runs whether or not the control is online.
            base.ReadVariables();
        }

        /// <summary>
        /// All event registrations and the cyclic read are removed, so that device updates arriving
        /// after disposal cannot reach this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only indicators that were actually fetched are added, so a control that never
                // got parameters ends an empty cyclic list.
                List<Symbol> parameters = new List<Symbol>(2);

                //Unregister for errors of errorbuffer
                if (m_ErrorIndicator != null)
                {
                    m_ErrorIndicator.ValueChangedEvent -= ErrorOnlineValueChanged;
                    parameters.Add(m_ErrorIndicator);
                }

                //Unregister for warnings of warningbuffer
                if (m_WarningIndicator != null)
                {
                    m_WarningIndicator.ValueChangedEvent -= WarningOnlineValueChanged;
                    parameters.Add(m_WarningIndicator);
                }

                SymbolReader.EndReadCyclic(parameters);
                // A chunk read may still be pending. Removing these handlers keeps its late
                // results from calling ReadErrors or ReadWarnings on a disposed control.
                if (m_ErrorParameters != null)
                {
                    foreach (Symbol Parameter in m_ErrorParameters)
                    {
                        Parameter.ValueChangedEvent -= ErrorOnlineResultReceived;
                    }
                }

                if (m_WarningParameters != null)
                {
                    foreach (Symbol Parameter in m_WarningParameters)
                    {
                        Parameter.ValueChangedEvent -= WarningOnlineResultReceived;
                    }
                }

                // Setting the field to null also makes the value-changed handlers return early
                // from here on.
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
            base.Dispose(disposing);
        }

        private void InitializeSymbols()
        {
            // Each indicator is fetched and subscribed right away. Until InitializeGrids has run,
            // the m_Alarms guard in the handlers drops any update.
            m_ErrorIndicator = Symbols.getSymbol(2, 944);

            //Register for errors of errorbuffer
            m_ErrorIndicator.ValueChangedEvent += this.ErrorOnlineValueChanged;

            m_WarningIndicator = Symbols.getSymbol(2, 2121);

            //Register for warnings of warningbuffer
            m_WarningIndicator.ValueChangedEvent += this.WarningOnlineValueChanged;
        }

        /// <summary>
        /// Initialization only runs when parameters are supplied. The symbols must exist before
        /// InitializeGrids and StateChanged use them.
        /// </summary>
        void ICustomControlInitialize.Initialize(Siemens.Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
        {
            // Without parameters the control stays bare, with no symbols, descriptions, grid
            // columns or tooltip handlers.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                InitializeSymbols();
                // These descriptions back the column header tooltips and help links. The keys are
                // the same parameter numbers used in the column mappings.
                m_SdError0947 = Symbols.getSymbolDescriptions()[DOType.DOSERVO][0x3b3];
                m_SdError0948 = Symbols.getSymbolDescriptions()[DOType.DOSERVO][0x3b4];
                m_SdError2109 = Symbols.getSymbolDescriptions()[DOType.DOSERVO][0x83d];
                m_SdWarning2110 = Symbols.getSymbolDescriptions()[DOType.DOSERVO][0x83e];
                m_SdWarning2145 = Symbols.getSymbolDescriptions()[DOType.DOSERVO][0x861];
                m_SdWarning2146 = Symbols.getSymbolDescriptions()[DOType.DOSERVO][0x862];

                // The order matters. InitializeGrids needs the descriptions above for its
                // tooltips, and StateChanged(null, null) then replaces the online-only button
                // state set in InitializeGrids with the full online and write-access check.
                AdaptVertical();
                InitializeGrids();
                StateChanged(null, null);
            }
        }

        /// <summary>
        /// Each grid is widened or narrowed so that its right edge lines up with the host width.
        /// For example, a grid at Left 19 with Width 993 in a host 1100 wide gains 88.
        /// </summary>
        protected override void AdaptEditControlWith(int width)    // Tabpage-Size changed (host size)
        {
            // The base adjustment runs first, then both grids are resized inside one layout
            // suspension.
            base.AdaptEditControlWith(width);
            this.SuspendLayout();

            if (alarmGrid != null)
            {
                var bounds = alarmGrid.Bounds;
                //Width of the controlhost / tabpage where the control is plug in
                int difference = width - (bounds.Left + bounds.Width);
                // A negative difference shrinks the grid, and no minimum width is enforced.
                alarmGrid.Width = alarmGrid.Width + difference;
            }

            if (warningGrid != null)
            {
                var bounds = warningGrid.Bounds;
                //Width of the controlhost / tabpage where the control is plug in
                int difference = width - (bounds.Left + bounds.Width);
                warningGrid.Width = warningGrid.Width + difference;
            }

            this.ResumeLayout(true);
        }

        /// <summary>
        /// The button is disabled until the clear sequence reports back in ClearFinshed. That
        /// callback re-enables it and re-reads both histories.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The clear request is a single named command run by CommandInterface, with
            // ClearFinshed as its completion callback.
            List<string> commands = new List<string>(1);
            commands.Add("ClearAlarms");
            button1.Enabled = false;
            CommandInterface.executeSequence(commands, this.ClearFinshed);
        }

        /// <summary>
        /// The result in e is not inspected, so the button is re-enabled and both histories are
        /// reread whatever the sequence reported.
        /// </summary>
        private void ClearFinshed(object sender, Online.CommandEventArg e)
        {
            button1.Enabled = true;
            // Each restart resets its history. If a chunk read is still pending, the restart flag
            // makes its results be discarded when they arrive.
            StartReadWarnings();
            StartReadErrors();
        }

        /// <summary>
        /// This returns two semicolon-separated lines, a caption row and a value row, which the CSV
        /// export writes above each table.
        /// </summary>
        private string[] GetDeviceData()
        {
            // Both lines end with a trailing ';', and the two rows hold the same five fields in
            // the same order.
            string[] headdata = new string[2];
            Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode code = new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode();

            headdata[0] = (new Siemens.Automation.Basics.MultiLanguageString("Text_Project", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString() + ";";
            headdata[0] += (new Siemens.Automation.Basics.MultiLanguageString("Text_Name", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString() + ";";
            headdata[0] += (new Siemens.Automation.Basics.MultiLanguageString("Text_TypeName", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString() + ";";
            headdata[0] += (new Siemens.Automation.Basics.MultiLanguageString("Text_OrderNumber", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString() + ";";
            headdata[0] += (new Siemens.Automation.Basics.MultiLanguageString("Text_FwVersion", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString() + ";";
            // The first value is the project path taken from persistence. The rest are attributes
            // of the configured object, each read with "" passed as the last argument.
            headdata[1] = ConfigObject.CoreObject.Context.Persistence.ProjectPath + ";";
            headdata[1] += ConfigObject.AttributeAccess.GetAnyAttribute<string>("Name", code, "") + ";";
            headdata[1] += ConfigObject.AttributeAccess.GetAnyAttribute<string>("TypeName", code, "") + ";";
            headdata[1] += ConfigObject.AttributeAccess.GetAnyAttribute<string>("OrderNumber", code, "") + ";";
            headdata[1] += ConfigObject.AttributeAccess.GetAnyAttribute<string>("FwVersion", code, "") + ";";

            return headdata;
        }

        /// <summary>
        /// The CSV uses ';' as separator and the order buffer, code, message, time coming, time
        /// going. This order must match ColumnCaptions so that values line up under the header. The
        /// device header block is written once before each table.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after the file has been written or the dialog
            // was cancelled.
            using (PlatformSaveFileDialog sfd = new PlatformSaveFileDialog())
            {
                sfd.Filter = "Excel Files (.csv)|*.csv|All Files (*.*)|*.*";
                sfd.FilterIndex = 1;

                // A cancelled dialog writes nothing.
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = sfd.FileName;

                    StringBuilder errorsbuilder = new StringBuilder();
                    StringBuilder warningsbuilder = new StringBuilder();
                    // Computed once and written above both tables.
                    string[] headdata = GetDeviceData();
                    string header = "";

                    // The ColumnCaptions order is taken from AlarmHistoryViewData. The row fields
                    // below assume it has the same five columns in this order.
                    for (int i = 0; i < m_Alarms.ColumnCaptions.Length; i++)
                    {
                        header = header + m_Alarms.ColumnCaptions[i] + ";";
                    }
                    errorsbuilder = errorsbuilder.Append(header + Environment.NewLine);
                    // The rows exported are whatever the container holds now. If a read is still
                    // running, only the rows added so far appear, and an empty history exports its
                    // single placeholder row.
                    foreach (AlarmHistoryGridItem item in m_AlarmContainer)
                    {
                        errorsbuilder = errorsbuilder.Append(item.Buffer + ";");
                        errorsbuilder = errorsbuilder.Append(item.Code + ";");
                        errorsbuilder = errorsbuilder.Append(item.Message + ";");
                        errorsbuilder = errorsbuilder.Append(item.TimeComing + ";");
                        errorsbuilder = errorsbuilder.Append(item.TimeGoing + ";");
                        errorsbuilder = errorsbuilder.Append(Environment.NewLine);
                    }

                    header = "";

                    for (int i = 0; i < m_Warnings.ColumnCaptions.Length; i++)
                    {
                        header = header + m_Warnings.ColumnCaptions[i] + ";";
                    }
                    warningsbuilder = warningsbuilder.Append(header + Environment.NewLine);
                    foreach (AlarmHistoryGridItem item in m_WarningContainer)
                    {
                        warningsbuilder = warningsbuilder.Append(item.Buffer + ";");
                        warningsbuilder = warningsbuilder.Append(item.Code + ";");
                        warningsbuilder = warningsbuilder.Append(item.Message + ";");
                        warningsbuilder = warningsbuilder.Append(item.TimeComing + ";");
                        warningsbuilder = warningsbuilder.Append(item.TimeGoing + ";");
                        warningsbuilder = warningsbuilder.Append(Environment.NewLine);
                    }

                    // The StreamWriter(string) constructor overwrites an existing file and writes
                    // UTF-8.
                    using (StreamWriter outfile = new StreamWriter(fileName))
                    {
                        for (int i = 0; i < headdata.Length; i++)
                        {
                            outfile.WriteLine(headdata[i]);
                        }
                        // The builder already ends with a newline, and WriteLine adds another, so
                        // an empty line separates the fault table from the second header block.
                        outfile.WriteLine(errorsbuilder.ToString());

                        for (int i = 0; i < headdata.Length; i++)
                        {
                            outfile.WriteLine(headdata[i]);
                        }

                        outfile.WriteLine(warningsbuilder.ToString());
                    }
                }
            }

        }

        /// <summary>
        /// This resets all per-field arrays and the container, then marks a restart. If a read is
        /// in flight, its results trigger another full restart from ReadErrors rather than being
        /// merged.
        /// </summary>
        private void StartReadErrors()
        {
            // Clear Container
            m_AlarmContainer = new ArrayList((int)m_ErrorelementCount);
            m_ErrorIndex = 0;
            m_ErrorBuffersInt = new object[m_ErrorelementCount];
            m_ErrorBuffersFloat = new object[m_ErrorelementCount];
            m_ErrorMessages = new object[m_ErrorelementCount];
            m_ErrorTimeMsComing = new object[m_ErrorelementCount];
            m_ErrorTimeDayComing = new object[m_ErrorelementCount];
            m_ErrorTimeMsGoing = new object[m_ErrorelementCount];
            m_ErrorTimeDayGoing = new object[m_ErrorelementCount];
            // When no read is pending, ReadErrors skips its result block and clears this flag at
            // once. The flag only matters while m_ErrorParameters still holds an earlier request.
            m_ErrorReceived = true;
            ReadErrors();
        }

        /// <summary>
        /// This method serves two roles. Called with no pending list, it requests the first chunk.
        /// Called after a chunk has arrived, it stores the chunk and requests the next one. Trace
        /// for faults: index 0 requests sub-indices 8 to 15. Its results fill slots 0 to 7, the
        /// index becomes 8 and sub-indices 16 to 23 are requested. After the chunk at 48, the index
        /// reaches 56, which is at least 56, so the read stops.
        /// </summary>
        private void ReadErrors()
        {
            bool result = true;
            if (m_ErrorParameters != null)
            {
                foreach (Symbol Parameter in m_ErrorParameters)
                {
                    // Unsubscribing happens before either branch, so the old chunk symbols can
                    // never call back into this method again.
                    Parameter.ValueChangedEvent -= ErrorOnlineResultReceived;
                }

                // If a restart was requested while a read was still running (m_ErrorReceived is
                // set by StartReadErrors), the results that arrive are thrown away and the read
                // begins again from index 0. Without this, stale chunks would be merged into
                // freshly cleared arrays.
                if (m_ErrorReceived)
                {
                    m_ErrorReceived = false;
                    // Clearing the list makes the nested StartReadErrors call take the no-pending
                    // path and request chunk 0, so the recursion goes one level deep only.
                    m_ErrorParameters = null;
                    StartReadErrors();
                    return;
                }

                // This copies the chunk that has just arrived into the per-field arrays at
                // m_ErrorIndex, so array slot i always holds history entry i.
                CheckErrorParameters();

                if (m_ErrorParameters.Count > 0)
                {
                    // The element count of the first symbol is taken as the count for the whole
                    // chunk, because all seven symbols are requested with the same start and
                    // length. The result of the last AddError is the one that decides whether
                    // polling stops.
                    for (int i = 0; i < m_ErrorParameters[0].Count; i++)
                    {
                        // Slots m_ErrorIndex to m_ErrorIndex + Count - 1 are used. With a count of
                        // 8, the chunk at 48 fills slots 48 to 55, the last ones in the 56-slot
                        // arrays.
                        result = AddError(m_ErrorIndex + i);
                    }

                    // The grid is refreshed after each chunk, so rows appear eight slots at a time
                    // while the read goes on.
                    m_Alarms.Refresh(m_AlarmContainer);
                }

                // The index moves ahead by the requested length even when fewer entries were
                // added. With a length of 8, the reads cover 0, 8, 16 … 48, which is 7 chunks for
                // 56 entries.
                m_ErrorIndex = (ushort)(m_ErrorIndex + m_ReadArrayLength);
            }

            m_ErrorReceived = false;
            // Reading stops once the whole buffer has been read or an empty case has been found.
            // An empty history gets a single placeholder row so that the grid never shows up
            // blank.
            if (m_ErrorIndex >= m_ErrorelementCount || !result)
            {
                if (m_AlarmContainer.Count == 0)
                {
                    m_AlarmContainer = new ArrayList((1));
                    m_AlarmContainer.Add(new AlarmHistoryGridItem(1, "", "", "", "", m_NoErrorsText));
                    m_Alarms.Refresh(m_AlarmContainer);
                }
                // Null marks that no read is pending, so the next StartReadErrors begins directly
                // at chunk 0.
                m_ErrorParameters = null;
                return;
            }

            // The device-side index is offset by m_Errorstartindex (8). Local index 0 therefore
            // reads device sub-index 8, and local index 48 reads sub-index 56.
            m_ErrorParameters = new List<Symbol>(7);
            // Symbol 947 must stay first, because its element count drives the row loop. The order
            // of the others does not matter, since CheckErrorParameters picks each one by its
            // parameter number.
            m_ErrorParameters.Add(Symbols.getSymbol(2, 947, (ushort)(m_Errorstartindex + m_ErrorIndex), m_ReadArrayLength));
            m_ErrorParameters.Add(Symbols.getSymbol(2, 2130, (ushort)(m_Errorstartindex + m_ErrorIndex), m_ReadArrayLength));
            m_ErrorParameters.Add(Symbols.getSymbol(2, 948, (ushort)(m_Errorstartindex + m_ErrorIndex), m_ReadArrayLength));
            m_ErrorParameters.Add(Symbols.getSymbol(2, 949, (ushort)(m_Errorstartindex + m_ErrorIndex), m_ReadArrayLength));
            m_ErrorParameters.Add(Symbols.getSymbol(2, 2133, (ushort)(m_Errorstartindex + m_ErrorIndex), m_ReadArrayLength));
            m_ErrorParameters.Add(Symbols.getSymbol(2, 2109, (ushort)(m_Errorstartindex + m_ErrorIndex), m_ReadArrayLength));
            m_ErrorParameters.Add(Symbols.getSymbol(2, 2136, (ushort)(m_Errorstartindex + m_ErrorIndex), m_ReadArrayLength));

            foreach (Symbol Parameter in m_ErrorParameters)
            {
                // Subscribing before readAsync is called means no result can arrive without a
                // handler attached.
                Parameter.ValueChangedEvent += ErrorOnlineResultReceived;
            }

            // This read is asynchronous. ErrorOnlineResultReceived calls ReadErrors again only
            // after every symbol in the list has a value.
            SymbolReader.readAsync(m_ErrorParameters);
        }

        /// <summary>
        /// Copies each symbol's values into its field array, starting at slot m_ErrorIndex. A
        /// symbol without a value is skipped, so its slots stay null and later read as 0.
        /// </summary>
        private void CheckErrorParameters()
        {
            IEnumerable<Symbol> symbols = m_ErrorParameters.Where(s => s.CurrentValue != null);
            foreach (Symbol parameter in symbols)
            {
                // Parameter numbers that are not listed are ignored.
                switch (parameter.ParameterNumber)
                {
                    case 947:       // Message Code
                        parameter.CurrentValues.CopyTo(m_ErrorMessages, m_ErrorIndex);
                        break;
                    case 948:       // Time coming MS
                        parameter.CurrentValues.CopyTo(m_ErrorTimeMsComing, m_ErrorIndex);
                        break;
                    case 2109:      // Time going MS
                        parameter.CurrentValues.CopyTo(m_ErrorTimeMsGoing, m_ErrorIndex);
                        break;
                    case 949:       // Buffer Int
                        parameter.CurrentValues.CopyTo(m_ErrorBuffersInt, m_ErrorIndex);
                        break;
                    case 2130:      // Time coming Day
                        parameter.CurrentValues.CopyTo(m_ErrorTimeDayComing, m_ErrorIndex);
                        break;
                    case 2136:      // Time Going Day
                        parameter.CurrentValues.CopyTo(m_ErrorTimeDayGoing, m_ErrorIndex);
                        break;
                    case 2133:      // Buffer Float
                        parameter.CurrentValues.CopyTo(m_ErrorBuffersFloat, m_ErrorIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// This adds one fault row built from slot index of the cached arrays. It returns false
        /// only when the first entry of an 8-entry case has code 0, which the caller treats as the
        /// end of the history.
        /// </summary>
        private bool AddError(int index)
        {
            // A null slot, one that never received data, converts to code 0 and is handled by the
            // empty-entry rule below.
            ushort code = Convert.ToUInt16(m_ErrorMessages[index]);

            if (code == 0)
            {
                // First entry of case == 0 ? Then case is empty and stop else it is the end of the case
                if (index % 8 == 0)
                {
                    return false;
                }
                return true;
            }

            // Despite the name, this is the decimal form of the code. The tooltip handlers parse
            // it back with Convert.ToUInt16.
            string hexCode = Convert.ToUInt16(code).ToString();
            string plainText;
            string info;

            // The message text is built from the code together with the integer and float buffer
            // values of the same slot.
            Symbols.getSymbolDescriptions()[DOType.DOSERVO].AlarmDescriptions.getText(Convert.ToUInt16(m_ErrorMessages[index]), Convert.ToInt32(m_ErrorBuffersInt[index]), Convert.ToSingle(m_ErrorBuffersFloat[index]), out plainText, out info);
            // Coming and going times use separate day and millisecond arrays. A slot whose time
            // fields are both 0 shows a blank cell.
            string timeComing = FormatTime(Convert.ToUInt32(m_ErrorTimeMsComing[index]), Convert.ToUInt32(m_ErrorTimeDayComing[index]));
            string timeGoing = FormatTime(Convert.ToUInt32(m_ErrorTimeMsGoing[index]), Convert.ToUInt32(m_ErrorTimeDayGoing[index]));
            string caption;

            if (index % 8 == 0)
            {
                // Only the first entry of a case carries the case number. For index 8 the caption
                // is "2" + case text + " " + error text + " 1".
                caption = (index / 8 + 1) + m_ErrorCaseText + " " + m_ErrorText + " " + (index % 8 + 1);
            }
            else
            {
                // Later entries of a case show only their position in the case, from 2 to 8.
                caption = m_ErrorText + " " + (index % 8 + 1);
            }

            // The row number is the slot number plus one, so numbering keeps gaps where slots were
            // skipped. Slot 9 is always row 10.
            m_AlarmContainer.Add(new AlarmHistoryGridItem(index + 1, caption, hexCode, timeComing, timeGoing, plainText));

            return true;
        }

        /// <summary>
        /// This is the warning counterpart of StartReadErrors. It uses 64 entries and has no start
        /// offset.
        /// </summary>
        private void StartReadWarnings()
        {
            // The restart flag is set first here, unlike in StartReadErrors. It has no effect
            // until ReadWarnings checks it.
            m_WarningReceived = true;
            m_WarningContainer = new ArrayList((int)m_WarningelementCount);
            m_WarningIndex = 0;
            m_WarningsBuffersInt = new object[m_WarningelementCount];
            m_WarningsBuffersFloat = new object[m_WarningelementCount];
            m_WarningsMessages = new object[m_WarningelementCount];
            m_WarningsTimeMsComing = new object[m_WarningelementCount];
            m_WarningsTimeDayComing = new object[m_WarningelementCount];
            m_WarningsTimeMsGoing = new object[m_WarningelementCount];
            m_WarningsTimeDayGoing = new object[m_WarningelementCount];
            ReadWarnings();
        }

        /// <summary>
        /// This mirrors ReadErrors for the warning buffer. See that method for the chunking, the
        /// restart and the termination rules.
        /// </summary>
        private void ReadWarnings()
        {
            // With 64 slots and chunks of 8, the reads start at 0, 8 … 56, which is 8 chunks, and
            // the read stops once the index reaches 64.
            bool result = true;
            if (m_WarningParameters != null)
            {
                foreach (Symbol Parameter in m_WarningParameters)
                {
                    Parameter.ValueChangedEvent -= WarningOnlineResultReceived;
                }

                // Same discard-and-restart step as in ReadErrors. A pending warning chunk is
                // dropped when a restart was requested.
                if (m_WarningReceived)
                {
                    m_WarningReceived = false;
                    m_WarningParameters = null;
                    StartReadWarnings();
                    return;
                }

                CheckWarningParameters();

                if (m_WarningParameters.Count > 0)
                {
                    // Symbol 2110 is first in the list, so its element count decides how many
                    // slots are turned into rows.
                    for (int i = 0; i < m_WarningParameters[0].Count; i++)
                    {
                        result = AddWarning(m_WarningIndex + i);
                    }

                    m_Warnings.Refresh(m_WarningContainer);
                }

                m_WarningIndex = (ushort)(m_WarningIndex + m_ReadArrayLength);
            }

            m_WarningReceived = false;
            // An empty warning history gets the "no warnings" placeholder as its single row.
            if (m_WarningIndex >= m_WarningelementCount || !result)
            {
                if (m_WarningContainer.Count == 0)
                {
                    m_WarningContainer = new ArrayList((1));
                    m_WarningContainer.Add(new AlarmHistoryGridItem(1, "", "", "", "", m_NoWarningsText));
                    m_Warnings.Refresh(m_WarningContainer);
                }
                m_WarningParameters = null;
                return;
            }

            m_WarningParameters = new List<Symbol>(7);
            // Unlike the error read, the warning sub-index starts at m_WarningIndex directly, with
            // no offset. For example, the chunk at index 16 reads sub-indices 16 to 23.
            m_WarningParameters.Add(Symbols.getSymbol(2, 2110, m_WarningIndex, m_ReadArrayLength));
            m_WarningParameters.Add(Symbols.getSymbol(2, 2145, m_WarningIndex, m_ReadArrayLength));
            // The pairing of parameter numbers with fields differs from the fault set.
            // CheckWarningParameters holds the mapping.
            m_WarningParameters.Add(Symbols.getSymbol(2, 2123, m_WarningIndex, m_ReadArrayLength));
            m_WarningParameters.Add(Symbols.getSymbol(2, 2124, m_WarningIndex, m_ReadArrayLength));
            m_WarningParameters.Add(Symbols.getSymbol(2, 2125, m_WarningIndex, m_ReadArrayLength));
            m_WarningParameters.Add(Symbols.getSymbol(2, 2134, m_WarningIndex, m_ReadArrayLength));
            m_WarningParameters.Add(Symbols.getSymbol(2, 2146, m_WarningIndex, m_ReadArrayLength));

            foreach (Symbol Parameter in m_WarningParameters)
            {
                Parameter.ValueChangedEvent += WarningOnlineResultReceived;
            }

            SymbolReader.readAsync(m_WarningParameters);
        }

        /// <summary>
        /// Stores the warning chunk at m_WarningIndex, the same way CheckErrorParameters does.
        /// Symbols without a value leave their slots null.
        /// </summary>
        private void CheckWarningParameters()
        {
            IEnumerable<Symbol> symbols = m_WarningParameters.Where(s => s.CurrentValue != null);
            foreach (Symbol parameter in symbols)
            {
                // Parameter numbers outside the seven listed are ignored.
                switch (parameter.ParameterNumber)
                {
                    case 2110:      // Message Code
                        parameter.CurrentValues.CopyTo(m_WarningsMessages, m_WarningIndex);
                        break;
                    case 2123:      // Time coming MS
                        parameter.CurrentValues.CopyTo(m_WarningsTimeMsComing, m_WarningIndex);
                        break;
                    case 2124:      // Buffer Int
                        parameter.CurrentValues.CopyTo(m_WarningsBuffersInt, m_WarningIndex);
                        break;
                    case 2145:      // Time coming Day
                        parameter.CurrentValues.CopyTo(m_WarningsTimeDayComing, m_WarningIndex);
                        break;
                    case 2125:      // Time going MS
                        parameter.CurrentValues.CopyTo(m_WarningsTimeMsGoing, m_WarningIndex);
                        break;
                    case 2146:      // Time Going Day
                        parameter.CurrentValues.CopyTo(m_WarningsTimeDayGoing, m_WarningIndex);
                        break;
                    case 2134:      // Buffer Float
                        parameter.CurrentValues.CopyTo(m_WarningsBuffersFloat, m_WarningIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// A warning with a going time of 0 is skipped and counts as "continue". Such a slot can
        /// therefore never end the scan, even if its code is 0.
        /// </summary>
        private bool AddWarning(int index)
        {
            // A slot that got no data also has a null going time, which converts to 0, so empty
            // slots are skipped here before their code is looked at.
            if (Convert.ToUInt32(m_WarningsTimeMsGoing[index]) == 0)
            // No outgoing time ==> warning is still incoming ==> don't show
            {
                return true;
            }

            ushort code = Convert.ToUInt16(m_WarningsMessages[index]);

            if (code == 0)
            {
                // First entry of case == 0 ? Then case is empty and stop else it is the end of the case
                if (index % 8 == 0)
                {
                    return false;
                }
                return true;
            }

            // As for faults, this is the decimal code string that the warning body tooltip parses
            // back.
            string hexCode = Convert.ToUInt16(code).ToString();
            string plainText;
            string info;

            // Warnings use the same DOSERVO alarm descriptions as faults to build their text.
            Symbols.getSymbolDescriptions()[DOType.DOSERVO].AlarmDescriptions.getText(Convert.ToUInt16(m_WarningsMessages[index]), Convert.ToInt32(m_WarningsBuffersInt[index]), Convert.ToSingle(m_WarningsBuffersFloat[index]), out plainText, out info);
            string timeComing = FormatTime(Convert.ToUInt32(m_WarningsTimeMsComing[index]), Convert.ToUInt32(m_WarningsTimeDayComing[index]));
            string timeGoing = FormatTime(Convert.ToUInt32(m_WarningsTimeMsGoing[index]), Convert.ToUInt32(m_WarningsTimeDayGoing[index]));
            string caption;

            if (index % 8 == 0)
            {
                // For index 8 the caption is case text + " 2 " + warning text + " 1". Unlike the
                // error caption, the case number comes after the case text.
                caption = m_WarningCaseText + " " + (index / 8 + 1) + " " + m_WarningText + " " + (index % 8 + 1);
            }
            else
            {
                caption = m_WarningText + " " + (index % 8 + 1);
            }

            // Rows are numbered by slot plus one, so skipped slots leave gaps in the numbering.
            m_WarningContainer.Add(new AlarmHistoryGridItem(index + 1, caption, hexCode, timeComing, timeGoing, plainText));

            return true;
        }

        /// <summary>
        /// Both buttons are enabled only when the drive is online and the symbol obtained with
        /// getSymbol(1, 2147) is writable in the current drive state.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            // StateChanged can still arrive after disposal, when the buttons may no longer be
            // usable.
            if (IsDisposed)
            {
                return;
            }

            if (!IsOnline)
            {
                button1.Enabled = false;
                btn_Save.Enabled = false;
            }
            else
            {
                // Both buttons follow the same check, so export is only available when clearing is
                // too.
                if (Symbols.getSymbol(1, 2147).IsReadOnly(StateObserver.DriveState) == true)
                {
                    button1.Enabled = false;
                    btn_Save.Enabled = false;
                }
                else
                {
                    button1.Enabled = true;
                    btn_Save.Enabled = true;
                }
            }

            base.StateChanged(sender, e);
        }

        /// <summary>
        /// Columns are matched by their localized caption, which is also the identifier used by
        /// AlarmHistoryViewData. Any column not matched here falls into the final branch.
        /// </summary>
        private void OnAlarmHeaderToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {

            // The comparison is a value comparison of the localized caption strings. The code,
            // buffer and message columns all resolve to the 947 description.
            if (e.Cell.ColumnIdentifier == m_ErrorCodeText)
            {
                // Message Code
                m_CurrentToolTipSymbolDescription = m_SdError0947;
            }
            else if (e.Cell.ColumnIdentifier == m_ErrorBufferText)
            {
                // Message Code
                m_CurrentToolTipSymbolDescription = m_SdError0947;
            }
            else if (e.Cell.ColumnIdentifier == m_MsgText)
            {
                // Message Code
                m_CurrentToolTipSymbolDescription = m_SdError0947;
            }
            else if (e.Cell.ColumnIdentifier == m_ErrorTimeComingText)
            {
                // Message Time MS
                m_CurrentToolTipSymbolDescription = m_SdError0948;
            }
            else
            {
                // Message Time Day
                m_CurrentToolTipSymbolDescription = m_SdError2109;
            }

            // The chosen description is kept in a field so that Header_LinkClicked knows which
            // parameter help to open.
            if (m_CurrentToolTipSymbolDescription != null)
            {
                // The resolved tooltip is connected to the fault grid, and its help link goes
                // through Header_LinkClicked.
                ToolTipInfo toolTipInfo = TooltipResolver.GetToolTipForSymbolDescription(m_CurrentToolTipSymbolDescription, -1, -1);
                e.FixedFormattedTipInfo = toolTipInfo.CascadedTipInfo;
                e.ToolTipText = toolTipInfo.ToolTipStandardText;
                toolTipInfo.AutoConnect(alarmGrid);
                toolTipInfo.LinkClicked += this.Header_LinkClicked;
            }
        }

        /// <summary>
        /// Because both grids' header handlers write the same field, the help shown is for the last
        /// header hovered in either grid.
        /// </summary>
        private void Header_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            if (m_CurrentToolTipSymbolDescription != null)
            {
                showHelp(TooltipResolver.getHelpFileName(m_CurrentToolTipSymbolDescription.DOType, "parameter"), m_CurrentToolTipSymbolDescription.ParameterNumber);
            }
        }

        /// <summary>
        /// The placeholder row has an empty code and gets no tooltip. Any other code is the decimal
        /// string produced by AddError.
        /// </summary>
        private void OnAlarmBodyToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {
            // Every row identifier is the AlarmHistoryGridItem that was added to the container,
            // including the placeholder row.
            string code = ((AlarmHistoryGridItem)(e.Cell.RowIdentifier)).Code;
            if (code != "")
            {
                // Parses the decimal string from AddError, so "1234" gives the message code 1234.
                ushort messageCode = Convert.ToUInt16(code);
                // The code is stored so that Body_LinkClicked can open help for the row that was
                // last hovered.
                m_CurrentErrorCode = messageCode;
                // The fault message type text is passed to the resolver along with the code.
                string alarm_err_error_type = new MultiLanguageString("Text_MsgEvent", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                ToolTipInfo toolTipInfo = TooltipResolver.getToolTipInfoForMessage(m_ErrorIndicator.SymbolDescription, ref e, messageCode, alarm_err_error_type);
                if (toolTipInfo != null)
                {
                    toolTipInfo.AutoConnect(alarmGrid);
                    toolTipInfo.LinkClicked += this.Body_LinkClicked;
                }
            }
        }

        private void Body_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The help file is always taken from the fault indicator's DOType with the "alarm"
            // kind, also for warning rows.
            showHelp(TooltipResolver.getHelpFileName(m_ErrorIndicator.DOType, "alarm"), m_CurrentErrorCode);
        }

        /// <summary>
        /// Same header logic as for faults, using the 2110, 2145 and 2146 descriptions and
        /// connecting the tooltip to the warning grid.
        /// </summary>
        private void OnWarningHeaderToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {

            if (e.Cell.ColumnIdentifier == m_WarningCodeText)
            {
                // Message Code
                m_CurrentToolTipSymbolDescription = m_SdWarning2110;
            }
            else if (e.Cell.ColumnIdentifier == m_WarningBufferText)
            {
                // Message Code
                m_CurrentToolTipSymbolDescription = m_SdWarning2110;
            }
            else if (e.Cell.ColumnIdentifier == m_MsgText)
            {
                // Message Code
                m_CurrentToolTipSymbolDescription = m_SdWarning2110;
            }
            else if (e.Cell.ColumnIdentifier == m_WarningTimeComingText)
            {
                // Message Time MS
                m_CurrentToolTipSymbolDescription = m_SdWarning2145;
            }
            else
            {
                // Message Time Day
                m_CurrentToolTipSymbolDescription = m_SdWarning2146;
            }

            if (m_CurrentToolTipSymbolDescription != null)
            {
                ToolTipInfo toolTipInfo = TooltipResolver.GetToolTipForSymbolDescription(m_CurrentToolTipSymbolDescription, -1, -1);
                e.FixedFormattedTipInfo = toolTipInfo.CascadedTipInfo;
                e.ToolTipText = toolTipInfo.ToolTipStandardText;
                toolTipInfo.AutoConnect(warningGrid);
                toolTipInfo.LinkClicked += this.Header_LinkClicked;
            }
        }

        /// <summary>
        /// Warnings also resolve their tooltip through the error indicator's symbol description,
        /// with the warning type text passed as the message type.
        /// </summary>
        private void OnWarningBodyToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {
            string code = ((AlarmHistoryGridItem)(e.Cell.RowIdentifier)).Code;
            if (code != "")
            {
                // Storing the code in the shared field lets Body_LinkClicked open help for this
                // warning.
                ushort messageCode = Convert.ToUInt16(code);
                m_CurrentErrorCode = messageCode;
                string alarm_err_warning_type = new MultiLanguageString("Text_Warning", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                ToolTipInfo toolTipInfo = TooltipResolver.getToolTipInfoForMessage(m_ErrorIndicator.SymbolDescription, ref e, messageCode, alarm_err_warning_type);
                if (toolTipInfo != null)
                {
                    toolTipInfo.AutoConnect(warningGrid);
                    toolTipInfo.LinkClicked += this.Body_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Designer layout. The clear and save buttons sit at the top, the fault label and grid at
        /// y 30 and 49, and the warning label and grid at y 242 and 260, with both grids 993 by
        /// 180. Placeholder texts such as "Acknowledge" and "label1" are replaced in
        /// InitializeGrids.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmsHistoryCtl));
            CellPainter cellPainter1 = new CellPainter();
            BorderAttribute borderAttribute1 = new BorderAttribute();
            BorderAttribute borderAttribute2 = new BorderAttribute();
            BorderAttribute borderAttribute3 = new BorderAttribute();
            BorderAttribute borderAttribute4 = new BorderAttribute();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            BorderAttribute borderAttribute5 = new BorderAttribute();
            BorderAttribute borderAttribute6 = new BorderAttribute();
            CellPainter cellPainter2 = new CellPainter();
            BorderAttribute borderAttribute7 = new BorderAttribute();
            BorderAttribute borderAttribute8 = new BorderAttribute();
            BorderAttribute borderAttribute9 = new BorderAttribute();
            BorderAttribute borderAttribute10 = new BorderAttribute();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            BorderAttribute borderAttribute11 = new BorderAttribute();
            BorderAttribute borderAttribute12 = new BorderAttribute();
            this.button1 = new Siemens.Automation.UI.Controls.Button();
            this.alarmGrid = new Siemens.Automation.UI.Controls.Grid.Grid();
            this.warningGrid = new Siemens.Automation.UI.Controls.Grid.Grid();
            this.errorLabel = new Siemens.Automation.UI.Controls.Label();
            this.warningLabel = new Siemens.Automation.UI.Controls.Label();
            this.btn_Save = new Siemens.Automation.UI.Controls.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(22, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(210, 20);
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
            cellPainter1.AutoFilloutAreaColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
            cellPainter1.BackColor = System.Drawing.SystemColors.Control;
            cellPainter1.DragDropFrameColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            cellPainter1.DragDropFrameWidth = 3;
            cellPainter1.Editable = Editable.True;
            cellPainter1.ExpandCollapseImageColor = System.Drawing.SystemColors.ControlText;
            cellPainter1.FinishedSelectionColor = System.Drawing.Color.FromArgb(50, 0, 0, 255);
            cellPainter1.Font = new System.Drawing.Font("Microsoft Sans Serif", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cellPainter1.ForeColor = System.Drawing.SystemColors.ControlText;
            borderAttribute1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            borderAttribute1.LineStyle = LineStyles.Solid;
            borderAttribute1.Width = 0;
            cellPainter1.HorizontalSeparator = borderAttribute1;
            cellPainter1.Icon = Siemens.Automation.UI.Controls.Grid.Enabled.Inherit;
            cellPainter1.IconAlignment = Alignment.Left;
            cellPainter1.IconVerticalAlignment = VerticalAlignment.Center;
            cellPainter1.IndentationCount = 0;
            cellPainter1.IndentationIcon = null;
            cellPainter1.IndentationIconAlignment = VerticalAlignment.Top;
            cellPainter1.IndentLineColor = System.Drawing.SystemColors.ControlText;
            cellPainter1.IndentRectColor = System.Drawing.SystemColors.Control;
            borderAttribute2.Color = System.Drawing.Color.Empty;
            borderAttribute2.LineStyle = LineStyles.Solid;
            borderAttribute2.Width = 0;
            cellPainter1.LeftBorder = borderAttribute2;
            cellPainter1.LeftLightBar = false;
            cellPainter1.LeftSideImage = null;
            cellPainter1.LightColor = System.Drawing.Color.White;
            borderAttribute3.Color = System.Drawing.Color.Empty;
            borderAttribute3.LineStyle = LineStyles.Solid;
            borderAttribute3.Width = 0;
            cellPainter1.LowerBorder = borderAttribute3;
            cellPainter1.MultiLine = Siemens.Automation.UI.Controls.Grid.Enabled.False;
            cellPainter1.PromptText = null;
            cellPainter1.ReorderFlag = false;
            cellPainter1.ReplacementText = null;
            borderAttribute4.Color = System.Drawing.Color.Empty;
            borderAttribute4.LineStyle = LineStyles.Solid;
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
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.FormatFlags = System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.None;
            cellPainter1.StringFormat = stringFormat1;
            cellPainter1.TextAlignment = Alignment.Left;
            cellPainter1.TextRendererDC = null;
            cellPainter1.TextVerticalAlignment = VerticalAlignment.Top;
            cellPainter1.TopLightBar = false;
            cellPainter1.UITypeEditorEnabled = false;
            cellPainter1.UITypeEditorStyle = System.Drawing.Design.UITypeEditorEditStyle.None;
            cellPainter1.UnitText = null;
            borderAttribute5.Color = System.Drawing.Color.Empty;
            borderAttribute5.LineStyle = LineStyles.Solid;
            borderAttribute5.Width = 0;
            cellPainter1.UpperBorder = borderAttribute5;
            borderAttribute6.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            borderAttribute6.LineStyle = LineStyles.Solid;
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
            this.alarmGrid.DragStyle = DragStyles.Standard;
            this.alarmGrid.EditButtonMode = EditButtonModes.OnFocus;
            this.alarmGrid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.alarmGrid.EnableSilentMode = false;
            this.alarmGrid.FrozenColumnBorderColor = System.Drawing.Color.Empty;
            this.alarmGrid.FrozenRowBorderColor = System.Drawing.Color.Empty;
            this.alarmGrid.GridCutCopyPaste = null;
            this.alarmGrid.GridData = null;
            this.alarmGrid.GridFindReplace = null;
            this.alarmGrid.GridViewMode = ViewMode.Normal;
            this.alarmGrid.HandleTabKey = true;
            this.alarmGrid.HeaderBlockGrid = true;
            this.alarmGrid.LeaveGridOnLastCellTabKey = true;
            this.alarmGrid.Location = new System.Drawing.Point(19, 49);
            this.alarmGrid.LockedColumnsBorderColor = System.Drawing.Color.Empty;
            this.alarmGrid.MarginColor = System.Drawing.Color.FromArgb(240, 240, 240);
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
            this.alarmGrid.ScrollMode = ScrollMode.Both;
            this.alarmGrid.SelectionAfterEditMode = SelectionAfterEditMode.None;
            this.alarmGrid.SelectionInProgressColor = System.Drawing.Color.FromArgb(100, 0, 0, 255);
            this.alarmGrid.SelectionMode = SelectionMode.MultiExtended;
            this.alarmGrid.SeparateRowSelection = true;
            this.alarmGrid.ShowDefaultErrorText = false;
            this.alarmGrid.ShowTextinDefaultInputRow = true;
            this.alarmGrid.Size = new System.Drawing.Size(993, 180);
            this.alarmGrid.StockLayout = StockLayout.None;
            this.alarmGrid.StockLayoutManagerObj = null;
            this.alarmGrid.TabIndex = 3;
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
            cellPainter2.AutoFilloutAreaColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
            cellPainter2.BackColor = System.Drawing.SystemColors.Control;
            cellPainter2.DragDropFrameColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            cellPainter2.DragDropFrameWidth = 3;
            cellPainter2.Editable = Editable.True;
            cellPainter2.ExpandCollapseImageColor = System.Drawing.SystemColors.ControlText;
            cellPainter2.FinishedSelectionColor = System.Drawing.Color.FromArgb(50, 0, 0, 255);
            cellPainter2.Font = new System.Drawing.Font("Microsoft Sans Serif", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cellPainter2.ForeColor = System.Drawing.SystemColors.ControlText;
            borderAttribute7.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            borderAttribute7.LineStyle = LineStyles.Solid;
            borderAttribute7.Width = 0;
            cellPainter2.HorizontalSeparator = borderAttribute7;
            cellPainter2.Icon = Siemens.Automation.UI.Controls.Grid.Enabled.Inherit;
            cellPainter2.IconAlignment = Alignment.Left;
            cellPainter2.IconVerticalAlignment = VerticalAlignment.Center;
            cellPainter2.IndentationCount = 0;
            cellPainter2.IndentationIcon = null;
            cellPainter2.IndentationIconAlignment = VerticalAlignment.Top;
            cellPainter2.IndentLineColor = System.Drawing.SystemColors.ControlText;
            cellPainter2.IndentRectColor = System.Drawing.SystemColors.Control;
            borderAttribute8.Color = System.Drawing.Color.Empty;
            borderAttribute8.LineStyle = LineStyles.Solid;
            borderAttribute8.Width = 0;
            cellPainter2.LeftBorder = borderAttribute8;
            cellPainter2.LeftLightBar = false;
            cellPainter2.LeftSideImage = null;
            cellPainter2.LightColor = System.Drawing.Color.White;
            borderAttribute9.Color = System.Drawing.Color.Empty;
            borderAttribute9.LineStyle = LineStyles.Solid;
            borderAttribute9.Width = 0;
            cellPainter2.LowerBorder = borderAttribute9;
            cellPainter2.MultiLine = Siemens.Automation.UI.Controls.Grid.Enabled.False;
            cellPainter2.PromptText = null;
            cellPainter2.ReorderFlag = false;
            cellPainter2.ReplacementText = null;
            borderAttribute10.Color = System.Drawing.Color.Empty;
            borderAttribute10.LineStyle = LineStyles.Solid;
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
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.FormatFlags = System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.None;
            cellPainter2.StringFormat = stringFormat2;
            cellPainter2.TextAlignment = Alignment.Left;
            cellPainter2.TextRendererDC = null;
            cellPainter2.TextVerticalAlignment = VerticalAlignment.Top;
            cellPainter2.TopLightBar = false;
            cellPainter2.UITypeEditorEnabled = false;
            cellPainter2.UITypeEditorStyle = System.Drawing.Design.UITypeEditorEditStyle.None;
            cellPainter2.UnitText = null;
            borderAttribute11.Color = System.Drawing.Color.Empty;
            borderAttribute11.LineStyle = LineStyles.Solid;
            borderAttribute11.Width = 0;
            cellPainter2.UpperBorder = borderAttribute11;
            borderAttribute12.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            borderAttribute12.LineStyle = LineStyles.Solid;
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
            this.warningGrid.DragStyle = DragStyles.Standard;
            this.warningGrid.EditButtonMode = EditButtonModes.OnFocus;
            this.warningGrid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.warningGrid.EnableSilentMode = false;
            this.warningGrid.FrozenColumnBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.FrozenRowBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.GridCutCopyPaste = null;
            this.warningGrid.GridData = null;
            this.warningGrid.GridFindReplace = null;
            this.warningGrid.GridViewMode = ViewMode.Normal;
            this.warningGrid.HandleTabKey = true;
            this.warningGrid.HeaderBlockGrid = true;
            this.warningGrid.LeaveGridOnLastCellTabKey = true;
            this.warningGrid.Location = new System.Drawing.Point(19, 260);
            this.warningGrid.LockedColumnsBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.MarginColor = System.Drawing.Color.FromArgb(240, 240, 240);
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
            this.warningGrid.ScrollMode = ScrollMode.Both;
            this.warningGrid.SelectionAfterEditMode = SelectionAfterEditMode.None;
            this.warningGrid.SelectionInProgressColor = System.Drawing.Color.FromArgb(100, 0, 0, 255);
            this.warningGrid.SelectionMode = SelectionMode.MultiExtended;
            this.warningGrid.SeparateRowSelection = true;
            this.warningGrid.ShowDefaultErrorText = false;
            this.warningGrid.ShowTextinDefaultInputRow = true;
            this.warningGrid.Size = new System.Drawing.Size(993, 180);
            this.warningGrid.StockLayout = StockLayout.None;
            this.warningGrid.StockLayoutManagerObj = null;
            this.warningGrid.TabIndex = 4;
            // 
            // errorLabel
            // 
            this.errorLabel.LabelLines = LabelLine.Bottom;
            this.errorLabel.Location = new System.Drawing.Point(19, 30);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.SchemaType = SchemaType.Default;
            this.errorLabel.Size = new System.Drawing.Size(82, 18);
            this.errorLabel.Style = LabelStyle.Normal;
            this.errorLabel.TabIndex = 5;
            this.errorLabel.Text = "label1";
            // 
            // warningLabel
            // 
            this.warningLabel.LabelLines = LabelLine.Bottom;
            this.warningLabel.Location = new System.Drawing.Point(19, 242);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.SchemaType = SchemaType.Default;
            this.warningLabel.Size = new System.Drawing.Size(82, 18);
            this.warningLabel.Style = LabelStyle.Normal;
            this.warningLabel.TabIndex = 6;
            this.warningLabel.Text = "label2";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(238, 4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(210, 20);
            this.btn_Save.TabIndex = 2;
            this.btn_Save.Text = "SaveReport";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // AlarmsHistoryCtl
            // 
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.warningGrid);
            this.Controls.Add(this.alarmGrid);
            this.Name = "AlarmsHistoryCtl";
            this.Size = new System.Drawing.Size(1059, 445);
            this.ResumeLayout(false);
        }
    }
}
