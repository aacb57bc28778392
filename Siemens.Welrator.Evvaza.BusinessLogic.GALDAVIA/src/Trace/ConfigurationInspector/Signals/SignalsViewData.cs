using System;
using System.Collections.Generic;
using ICommand = Siemens.Automation.CommonServices.ICommand;
using ICommandProcessor = Siemens.Automation.CommonServices.ICommandProcessor;
using ICommandTarget = Siemens.Automation.CommonServices.ICommandTarget;
using ICommandUIUpdate = Siemens.Automation.CommonServices.ICommandUIUpdate;
using System.Collections;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.TechTrace.Editor.Interfaces.Presentation;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.CultureVariant;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.ConfigurationInspector.Signals
{
    /// <summary>
    /// SignalsViewData provides the implementation of the upper grid for the
    /// EVVAZA_TraceSiemensEditorGALDAVIA package. It implements an interface to
    /// make direct data exchange with the grid's data and attribute layers.
    /// The SignalsViewData object is a container for the "atoms" of the grid.
    /// Data exchange and manipulation should be made through the SignalsViewData
    /// object.
    /// </summary>
    internal class SignalsViewData
        : BaseGridData, ICommandTarget
    {
        #region Instance members

        /// <summary>
        /// Contains the column definitions of the upper grid.
        /// </summary>
        protected IDictionary<string, SortableGridColumn> m_Columns;

        /// <summary>
        /// The row that is currently selected.
        /// </summary>
        protected object m_SelectedRowIdent;

        /// <summary>
        /// The parameter caption.
        /// </summary>
        private string m_ParamCaption;

        /// <summary>
        /// The datatype caption.
        /// </summary>
        private string m_DataTypeCaption;

        /// <summary>
        /// The address caption.
        /// </summary>
        private string m_AddressCaption;

        /// <summary>
        /// The color caption.
        /// </summary>
        private string m_ColorCaption;

        /// <summary>
        /// The comment caption.
        /// </summary>
        private string m_CommentCaption;

        /// <summary>
        /// The command processor.
        /// </summary>
        private ICommandProcessor m_CommandProcessor;

        /// <summary>
        /// The clipboard service.
        /// </summary>
        private IClipboardService m_ClipboardService;

        /// <summary>
        /// The trace configuration.
        /// </summary>
        private ITraceConfiguration m_TraceConfiguration;

        /// <summary>
        /// The working context.
        /// </summary>
        private Siemens.Automation.Basics.IWorkingContext m_WorkingContext;

        /// <summary>
        /// The user control object.
        /// </summary>
        private SignalsUserControl m_UserControl;

        /// <summary>
        /// The name for the undo command.
        /// </summary>
        private string m_CurrentUndoString = "";

        /// <summary>
        /// Gets the user control object.
        /// </summary>
        /// <value>The user control object.</value>
        internal SignalsUserControl UserControl
        {
            get
            {
                return this.m_UserControl;
            }
        }

        public System.Collections.ArrayList Container
        {
            get; set;
        }

        private bool m_bIsWriting = false;
        internal bool IsWriting
        {
            get
            {
                return m_bIsWriting;                
            }
            set
            {
                m_bIsWriting = value;
            }
        }


        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="grid">the grid to be wrapped by this class.</param>
        /// <param name="parameter">the displayed localized name of the
        /// column "parameter"</param>
        /// <param name="dataType">the displayed localized name of the
        /// column "data type"</param>
        /// <param name="address">the displayed localized name of the
        /// column "address"</param>
        /// <param name="color">the displayed localized name of the
        /// column "color"</param>
        /// <param name="comment">the displayed localized name of the
        /// column "comment"</param>
        /// <param name="userControl">The VariableViewControl.</param>
        internal SignalsViewData(
            Grid grid,
            string parameter,
            string dataType,
            string address,
            string color,
            string comment,
            SignalsUserControl userControl)
            : base(grid)
        {
            this.Container = new System.Collections.ArrayList(); 
            this.m_ParamCaption = parameter;
            this.m_DataTypeCaption = dataType;
            this.m_AddressCaption = address;
            this.m_ColorCaption = color;
            this.m_CommentCaption = comment;
            this.m_UserControl = userControl;
            this.m_CommandProcessor = userControl.CommandProcessor;
            this.m_ClipboardService = userControl.ClipboardService;
            this.m_WorkingContext = userControl.WorkingContext;
            this.m_TraceConfiguration = userControl.DeviceLogic.TraceConfiguration;
        }


        #endregion

        #region ICommandTarget Members

        /// <summary>
        /// Create a macro.
        /// </summary>
        /// <param name="command">command object</param>
        /// <returns>Macro or null if no macro should be generated.</returns>
        string ICommandTarget.CreateMacro(ICommand command)
        {
            // no macros for this commands
            return null;
        }

        /// <summary>
        /// Check if this target is responsible for the commands.
        /// </summary>
        /// <param name="command">command object</param>
        /// <returns>True if this object is responsible for that type of command.</returns>
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            if (   command.CommandID == "TechTrace.GALDAVIA.UpdateRow"
                || command.CommandID == "TechTrace.GALDAVIA.CreateRow"
                || command.CommandID == "TechTrace.GALDAVIA.RemoveSignal"
                || command.CommandID == "TechTrace.GALDAVIA.Grid.Cut"
                || command.CommandID == "TechTrace.GALDAVIA.Grid.Paste")
            {
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Update the State of the command.
        /// </summary>
        /// <param name="command">command object</param>
        /// <param name="updateUi">current command state</param>
        /// <returns>True if rights for the command are available (enables the button).</returns>
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            return true;
        }

        /// <summary>
        /// Executes a command.
        /// </summary>
        /// <param name="command">command object</param>
        /// <returns>Result code from the command</returns>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // The result stays InProgress when the control is read-only or the command ID is not
            // handled. Cut is one such ID: it is accepted and recorded for undo, but nothing
            // executes it here.
            CommandResult res = new CommandResult(CommandReturnCodes.InProgress);
            // IsWriting is true only while the command runs. The finally block resets it even when
            // a handler throws.
            IsWriting = true;
            try
            {
                switch (command.CommandID)
                {
                    case "TechTrace.GALDAVIA.UpdateRow":
                        if (!m_UserControl.IsReadOnly)
                        {
                            res = this.UpdateSignal(command) ? new CommandResult(CommandReturnCodes.Success) : new CommandResult(CommandReturnCodes.Failure);
                        }
                        break;

                    case "TechTrace.GALDAVIA.CreateRow":
                        if (!m_UserControl.IsReadOnly)
                        {
                            res = this.CreateSignal(command) ? new CommandResult(CommandReturnCodes.Success) : new CommandResult(CommandReturnCodes.Failure);
                        }
                        break;

                    case "TechTrace.GALDAVIA.RemoveSignal":
                        if (!m_UserControl.IsReadOnly)
                        {
                            res = this.DeleteRows(command) ? new CommandResult(CommandReturnCodes.Success) : new CommandResult(CommandReturnCodes.Failure);
                        }
                        break;

                    case "TechTrace.GALDAVIA.Grid.Paste":
                        if (!m_UserControl.IsReadOnly)
                        {
                            res = this.PasteRows(command) ? new CommandResult(CommandReturnCodes.Success) : new CommandResult(CommandReturnCodes.Failure);
                        }

                        break;
                }
            }
            finally
            {
                IsWriting = false;
            }


            // Refresh the DevicePage here because there is no implemented
            // device data access for changing trace configuration
            this.m_UserControl.DeviceLogic.OnDeviceDataChanged(this, new System.EventArgs());

            return res;
        }


        /// <summary>
        /// Check if the Undo of the command should be added to the History object.
        /// </summary>
        /// <param name="command">command object</param>
        /// <returns>Undo command is only added when TargetUndoBehavior.Exclusive is returned.</returns>
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

                // These IDs must match the ones accepted in IsResponsible, or the command's undo
                // would not be recorded.
                if( command.CommandID == "TechTrace.GALDAVIA.CreateRow"
                 || command.CommandID == "TechTrace.GALDAVIA.UpdateRow"
                 || command.CommandID == "TechTrace.GALDAVIA.RemoveSignal"
                 || command.CommandID == "TechTrace.GALDAVIA.Grid.Cut"
                 || command.CommandID == "TechTrace.GALDAVIA.Grid.Paste")
                {
                   return TargetUndoBehavior.Exclusive;
                }
            

            return TargetUndoBehavior.Ignore;
        }

        /// <summary>
        /// Gets the description for the command.
        /// </summary>
        /// <param name="command">command object</param>
        /// <param name="simpleDescription">local string.</param>
        /// <param name="detailedDescription">local string.</param>
        /// <param name="tooltipText">local string.</param>
        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            if (   command.CommandID == "TechTrace.GALDAVIA.CreateRow"
                || command.CommandID == "TechTrace.GALDAVIA.UpdateRow"
                || command.CommandID == "TechTrace.GALDAVIA.RemoveSignal"
                || command.CommandID == "TechTrace.GALDAVIA.Grid.Cut"
                || command.CommandID == "TechTrace.GALDAVIA.Grid.Paste")
            {
                // Every handled command shares one description, the text set by the last handler
                // or by setUndoText. A command that sets no text of its own reuses the previous
                // one.
                simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)this.m_CurrentUndoString;
                
            }
            else
            {
                simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)"";
            }
        }
        #endregion 

        #region Command Target Implementation

        /// <summary>
        /// Insert a new row after the one identified by the identifier.
        /// </summary>
        /// <param name="command">The command executed.</param>
        /// <returns>true if successful</returns>
        private bool CreateSignal(ICommand command)
        {
            // CommandObjects layout: [0] a label, [1] the trace configuration, [2] the row.
            // CreateSignal(SignalGridRow) builds it in this order.
            ITraceConfiguration pTraceConfiguration = (ITraceConfiguration)command.CommandObjects[1];
            SignalGridRow row = (SignalGridRow)command.CommandObjects[2];

            row.Signal = pTraceConfiguration.CreateSignal();
            // The default colour is picked by the current row count, so this index must stay
            // within s_DefaultColors; the eight-row limit in CanInsert bounds it.
            row.Signal.DisplayColor = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.TraceDeviceStrategyGALDAVIA.s_DefaultColors[GetRowCount()];

            m_CurrentUndoString = String.Format("Signal hinzufügen");
            return true;
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Update the signal with addressing information of command's signal.
        /// </summary>
        /// <param name="command">The command executed.</param>
        /// <returns>true if successful</returns>
        private bool UpdateSignal(ICommand command)
        {
            SignalGridRow pRow = (SignalGridRow)command.CommandObjects[2];

            // Comment and name are written only when they differ, so a write with an unchanged
            // value is skipped.
            if (pRow.Comment != pRow.Signal.Comment)
            {
                pRow.Signal.Comment = pRow.Comment;
            }

            // Without a traceable symbol only the comment is applied, and the address information
            // keeps its previous value.
            if (pRow.TraceableSymbol != null)
            {
                if (pRow.TraceableSymbol.DisplayName != pRow.Signal.Name)
                {
                    pRow.Signal.Name = pRow.TraceableSymbol.DisplayName;
                }

                String newNumericalIdentifier = pRow.TraceableSymbol.DisplayNameNumeric;
                TraceConfigurationSignalTypeCode dataTypeCode;

                // A BitIndex of -1 marks a whole symbol, whose type and display preset come from
                // the symbol description. Any other value addresses a single bit and is stored as
                // Bool with a fixed decimal preset.
                if (pRow.TraceableSymbol.TraceableSymbolIdentification.BitIndex == -1)
                {
                    dataTypeCode = TraceDeviceStrategyGALDAVIA.getTraceSpecificType(pRow.TraceableSymbol.SymbolDescription);
                    uint dataSize = 0;
                    TraceDisplayFormatPreset presetIdentifier = TraceDeviceStrategyGALDAVIA.getTraceSpecificPresentation(pRow.TraceableSymbol.SymbolDescription);

                    pRow.Signal.SetAddressInformation(newNumericalIdentifier, pRow.TraceableSymbol.DisplayDataType.ToString(), dataTypeCode, dataSize, presetIdentifier);
                }
                else
                {
                    dataTypeCode = TraceConfigurationSignalTypeCode.Bool;
                    pRow.Signal.SetAddressInformation(newNumericalIdentifier, pRow.TraceableSymbol.DisplayDataType.ToString(), dataTypeCode, 0, TraceDisplayFormatPreset.DecimalSignExpand);
                }
            }
            return true;
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Removes the specified row.
        /// </summary>
        /// <param name="command">The command executed.</param>
        /// <returns>true if successful</returns>
        private bool DeleteRows(ICommand command)
        {
            ITraceConfiguration pTraceConfiguration = (ITraceConfiguration)command.CommandObjects[1];
            List<SignalGridRow> rows = (List<SignalGridRow>)command.CommandObjects[2];

            // Each signal is removed from the configuration here. The grid rows are removed
            // afterwards by the DeleteRows(object[]) override, after this command has run.
            foreach (SignalGridRow signalGridRow in rows)
            {
                pTraceConfiguration.RemoveSignal(signalGridRow.Signal);
                m_CurrentUndoString = "Signal löschen";
            } 

            this.Refresh();
            return true;
        }

        /// <summary>
        /// Pastes the specified rows.
        /// </summary>
        /// <param name="command">The command executed.</param>
        /// <returns>true if successful</returns>
        private bool PasteRows(ICommand command)
        {
            // Only a single SelectionDescription stored under the FileDrop format is accepted; any
            // other clipboard content refreshes the grid and still reports success.
            ArrayList data = this.m_ClipboardService.GetClipboardData().GetData(System.Windows.Forms.DataFormats.FileDrop) as ArrayList;
            ITraceConfiguration pTraceConfiguration = (ITraceConfiguration)command.CommandObjects[1];
            // The position arrives boxed as an int and is narrowed to short here. Later it is cast
            // to ushort, so a -1 that is never incremented would wrap.
            short position = System.Convert.ToInt16(command.CommandObjects[2]);
            bool bIsDefaultRow = (bool)command.CommandObjects[3];

            if (data != null && data.Count== 1)
            {
                SelectionDescription selectInfo = data[0] as SelectionDescription;
                // The whole paste is refused when the existing rows plus the pasted rows would
                // exceed eight; there is no partial paste. Six rows plus three copies is 9, so
                // nothing is inserted, yet the method still refreshes and returns true.
                if (selectInfo != null && GetRowCount() + ((object[])selectInfo.RowIdentifiers).Length <= 8)
                {
                    IRowAccess rowAccess = this.Grid.Body.Rows;
                    // A position of -1 anchors the first copy after row 0. Each later copy is
                    // anchored after the previous copy, which keeps their order.
                    object previousRow = rowAccess[position!=-1?position:0];
                    foreach (object obj in (object[])selectInfo.RowIdentifiers)
                    {
                        SignalGridRow sourceRowHandle = obj as SignalGridRow;
                        if (sourceRowHandle != null)
                        {
                            ITraceConfigurationSignal traceConfigurationSignal = pTraceConfiguration.CreateSignal();
                            traceConfigurationSignal.Name = sourceRowHandle.Signal.Name;
                            traceConfigurationSignal.DisplayColor = sourceRowHandle.Signal.DisplayColor;
                            traceConfigurationSignal.Comment = sourceRowHandle.Signal.Comment;
                            // The copy is a new signal from the configuration, with name, colour,
                            // comment and addressing taken from the source. The source row's
                            // signal is left unchanged.
                            traceConfigurationSignal.SetAddressInformation(sourceRowHandle.Signal.Address, sourceRowHandle.Signal.DataType, sourceRowHandle.Signal.DataTypeCode, sourceRowHandle.Signal.BitOffset, sourceRowHandle.Signal.DisplayFormatPreset);

                            // The header number passed here is overwritten in BaseInsertRow, which
                            // sets it to the previous row's number plus one.
                            SignalGridRow signalGridRow = new SignalGridRow(position + 2, traceConfigurationSignal, this);
                            //place the copied row.(True gives the position after the selected row
                            this.BaseInsertRow(previousRow, true, signalGridRow ,null);
                            previousRow = signalGridRow;

                            // A default-row paste moves the signal to the current position and
                            // then advances it; a paste onto an existing row advances first so the
                            // copy lands after that row. For example, with position 2 and not
                            // default, the first copy moves to index 3 and the next to 4.
                            if (bIsDefaultRow)
                                pTraceConfiguration.MoveSignal(signalGridRow.Signal, (ushort)position++);
                            else
                                pTraceConfiguration.MoveSignal(signalGridRow.Signal, (ushort)++position);

                            m_CurrentUndoString = "Signal einfügen";
                        }
                    }
                }
                this.Refresh();
            }
            return true;
        }


        #endregion

        #region Methods to execute commands

        internal void DeleteRows(List<SignalGridRow> rowsList)
        {
            ICommand command = m_CommandProcessor.CreateCommand("TechTrace.GALDAVIA.RemoveSignal");
            command.CommandTarget = this;
            command.CommandObjects = new List<object> { "DeleteRow", this.m_TraceConfiguration, rowsList };
            command.WorkingContext = this.m_WorkingContext;
            this.m_CommandProcessor.Execute(command);
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Create signal.
        /// </summary>
        /// <param name="row">The row.</param>
        public void CreateSignal(SignalGridRow row)
        {
            ICommand command = m_CommandProcessor.CreateCommand("TechTrace.GALDAVIA.CreateRow");
            command.CommandTarget = this;
            command.CommandObjects = new List<object> { "CreateRow", this.m_TraceConfiguration, row };
            command.Arguments.Add("RequiresInputValidation", false);
            command.WorkingContext = this.m_WorkingContext;
            this.m_CommandProcessor.Execute(command);
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Update signal.
        /// </summary>
        /// <param name="row">The row.</param>
        public void UpdateSignal(SignalGridRow row)
        {
            ICommand command = m_CommandProcessor.CreateCommand("TechTrace.GALDAVIA.UpdateRow");
            command.CommandTarget = this;
            command.CommandObjects = new List<object> { "UpdateRow", this.m_TraceConfiguration, row };
            command.Arguments.Add("RequiresInputValidation", false);
            command.WorkingContext = this.m_WorkingContext;
            this.m_CommandProcessor.Execute(command);
        }

        /// <summary>
        /// Cuts the row.
        /// </summary>
        /// <param name="row">The row.</param>
        public void CutRow(SignalGridRow row)
        {
            ICommand command = m_CommandProcessor.CreateCommand("TechTrace.GALDAVIA.Grid.Cut");
            command.CommandTarget = this;
            command.CommandObjects = new List<object> { "CutRow", this.m_TraceConfiguration, row };
            command.WorkingContext = this.m_WorkingContext;
            this.m_CommandProcessor.Execute(command);
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Paste the contents of the clipboard to this grid.
        /// </summary>
        /// <param name="position">The position.</param>
        public void PasteRows(int position,bool bIsDefaultRow)
        {
            ICommand command = m_CommandProcessor.CreateCommand("TechTrace.GALDAVIA.Grid.Paste");
            command.CommandTarget = this;
            command.CommandObjects = new List<object> { "PasteRow", this.m_TraceConfiguration, position, bIsDefaultRow };
            command.WorkingContext = this.m_WorkingContext;
            this.m_CommandProcessor.Execute(command);
        }
        //-------------------------------------------------------------------------

        #endregion

        /// <summary>
        /// Create Undo Text.
        /// </summary>
        /// <param name="property">Description of the property.</param>
        /// <param name="oldvalue">old value.</param>
        /// <param name="newvalue">new value.</param>
        internal void setUndoText(string property, string oldvalue, string newvalue)
        {
            // The resource text is used as a format string with placeholders {0} to {2}: the
            // property, then the old value, then the new value.
            this.m_CurrentUndoString = string.Format(new MultiLanguageString("Text_Command_UndoRedo_UpdateSignal", typeof(CultureVariant.Resources)).ToString(),
                    property,
                    oldvalue,
                    newvalue);
        }

        /// <summary>
        /// Check if new line can be added.
        /// </summary>
        /// <param name="Count">Number of lines.</param>
        /// <returns>True if there is space for more lines.</returns>
        internal bool CanInsert(int Count = 1)
        {
            //Max limit reached
            if (this.GetRowCount() + Count > 8)
                return false;

            if (m_UserControl.IsReadOnly)
                return false;

            return true;
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Refreshs the data from the baselayer.
        /// </summary>
        public override void Refresh()
        {
            // update grid
            base.Refresh();
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Insert a new row after the one identified by the identifier.
        /// </summary>
        /// <param name="startingRowIdentifier">the row identifier</param>
        /// <param name="directionFlag">specifies to insert before or after the identified row</param>
        /// <param name="newRowIdentifier">data object</param>
        /// <param name="unaffectedColumns">the columns to not fill.</param>
        /// <returns>the area data for rerendering the grid</returns>
        public override IAreaData InsertRow(object startingRowIdentifier, bool directionFlag, object newRowIdentifier, IList unaffectedColumns)
        {
            // no new rows in readonly mode!
            if (!this.CanInsert(1))
            {
                return null;
            }

            // the last arguments - newRowIdentifier must be null
            // - therefore we have to construct and return the area data ourselves
            if (newRowIdentifier != null)
                return null;

            SignalGridRow row;

            // The confirmation is asked only when the body holds exactly five rows, so it fires
            // when the sixth signal is added; any other count inserts directly. CanInsert has
            // already rejected inserts beyond eight rows or in read-only mode.
            if (this.Grid.Body.Rows.Count != 5)
                return this.InsertRow(startingRowIdentifier, directionFlag, unaffectedColumns, true, out row);

            // Feedback-Meldung nach Klick auf "Neues Signal erzeugen" NUR wenn die bisherige Anzahl an Signale == 5 ist.
            FeedbackAdapter feedbackAdapter = new FeedbackAdapter(this.m_WorkingContext);
            // The call waits for the user's answer; anything other than Yes leaves the grid
            // unchanged and returns null.
            ConfirmationResult result =	feedbackAdapter.ShowMessagebox("CyvetraV90.Messages",
                                                                                "Text_WarningChangeCycleHeader", "Text_WarningChangeCycle", null,
                                                                                DisplayStrategy.MessageBoxEx, true);
            if( result == ConfirmationResult.Yes )
                return this.InsertRow(startingRowIdentifier, directionFlag, unaffectedColumns, true, out row);

            return null;
        }

        private IAreaData InsertRow(object startingRowIdentifier, bool directionFlag, IList unaffectedColumns, bool bCanInsert, out SignalGridRow row)
        {
            // IndexOf returns -1 for an anchor that is not found; after the direction offset,
            // anything below 0 is clamped to 0.
            int relativePosition = Grid.Body.Rows.IndexOf(startingRowIdentifier);
            relativePosition += directionFlag ? 1 : 0;

            relativePosition = (relativePosition < 0) ? 0 : relativePosition;
            // create row with add null
            row = new SignalGridRow(relativePosition, null, this);

            IAreaData areaData = BaseInsertRow(startingRowIdentifier, directionFlag, row, unaffectedColumns);

            // Managing Row headers when a row is newly addded
            this.Index++;

            // The default input row stays visible only while fewer than eight rows exist, so the
            // user cannot start a ninth.
            this.Grid.Body.GridLayout.DefaultInputRow = bCanInsert && this.GetRowCount() < 8;
            this.Grid.Body.Rebuild();

            return areaData;
        }

        internal IAreaData BaseInsertRow(object startingRowIdent, bool directionFlag, object newRowIdent, IList unaffectedColumns)
        {
            IAreaData areaData = base.InsertRow(startingRowIdent, directionFlag, newRowIdent, unaffectedColumns);

            // The cell list gets the row object first and then, for SignalGridRow rows, a
            // row-header object. Only the first row keeps its own header number; each later row
            // gets the previous row's number plus one.
            ArrayList cells = (ArrayList)this.RowCellAssoc[newRowIdent];
            cells.Add(newRowIdent);
            SignalGridRow thisSignalRow = newRowIdent as SignalGridRow;

        
            SignalGridRow previousSignalRow = startingRowIdent as SignalGridRow;
            //check for first row
            if (previousSignalRow == null && thisSignalRow != null)
            {
                cells.Add(new RowHeaderObject(thisSignalRow.RowHeaderGrid));
                return areaData;
            }

            //for newly added row , set the grid header number
            if(previousSignalRow!=null && thisSignalRow!=null)
            {
                thisSignalRow.RowHeaderGrid = previousSignalRow.RowHeaderGrid + 1;
                cells.Add(new RowHeaderObject(thisSignalRow.RowHeaderGrid));
            }

            return areaData;
        }

        /// <summary>
        /// Create the actual grid.
        /// </summary>
        public override void CreateGrid()
        {
            base.CreateGrid();
        }
        //---------------------------------------------------------------------

        /// <summary>
        /// Adds the columns.
        /// </summary>
        protected override void AddColumns()
        {
            this.m_Columns = new Dictionary<string, SortableGridColumn>();

            // The row-header column is added before the data columns, ahead of the five captions.
            this.AddColumn("_rowheadercolumn_", "RowCaption", null, 1);

            // The captions serve as dictionary keys, so two equal localized captions would make
            // Add throw.
            this.m_Columns.Add(this.m_ParamCaption, new SortableGridColumn(this.m_ParamCaption, "Parameter", SortableGridColumn.SortableColumnType.String));
            this.m_Columns.Add(this.m_DataTypeCaption, new SortableGridColumn(this.m_DataTypeCaption, "DataType", SortableGridColumn.SortableColumnType.String));
            this.m_Columns.Add(this.m_AddressCaption, new SortableGridColumn(this.m_AddressCaption, "Address", SortableGridColumn.SortableColumnType.String));
            this.m_Columns.Add(this.m_ColorCaption, new SortableGridColumn(this.m_ColorCaption, "Color", SortableGridColumn.SortableColumnType.String));
            this.m_Columns.Add(this.m_CommentCaption, new SortableGridColumn(this.m_CommentCaption, "Comment", SortableGridColumn.SortableColumnType.String));

            Column parameterColumn = this.Grid.AddColumn(this.m_ParamCaption, null);
            parameterColumn.Painter = new StringCellPainter();
            parameterColumn.SortOrder = ColumnSortOrder.Ascending;
            parameterColumn.Sorting = true;
            parameterColumn.ReadOnly = false;
            parameterColumn.Width = 214;

            Column dataTypeColumn = this.Grid.AddColumn(this.m_DataTypeCaption, null);
            dataTypeColumn.Painter = new StringCellPainter();
            dataTypeColumn.SortOrder = ColumnSortOrder.Ascending;
            dataTypeColumn.Sorting = true;
            dataTypeColumn.ReadOnly = true;
            dataTypeColumn.Width = 75;

            Column addressColumn = this.Grid.AddColumn(this.m_AddressCaption, null);
            addressColumn.SortOrder = ColumnSortOrder.Ascending;
            addressColumn.Sorting = true;
            addressColumn.ReadOnly = true;
            addressColumn.Width = 75;

            Column colorColumn = this.Grid.AddColumn(this.m_ColorCaption, null);
            colorColumn.SortOrder = ColumnSortOrder.Ascending;
            colorColumn.Painter = new StringCellPainter();
            colorColumn.Sorting = true;
            colorColumn.ReadOnly = false;
            colorColumn.Width = 120;

            Column commentColumn = this.Grid.AddColumn(this.m_CommentCaption, null);
            commentColumn.Painter = new StringCellPainter();
            commentColumn.SortOrder = ColumnSortOrder.Ascending;
            commentColumn.Sorting = true;
            commentColumn.ReadOnly = false;
            commentColumn.Width = 400;

            this.AddColumn(
                this.m_ParamCaption,
                this.m_Columns[this.m_ParamCaption].ReflectFieldName,
                null);
            this.AddColumn(
                this.m_DataTypeCaption,
                this.m_Columns[this.m_DataTypeCaption].ReflectFieldName,
                null);
            this.AddColumn(
                this.m_AddressCaption,
                this.m_Columns[this.m_AddressCaption].ReflectFieldName,
                null);
            this.AddColumn(
                this.m_ColorCaption,
                this.m_Columns[this.m_ColorCaption].ReflectFieldName,
                null);
            this.AddColumn(
                this.m_CommentCaption,
                this.m_Columns[this.m_CommentCaption].ReflectFieldName,
                null);

            var nameColumn = this.Grid.Body.Columns[this.m_ParamCaption];
            nameColumn.Painter = new StringCellPainter();
            nameColumn.Editor = new StringCellEditor();
            nameColumn.Width = 214;
            nameColumn.AllowAutoFillout = true;

            var typeColumn = this.Grid.Body.Columns[this.m_DataTypeCaption];
            typeColumn.Painter = new StringCellPainter();
            typeColumn.Editor = new StringCellEditor();
            typeColumn.Width = 75;
            typeColumn.ReadOnly = true;
            typeColumn.AllowAutoFillout = true;

            var deviceColumn = this.Grid.Body.Columns[this.m_AddressCaption];
            deviceColumn.Painter = new StringCellPainter();
            deviceColumn.Editor = new StringCellEditor();
            deviceColumn.Width = 100;
            deviceColumn.ReadOnly = true;

            var colorColumn2 = this.Grid.Body.Columns[this.m_ColorCaption];
            colorColumn2.Width = 120;
            colorColumn2.Editor = new StringCellEditor();

            var commentColumn2 = this.Grid.Body.Columns[this.m_CommentCaption];
            commentColumn2.Painter = new StringCellPainter();
            commentColumn2.Editor = new StringCellEditor();
            commentColumn2.Width = 400;

            this.Grid.DefaultInputRow = !this.m_UserControl.IsReadOnly;
        }
        //-------------------------------------------------------------------------


        /// <summary>
        /// Select a row of the grid.
        /// </summary>
        public override void UpdateSelection()
        {
            if (Container.Count <= 0)
                return;

            // With no row selected the first container entry is chosen; an empty container leaves
            // the selection unchanged.
            if (this.m_SelectedRowIdent == null)
            {
                this.m_SelectedRowIdent = Container[0];
            }

            this.Grid.Body.SelectionManager.CreateSelection(AreaDescription.AllColumns, new object[] { this.m_SelectedRowIdent }, true);
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Delete rows with corresponding row ident.
        /// </summary>
        /// <param name="rowIdents">the rows to be deleted</param>
        public override void DeleteRows(object[] rowIdents)
        {
            if (rowIdents == null)
            {
                throw new ArgumentNullException("rowIdents");
            }
            List<SignalGridRow> lSignalGridRows = new List<SignalGridRow>();
            SignalGridRow pSignalGridRow = null ;
            foreach (object rowIdent in rowIdents)
            {
                SignalGridRow signalGridRow= rowIdent as SignalGridRow;
                if (signalGridRow != null)
                {
                    pSignalGridRow = signalGridRow;
                    lSignalGridRows.Add(signalGridRow);
                }
            }
            
            if (pSignalGridRow != null)
            {
                // The command removes the signals from the configuration before base.DeleteRows
                // removes the grid rows. Nothing happens when no identifier is a SignalGridRow.
                DeleteRows(lSignalGridRows);
                base.DeleteRows(rowIdents);
            }
        }

        #region Implementing abstract methods

        /// <summary>
        /// Adds the rows to the grid.
        /// </summary>
        protected override void AddRows()
        {
            // Signale aus der Config lesen, um die Anzahl der Signale zu bestimmen
            foreach (ITraceConfigurationSignal signalGridRow in this.m_UserControl.DeviceLogic.TraceConfiguration.Signals)
            {
                // Rows are numbered by the count at the time each one is added, so they appear in
                // configuration order 0, 1, 2 and so on.
                SignalGridRow row = new SignalGridRow(GetRowCount(), signalGridRow, this);

                this.BaseInsertRow(AreaDescription.BottomRow, true, row,null);
            }

            // set default input row
            this.Grid.Body.GridLayout.DefaultInputRow = !this.m_UserControl.IsReadOnly && this.GetRowCount() < 8;

            this.Grid.Bodies[0].Columns[this.m_ParamCaption].TextinDefaultInputRowCell = (MultiLanguageString)new MultiLanguageString("Text_AddNew", typeof(CultureVariant.Resources)).ToString();
            this.Grid.Bodies[0].Columns[this.m_ParamCaption].ShowTextinDefaultInputRow = true;
        }

        /// <summary>
        /// Customizations on the grid.
        /// </summary>
        protected override void CustomizeGrid()
        {
            base.CustomizeGrid();

            this.Grid.Body.DisplayContextMenu = true;
            
            this.Grid.RowHeader.RowHeaderVisible = true;
            this.Grid.RowHeader.DisplayContextMenu = true;

            this.Grid.ColumnHeader.DisplayContextMenu = false;

            // for ctrl + v
            this.Grid.RowHeader.SelectionManager.SelectionMode = SelectionMode.AreaAutoSpan;
            this.Grid.Body.SelectionManager.SelectionMode = SelectionMode.AreaAutoSpan;

            this.Grid.ShowTextinDefaultInputRow = this.m_UserControl.IsReadOnly && this.Grid.Body.Rows.Count < 8;
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Factory method.
        /// </summary>
        /// <param name="objAttribute">attributes</param>
        /// <param name="itemHash">hashed items</param>
        /// <param name="colIdent">column identifier</param>
        /// <param name="rowIdent">row identifier</param>
        /// <returns>new CellDescription</returns>
        public override CellDescription CellDescriptionFactory(ObjectAttribute objAttribute, ItemHashtable itemHash, string colIdent, object rowIdent)
        {
            if (objAttribute == null)
            {
                throw new ArgumentNullException("objAttribute");
            }

            if (colIdent == this.m_ColorCaption)
            {
                // The colour column reads its value through the row's ColorAdapter, so rowIdent
                // must be a SignalGridRow here.
                objAttribute.PropertyAdapter = (IPropertyAdapter)((SignalGridRow)rowIdent).ColorAdapter;
                return new CellDescription(objAttribute);
            }
            else
            {
                return base.CellDescriptionFactory(objAttribute, itemHash, colIdent, rowIdent);
            }
        }

        /// <summary>
        /// Releases all resources used by this SignalsViewData.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing); // BaseGridData::Dispose
            
            this.Container = null;
            // The column dictionary is cleared after base.Dispose, so it must not be used again
            // once the object is disposed.
            this.m_Columns.Clear();
            this.m_Columns = null;
        }

        
        #endregion
    }
}
