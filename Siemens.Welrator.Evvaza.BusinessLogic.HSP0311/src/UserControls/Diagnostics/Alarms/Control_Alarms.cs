/*
 * Shows a drive's current faults and warnings in two grids and lets the user acknowledge faults.
 * After construction, the ICustomControlInitialize entry point must run: it sets up the base,
 * subscribes to the fault and warning property adapters, creates the grid data and applies texts.
 * ReadVariables starts cyclic reads of both adapter lists while online. Each PropertyChanged event
 * rebuilds the matching table once every adapter in that list holds a value. StateChanged enables
 * the control, colours the grids and shows an offline placeholder row when the drive is not
 * online.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Diagnostics.Alarms;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Button = Siemens.Automation.UI.Controls.Button;
using Label = Siemens.Automation.UI.Controls.Label;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics.Alarms
{
    internal class Control_Alarms : UserControlBase, ICustomControlInitialize
    {
        #region Fields

        /// <summary>
        /// Faults Grid object
        /// </summary>
        private GridData m_Faults;

        /// <summary>
        /// Warnings Grid object
        /// </summary>
        private GridData m_Warnings;

        /// <summary>
        /// Grid name of the "Faults" table
        /// </summary>
        private const string faultGridName = "faultGrid";

        /// <summary>
        /// Grid name of the "Warnings" table
        /// </summary>
        private const string warningGridName = "warningGrid";

        #endregion

        #region Variables

        /// <summary>
        /// List of PropertyAdaptors containing the Fault numbers of the current (Faults/Warnings) of the Drive
        /// </summary>
        private List<IPropertyAdapter> m_ModuleFaultList;

        /// <summary>
        /// List of PropertyAdaptors containing the Warning numbers of the current (Faults/Warnings) of the Drive
        /// </summary>
        private List<IPropertyAdapter> m_ModuleWarningList;

        #endregion

        #region ButtonFaultAck

        /// <summary>
        /// Clicking sends the acknowledge command, and only while online; the button is also
        /// disabled with the rest of the control when offline.
        /// </summary>
        private Button buttonFaultAck;

        #endregion

        #region Grids

        /// <summary>
        /// The designer gives this grid the name faultGridName, and BuildAlarmContainer checks that
        /// name to tell fault rows from warning rows.
        /// </summary>
        private Grid faultGrid;
        private Grid warningGrid;

        #endregion

        #region Labels

        private Label faultLabel;

        private Label warningLabel;

        #endregion
        /// <summary>
        /// Shown under the fault grid only while the state observer reports DriveState.SafetyMsg;
        /// StateChanged sets it on every state change.
        /// </summary>
        private StatusIconControl icon_info;

        internal override int HelpId
        {
            get { return 160000; }
        }

        #region Constructors

        /// <summary>
        /// Both constructors run the designer setup and then BaseInit; bindings, grid data and
        /// texts exist only after Initialize has run with non-null parameters.
        /// </summary>
        internal Control_Alarms(UserControlFactory factory)
            : base(factory)
        {
            InitializeComponent();
            BaseInit();
        }

        internal Control_Alarms()
        {
            InitializeComponent();
            BaseInit();
        }
        #endregion

        /// <summary>
        /// Init for Grids
        /// </summary>
        private void InitializeGrids()
        {
            // The description header is shared by both tables; only the number column header
            // differs between faults and warnings.
            string AlarmDescription = new MultiLanguageString("Text_Description", typeof(GaNResources)).ToString();
            string AlarmNumTableHead = new MultiLanguageString("Text_AlarmNum", typeof(GaNResources)).ToString();
            string WarningNumTableHead = new MultiLanguageString("Text_WarningNum", typeof(GaNResources)).ToString();

            // Both grids start with an empty item list; rows come later from StateChanged (offline
            // text) or BuildAlarmContainer (online values).
            m_Faults = new GridData(
                faultGrid,
                new List<GridItem>(),
                AlarmNumTableHead,
                AlarmDescription);
            m_Faults.CreateGrid();

            faultGrid.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // The border colour is read from the current theme once, at creation, and is not
            // updated here if the theme changes later.
            faultGrid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
            faultGrid.GridLayout.GridBorder = true;

            m_Warnings = new GridData(
                warningGrid,
                new List<GridItem>(),
                WarningNumTableHead,
                AlarmDescription);
            m_Warnings.CreateGrid();

            warningGrid.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            warningGrid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
            warningGrid.GridLayout.GridBorder = true;
        }
        /// <summary>
        /// Init for binding variables
        /// </summary>
        private void InitializeBindings()
        {
            m_ModuleFaultList = new List<IPropertyAdapter>();
            // Every adapter returned for the fault-number property gets the same handler, so a
            // change on any one of them rebuilds the whole fault table.
            m_ModuleFaultList.AddRange(getPropertyAdapter("Id_p947_Fault_Numbers", 0, 8));
          
            foreach (IPropertyAdapter pa in m_ModuleFaultList)
            {
                pa.PropertyChanged += FaultOnlineResultReceived;
            }

            m_ModuleWarningList = new List<IPropertyAdapter>();
            // Warnings mirror the fault setup with their own adapter list and handler, so the two
            // tables refresh independently.
            m_ModuleWarningList.AddRange(getPropertyAdapter("Id_p2110_Warning_Numbers", 0, 8));
            
            foreach (IPropertyAdapter pa in m_ModuleWarningList)
            {
                pa.PropertyChanged += WarningOnlineResultReceived;
            }
        }

        #region ICustomControlInitialize
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // With null parameters, no bindings, grid data, texts or button handler are set up;
            // only StateChanged and ResumeLayout below still run, so m_Faults and m_Warnings stay
            // null.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                // Initialize bindings only after base init!
                InitializeBindings();

                // Initialize Grids after base init, because of:
                // Read and write locking on type 'BitSetGridLayout'.
                // -> thrown by readonly dictionary
                InitializeGrids();


                faultLabel.Text = new MultiLanguageString("Text_Faults", typeof(GaNResources)).ToString();
                warningLabel.Text = new MultiLanguageString("Text_Warnings", typeof(GaNResources)).ToString();

                buttonFaultAck.Text = new MultiLanguageString("Text_QuitErrors", typeof(GaNResources)).ToString() + "!";
                // The disabled icon is a grayscale copy of the normal icon, so the button looks
                // inactive whenever the control is disabled offline.
                buttonFaultAck.IconDisabled = new ImageResource(Icons.ICO_PE_InspAlTbAlarmQuitAll).GrayScale().Bitmap();
                buttonFaultAck.IconNormal = Icons.ICO_PE_InspAlTbAlarmQuitAll.ToBitmap();
                buttonFaultAck.ShowIcon = ShowIcon.Before;
                buttonFaultAck.Click += buttonFaultAck_Click;

                AdaptVertical();
                
    
            }
            // Called directly, with null arguments, to apply the initial online or offline
            // appearance before any real state event arrives.
            StateChanged(null, null);
            ResumeLayout();
         
        }
        #endregion

        protected override void AdaptEditControlWith(int width)
        {
            base.AdaptEditControlWith(width);

            SuspendLayout();
            
            if (faultGrid != null)
            {
                var gridRect = faultGrid.Bounds;
                // Stretches each grid so its right edge meets the given width, e.g. Left 0, Width
                // 1050, width 1200 gives addWidth 150 and a new Width of 1200; a smaller width
                // gives a negative addWidth and shrinks the grid.
                var addWidth = width - (gridRect.Left + gridRect.Width);
                faultGrid.Width = faultGrid.Width + addWidth;
            }
            if (warningGrid != null)
            {
                var gridRect = warningGrid.Bounds;
                var addWidth = width - (gridRect.Left + gridRect.Width);
                warningGrid.Width = warningGrid.Width + addWidth;
            }
      
            // Layout is suspended above so both width changes are applied in one layout pass.
            ResumeLayout(true);

        }
        #region Protected members of UserControlBase

        protected override void ReadVariables()
        {
            if (IsOnline)
            {
                // If a cyclic read is already running, it is ended first so that the lists are not
                // registered twice with the reader.
                if (Reading)
                {
                    SymbolReader.EndReadCyclic(m_ModuleFaultList);
                    SymbolReader.EndReadCyclic(m_ModuleWarningList);
                }

                // Both lists are read cyclically with 500 as the cycle argument; results arrive
                // through the PropertyChanged handlers subscribed in InitializeBindings.
                SymbolReader.ReadCyclic(m_ModuleFaultList, 500);
                SymbolReader.ReadCyclic(m_ModuleWarningList, 500);
            }

            base.ReadVariables();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Adapters from both lists are gathered so that a single EndReadCyclic call stops
                // reading all of them after their handlers are removed.
                List<IPropertyAdapter> alarms = new List<IPropertyAdapter>();

                if (m_ModuleFaultList != null)
                {
                    foreach (IPropertyAdapter pa in m_ModuleFaultList)
                    {
                        pa.PropertyChanged -= FaultOnlineResultReceived;
                        alarms.Add(pa);
                    }
                }

                if (m_ModuleWarningList != null)
                {
                    foreach (IPropertyAdapter pa in m_ModuleWarningList)
                    {
                        pa.PropertyChanged -= WarningOnlineResultReceived;
                        alarms.Add(pa);
                    }
                }

                // This runs even when both lists are null or empty, in which case the combined
                // list is empty; without symbols (Initialize never ran) there is no reader.
                if (SymbolReader != null)
                    SymbolReader.EndReadCyclic(alarms);

                if (m_Faults != null)
                {
                    // The fields are set to null after disposal, so the null checks in
                    // StateChanged skip the grids afterwards.
                    m_Faults.Dispose();
                    m_Faults = null;
                }

                if (m_Warnings != null)
                {
                    m_Warnings.Dispose();
                    m_Warnings = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.StateEventArg e)
        {
            // State events can still arrive after the control is disposed; this check stops them
            // from touching disposed controls.
            if (IsDisposed)
            {
                return;
            }

            // Disabling the whole control offline also disables the acknowledge button and the
            // grids.
            Enabled = IsOnline;

            // m_Faults and m_Warnings are created only inside the parameters != null branch of
            // Initialize. If Initialize ran with null parameters, they are null and are skipped.
            if (m_Faults != null && m_Warnings != null)
            {
                m_Faults.SetGridOnlineColor(IsOnline);
                m_Warnings.SetGridOnlineColor(IsOnline);
            }

            // The info icon under the fault table shows only while the drive reports
            // DriveState.SafetyMsg; without a state observer (null parameters) it stays hidden.
            icon_info.Visible = StateObserver != null && StateObserver.CheckDriveState(DriveState.SafetyMsg);

            if (!IsOnline)
            {
                // Offline, both tables are replaced by a single row, numbered 1, holding the
                // offline text, so stale alarm numbers are not left on screen.
                string NoOnlineInfo = new MultiLanguageString("Text_OfflineNotAccess", typeof(GaNResources)).ToString();
                List<GridItem> emptyData = new List<GridItem>
                                               {
                                                   new GridItem(1, NoOnlineInfo)
                                               };

                if (m_Faults != null && m_Warnings != null)
                {
                    m_Faults.Refresh(emptyData);
                    m_Warnings.Refresh(emptyData);
                }
            }

            base.StateChanged(sender, e);
        }

        /// <summary>
        /// Method to build the Container containing all Fault or Warning bit patterns of the drive.
        /// Container will vary in size
        /// </summary>
        /// <param name="fetchedAlarms">List of all Fault or Warning bit patterns fetched from the PropertyAdaptors (variables)</param>
        /// <param name="AlarmGrid">Fault- or WarningGrid object</param>
        private void BuildAlarmContainer(List<IPropertyAdapter> fetchedAlarms, GridData AlarmGrid)
        {
            List<GridItem> data = new List<GridItem>();

            int i = 0;

            // The GridData name is checked for faultGridName; any other name is treated as the
            // warning table, which selects the "Id_w" lookup prefix and the no-warnings text.
            bool isFaultform = AlarmGrid.Name.Contains(faultGridName);
            foreach (IPropertyAdapter pa in fetchedAlarms)
            {
                // Adapters without a value are skipped and do not use up a row number, so rows
                // stay numbered 1, 2, 3 and so on without gaps.
                if (pa.PropertyValue != null)
                {
                    // Convert.ToUInt16 throws an OverflowException for values outside 0 to 65535;
                    // a zero value ends the list, so later adapters are ignored. Example: values
                    // 7, 12, 0, 5 give rows (1, 7) and (2, 12), and 5 is never shown.
                    int alarmNo = Convert.ToUInt16(pa.PropertyValue);
                    if (alarmNo == 0)
                    {
                        break;
                    }

                    if (isFaultform)
                    {
                        // The description adapter is looked up by "Id_f" plus the number, e.g.
                        // alarm 7 looks up "Id_f7"; warnings use "Id_w" the same way.
                        data.Add(new GridItem(ConfigObject, i + 1, alarmNo, Utilities.GetXddPropertyAdapter("Id_f" + Convert.ToString(alarmNo), ConfigObject)));
                    }
                    else
                    {
                        data.Add(new GridItem(ConfigObject, i + 1, alarmNo, Utilities.GetXddPropertyAdapter("Id_w" + Convert.ToString(alarmNo), ConfigObject)));
                    }
                    i++;
                }
            }

            // When no non-zero number was found, the table shows one placeholder row with the
            // no-errors or no-warnings text instead of staying empty.
            if (data.Count == 0)
            {
                if (isFaultform)
                {
                    string NoErrorInfo = new MultiLanguageString("Text_NoErrors", typeof(GaNResources)).ToString();
                    data = new List<GridItem>
                            {
                                new GridItem(1,
                                NoErrorInfo)
                            };
                }
                else
                {
                    string NoErrorInfo = new MultiLanguageString("Text_NoWarnings", typeof(GaNResources)).ToString();
                    data = new List<GridItem>
                            {
                                new GridItem(1,
                                NoErrorInfo)
                            };
                }
            }

            // Except compares distinct items using GridItem equality in both directions, so the
            // grid is refreshed only when an item was added or removed; a change in order or
            // duplicate count alone does not cause a refresh.
            if (AlarmGrid.Container.Except(data).Any() || data.Except(AlarmGrid.Container).Any())
            {
                AlarmGrid.Refresh(data);
                // The online colour is applied again after Refresh, since the grid is filled with
                // new rows.
                AlarmGrid.SetGridOnlineColor(IsOnline);
            }
        }

        #endregion

        #region Event-Methods

        /// <summary>
        /// method which is executed if there is new incoming online data or fault list. Called by the Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FaultOnlineResultReceived(object sender, EventArgs e)
        {
            // Whichever fault adapter raised the event, the whole fault list is checked and
            // rebuilt, not only the changed value.
            OnlineResultReceived(m_ModuleFaultList, m_Faults);
        }

        /// <summary>
        /// method which is executed if there is new incoming online data or warning list. Called by the Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WarningOnlineResultReceived(object sender, EventArgs e)
        {
            OnlineResultReceived(m_ModuleWarningList, m_Warnings);
        }

        /// <summary>
        /// method which is executed if there is new incoming online data or warning/fault list. Called by the Event
        /// </summary>
        /// <param name="fetchedAlarms">Either Fault- or Warning list</param>
        /// <param name="AlarmGrid">Grid object which will display the bit pattern mapped in the Fault/Warning list</param>
        private void OnlineResultReceived(List<IPropertyAdapter> fetchedAlarms, GridData AlarmGrid)
        {
            // The table is rebuilt only once every adapter in the list has a value, so a partly
            // received list never replaces the shown rows; an empty list counts as complete and
            // yields the placeholder row.
            bool allValuesReceived = true;
            foreach (var item in fetchedAlarms)
            {
                if (item.PropertyValue == null)
                {
                    allValuesReceived = false;
                    break;
                }
            }
            
            if (allValuesReceived)
            {
                BuildAlarmContainer(fetchedAlarms, AlarmGrid);
            }
        }

        /// <summary>
        /// method which is executed if the Acknowledge button has been clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFaultAck_Click(object sender, EventArgs e)
        {
            if (IsOnline)
            {
                // A single "QuittAlarms" command is passed to the command interface with no
                // further arguments; clicks made while offline do nothing.
                var commandList = new List<string> { "QuittAlarms" };
                CommandInterface.Execute(commandList, null);
            }

        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Alarms));
            this.buttonFaultAck = new Siemens.Automation.UI.Controls.Button();
            this.faultGrid = new Siemens.Automation.UI.Controls.Grid.Grid();
            this.warningGrid = new Siemens.Automation.UI.Controls.Grid.Grid();
            this.faultLabel = new Siemens.Automation.UI.Controls.Label();
            this.warningLabel = new Siemens.Automation.UI.Controls.Label();
            this.icon_info = new Siemens.Automation.UI.Controls.StatusIconControl();
            this.SuspendLayout();
            // 
            // buttonFaultAck
            // 
            this.buttonFaultAck.Location = new System.Drawing.Point(0, 0);
            this.buttonFaultAck.Size = new System.Drawing.Size(180, 25);
            this.buttonFaultAck.TabIndex = 1;
            this.buttonFaultAck.UseVisualStyleBackColor = true;
            // 
            // faultGrid
            // 
            this.faultGrid.Active = true;
            this.faultGrid.AllowAutoFillout = true;
            this.faultGrid.AllowColumnResizingForBodyGrid = true;
            this.faultGrid.AllowDrag = true;
            this.faultGrid.AllowRowHide = false;
            this.faultGrid.AllowSelection = true;
            this.faultGrid.AutoFillOut = null;
            this.faultGrid.BorderColor = System.Drawing.Color.Empty;
            this.faultGrid.BorderWidth = 0;
            this.faultGrid.CategoryEditor = null;
            this.faultGrid.ColumnWidth = 50;
            this.faultGrid.DefaultInputRow = false;
            this.faultGrid.DefaultInputRowText = "Show Text";
            this.faultGrid.DelayRefresh = false;
            this.faultGrid.DisplayCategoryExpansionSymbol = true;
            this.faultGrid.DisplayContextMenu = false;
            this.faultGrid.DisplayIndentations = false;
            this.faultGrid.DragStyle = Siemens.Automation.UI.Controls.Grid.DragStyles.Blocked;
            this.faultGrid.EditButtonMode = Siemens.Automation.UI.Controls.Grid.EditButtonModes.Blocked;
            this.faultGrid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.faultGrid.EnableSilentMode = false;
            this.faultGrid.FrozenColumnBorderColor = System.Drawing.Color.Empty;
            this.faultGrid.FrozenRowBorderColor = System.Drawing.Color.Empty;
            this.faultGrid.GridCutCopyPaste = null;
            this.faultGrid.GridData = null;
            this.faultGrid.GridFindReplace = null;
            this.faultGrid.GridViewMode = Siemens.Automation.UI.Controls.Grid.ViewMode.Edit;
            this.faultGrid.HandleTabKey = true;
            this.faultGrid.HeaderBlockGrid = true;
            this.faultGrid.LeaveGridOnLastCellTabKey = true;
            this.faultGrid.Location = new System.Drawing.Point(0, 66);
            this.faultGrid.LockedColumnsBorderColor = System.Drawing.Color.Empty;
            this.faultGrid.MarginColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.faultGrid.MarginColorFollowsNeighbor = false;
            this.faultGrid.MarginGrid = true;
            this.faultGrid.MarginImage = null;
            this.faultGrid.MaxNumberOfAutoFillOutInsertedRows = 100;
            this.faultGrid.MinimumResizeRowWidth = 24;
            this.faultGrid.Name = faultGridName;
            this.faultGrid.PersistencyManager = null;
            this.faultGrid.ReferenceCell = null;
            this.faultGrid.ResourceHandler = null;
            this.faultGrid.RightMouseButtonSelect = true;
            this.faultGrid.RowHeight = 20;
            this.faultGrid.ScrollerThickness = 0;
            this.faultGrid.ScrollMode = Siemens.Automation.UI.Controls.Grid.ScrollMode.FastScroll;
            this.faultGrid.SelectionAfterEditMode = Siemens.Automation.UI.Controls.Grid.SelectionAfterEditMode.StayAtEditedCell;
            this.faultGrid.SelectionInProgressColor = System.Drawing.Color.FromArgb(100, 0, 0, 255);
            this.faultGrid.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.Cell;
            this.faultGrid.SeparateRowSelection = true;
            this.faultGrid.ShowDefaultErrorText = false;
            this.faultGrid.ShowTextinDefaultInputRow = true;
            this.faultGrid.Size = new System.Drawing.Size(1050, 175);
            this.faultGrid.StockLayout = Siemens.Automation.UI.Controls.Grid.StockLayout.None;
            this.faultGrid.StockLayoutManagerObj = null;
            this.faultGrid.TabIndex = 2;
            // 
            // Anchor icon control to fault window
            //
            icon_info.Image = new Icon(Icons.ICO_PE_InfoAttention, new System.Drawing.Size(12, 12)).ToBitmap();
            AnchorControl(this.icon_info, faultGrid, ContentAlignment.BottomLeft, 2);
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
            this.warningGrid.ColumnWidth = 50;
            this.warningGrid.DefaultInputRow = false;
            this.warningGrid.DefaultInputRowText = "Show Text";
            this.warningGrid.DelayRefresh = false;
            this.warningGrid.DisplayCategoryExpansionSymbol = true;
            this.warningGrid.DisplayContextMenu = false;
            this.warningGrid.DisplayIndentations = false;
            this.warningGrid.DragStyle = Siemens.Automation.UI.Controls.Grid.DragStyles.Blocked;
            this.warningGrid.EditButtonMode = Siemens.Automation.UI.Controls.Grid.EditButtonModes.Blocked;
            this.warningGrid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.warningGrid.EnableSilentMode = false;
            this.warningGrid.FrozenColumnBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.FrozenRowBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.GridCutCopyPaste = null;
            this.warningGrid.GridData = null;
            this.warningGrid.GridFindReplace = null;
            this.warningGrid.GridViewMode = Siemens.Automation.UI.Controls.Grid.ViewMode.Edit;
            this.warningGrid.HandleTabKey = true;
            this.warningGrid.HeaderBlockGrid = true;
            this.warningGrid.LeaveGridOnLastCellTabKey = true;
            this.warningGrid.Location = new System.Drawing.Point(0, 290);
            this.warningGrid.LockedColumnsBorderColor = System.Drawing.Color.Empty;
            this.warningGrid.MarginColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.warningGrid.MarginColorFollowsNeighbor = false;
            this.warningGrid.MarginGrid = true;
            this.warningGrid.MarginImage = null;
            this.warningGrid.MaxNumberOfAutoFillOutInsertedRows = 100;
            this.warningGrid.MinimumResizeRowWidth = 24;
            this.warningGrid.Name = warningGridName;
            this.warningGrid.PersistencyManager = null;
            this.warningGrid.ReferenceCell = null;
            this.warningGrid.ResourceHandler = null;
            this.warningGrid.RightMouseButtonSelect = true;
            this.warningGrid.RowHeight = 20;
            this.warningGrid.ScrollerThickness = 0;
            this.warningGrid.ScrollMode = Siemens.Automation.UI.Controls.Grid.ScrollMode.FastScroll;
            this.warningGrid.SelectionAfterEditMode = Siemens.Automation.UI.Controls.Grid.SelectionAfterEditMode.StayAtEditedCell;
            this.warningGrid.SelectionInProgressColor = System.Drawing.Color.FromArgb(100, 0, 0, 255);
            this.warningGrid.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.Cell;
            this.warningGrid.SeparateRowSelection = true;
            this.warningGrid.ShowDefaultErrorText = false;
            this.warningGrid.ShowTextinDefaultInputRow = true;
            this.warningGrid.Size = new System.Drawing.Size(1050, 175);
            this.warningGrid.StockLayout = Siemens.Automation.UI.Controls.Grid.StockLayout.None;
            this.warningGrid.StockLayoutManagerObj = null;
            this.warningGrid.TabIndex = 3;
            // 
            // Anchor label control to fault window
            //
            InitializeAnchorLabel(this.faultLabel, faultGrid, ContentAlignment.TopLeft, 150, 16, 2);
            // 
            // Anchor Label control to warning window
            //
            InitializeAnchorLabel(this.warningLabel, warningGrid, ContentAlignment.TopLeft, 150, 16, 2);
            // 
            // Control_Alarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.icon_info);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.faultLabel);
            this.Controls.Add(this.buttonFaultAck);
            this.Controls.Add(this.warningGrid);
            this.Controls.Add(this.faultGrid);
            this.Name = "Control_Alarms";
            this.Size = new System.Drawing.Size(1063, 500);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
