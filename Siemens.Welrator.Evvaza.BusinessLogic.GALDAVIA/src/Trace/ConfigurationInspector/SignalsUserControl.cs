/*
 * Hosts a grid of signal rows whose data source, a SignalsViewData, is built only when the control
 * is created, not when it is constructed. OnCreateControl runs InitializeComponent to make the
 * grid and then InitializeGrids, which localizes the column captions, creates the view data and
 * wires the grid's edit events. Cut, copy, paste and delete requests from both the row header and
 * the body are routed to shared handlers that honour the read-only flag. The row-header context
 * menu is cut down to a fixed set of row commands, column headers get localized tooltips with a
 * help link, and the parameter column editor gets autocompletion. Through ICommandTarget the
 * control also answers the "Common.Rename" command and its undo and description queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.OnlineAccess;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Theming;
using Siemens.TechTrace.Editor.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.Signals;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.ConfigurationInspector.Signals;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.ConfigurationInspector
{
   /// <summary>
   /// Usercontrol for adding signals into the signal list.
   /// </summary>
   internal class SignalsUserControl : UserControlBase, ICommandTarget
   {
      /// <summary>
      /// Autocompletion support for the parameter column; it is replaced each time a new parameter
      /// editor is created and is used by EditorControl_GotFocus to open the suggestion list.
      /// </summary>
      private IAutoCompletionSupport       m_IntellisenseSupport;

      #region grid view
      /// <summary>
      /// Grid data source, created in InitializeGrids; RefreshGrid, the clipboard and delete
      /// handlers and Dispose all assume OnCreateControl has already run.
      /// </summary>
      private SignalsViewData m_SignalsViewData;
      /// <summary>
      /// Parameter column editor that is currently open, or null after it is disposed;
      /// setParameterText writes through it.
      /// </summary>
      private Control m_ParameterControl = null;
      /// <summary>
      /// Created in InitializeComponent during OnCreateControl, so it stays null until then;
      /// AdaptEditControlWith checks for that.
      /// </summary>
      private Siemens.Automation.UI.Controls.Grid.Grid signalsGrid;
      #endregion
      #region members

      /// <summary>
      /// The captions are filled in InitializeGrids and serve both as header text and as column
      /// identifiers. They are used to index Columns and are compared in the tooltip and editor
      /// handlers, so in an if-else chain the first equal caption wins.
      /// </summary>
      private string m_ParameterCaption = "";
      private string m_DataTypeCaption = "";
      private string m_AddressCaption = "";
      private string m_ColorCaption = "";
      private string m_CommentCaption = "";
      /// <summary>
      /// Returned as all three descriptions of the rename command by GetDescription.
      /// </summary>
      private string m_CurrentUndoString = "";
      /// <summary>
      /// Checked by the edit handlers and the context menu. InitializeGrids also copies it onto the
      /// parameter, color and comment columns, and it does so only once.
      /// </summary>
      private bool m_IsReadOnly;

      #endregion

      /// <summary>
      /// The setter only stores the flag. After the grid exists, a change affects the handlers and
      /// the menu but not the column ReadOnly settings.
      /// </summary>
      public bool IsReadOnly
      {
         get { return m_IsReadOnly; }
         set { m_IsReadOnly = value; }
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Constructor must be called by every control.
      /// Don't add any other lines there!!!
      /// </summary>
      internal SignalsUserControl( DeviceLogicGALDAVIA deviceLogic, bool IsReadOnly )
         : base( deviceLogic )
      {
         // The cast below throws InvalidCastException if the device logic does not implement
         // ITraceDeviceLogic.
         m_IsReadOnly = IsReadOnly;
         ((Siemens.TechTrace.Editor.Interfaces.Strategy.ITraceDeviceLogic)DeviceLogic).DeviceDataChanged += new EventHandler( SignalsUserControl_DeviceDataChanged );
      }

      /// <summary>
      /// This runs both on the device logic's DeviceDataChanged event and directly from RefreshGrid
      /// with null arguments, so any body added here must tolerate a null sender and null
      /// EventArgs.
      /// </summary>
      internal void SignalsUserControl_DeviceDataChanged( object sender, EventArgs e )
      {
      }

      internal void RefreshGrid()
      {
         // While the view data reports that it is writing, the whole refresh is skipped, including
         // the DeviceDataChanged call. Calling this before OnCreateControl fails because
         // m_SignalsViewData is still null.
         if ( m_SignalsViewData.IsWriting == false )
         {
            m_SignalsViewData.Refresh();
            SignalsUserControl_DeviceDataChanged( null, null );
         }
      }

      protected override void OnCreateControl()
      {
          SuspendLayout();
          base.OnCreateControl();

         // This must come before InitializeGrids, which uses signalsGrid and components created
         // here.
         InitializeComponent();

         this.BaseInit();

         #region inits for UserControlBase common

         baseInitialize();

         #endregion
         AdaptVertical();

         // The grid is built after the base initialization and vertical adaptation, inside the
         // SuspendLayout and ResumeLayout pair.
         InitializeGrids();


          // The control is shown only if it was not disposed during the initialization above.
          if (!this.IsDisposed)
          {
              this.Visible = true;
          }
          Enabled = true;

          ResumeLayout();
      }

      internal override int HelpId
      {
         // The same number is written into the resource id of the header tooltip link, so change
         // both together.
         get { return 5103;}
      }

      protected override void AdaptEditControlWith( int width )
      {
         base.AdaptEditControlWith( width );

         SuspendLayout();

         if ( signalsGrid != null )
         {
            // This moves the grid's right edge onto the given width. For example, with width 1063
            // and a grid at left 0 with width 993, plus is 70 and the width becomes 1063; a
            // smaller width gives a negative plus and shrinks the grid.
            Int32 plus = width - ( signalsGrid.Bounds.Left + signalsGrid.Bounds.Width );
            signalsGrid.Width += plus;
         }

         ResumeLayout( true );
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // components is created in InitializeComponent, so a control disposed before
         // OnCreateControl skips this block; the view data would still be null at that point.
         if ( disposing && components != null )
         {
            signalsGrid.Body.EditorControlCreated -= new EditorEventHandler( Body_EditorControlCreated );
            signalsGrid.RowHeader.ContextMenuItemsEdit -= new ContextMenuEventHandler( Grid_RowHeader_ContextMenuItemsEdit );

            m_SignalsViewData.Dispose();
         }

         base.Dispose( disposing );
      }

      #endregion

      #region grid methods
      /// <summary>
      /// Create, Format and Initialize of the grid(s) of the control
      /// </summary>
      private void InitializeGrids()
      {
         // The captions must be resolved before SignalsViewData is constructed, because it
         // receives them, and CreateGrid must run before the columns below are looked up by
         // caption.
         SuspendLayout();

         //CREATION AND FORMATTING
         #region creation and formatting

         // Localisation of dynamic strings
         m_ParameterCaption     = new MultiLanguageString("Text_parameter", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         m_DataTypeCaption      = new MultiLanguageString("Text_dataType", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         m_AddressCaption       = new MultiLanguageString("Text_address", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         m_ColorCaption         = new MultiLanguageString("Text_color", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         m_CommentCaption       = new MultiLanguageString("Text_comment", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();

         // The view data gets the grid, the five captions and this control.
         m_SignalsViewData = new SignalsViewData( signalsGrid, m_ParameterCaption, m_DataTypeCaption, m_AddressCaption, m_ColorCaption, m_CommentCaption, this);
         m_SignalsViewData.CreateGrid();

         // set up the edit control of the parameter column
         signalsGrid.Body.EditorControlCreated += new EditorEventHandler( Body_EditorControlCreated );

         // set grid data
         signalsGrid.Body.GridData = m_SignalsViewData;

         // tooltips of the column header
         m_SignalsViewData.Grid.ColumnHeader.ToolTipManager.ToolTipInfoRequest += OnSignalGridHeaderToolTipInfoRequest;
         // The read-only state is applied here once, to three columns; the data type and address
         // columns are left as the view data creates them.
         m_SignalsViewData.Grid.Body.Columns[m_ParameterCaption].ReadOnly = IsReadOnly;
         m_SignalsViewData.Grid.Body.Columns[m_ColorCaption].ReadOnly = IsReadOnly;
         m_SignalsViewData.Grid.Body.Columns[m_CommentCaption].ReadOnly = IsReadOnly;

         // enable copy/paste for grid
         signalsGrid.GridCutCopyPaste.AllowCopy = true;
         signalsGrid.GridCutCopyPaste.AllowPaste = true;
         signalsGrid.GridCutCopyPaste.AllowCut = true;

         // The row header and the body feed the same cut, copy and paste handlers, so a selection
         // behaves the same whichever part raised it.
         signalsGrid.RowHeader.ContextMenuItemsEdit += new ContextMenuEventHandler( Grid_RowHeader_ContextMenuItemsEdit );
         signalsGrid.RowHeader.GridCutCopyPaste.CopyRequested += new SelectedEventHandler( GridCutCopyPaste_CopyRequested );
         signalsGrid.RowHeader.GridCutCopyPaste.PasteRequested += new SelectedEventHandler( GridCutCopyPaste_PasteRequested );
         signalsGrid.RowHeader.GridCutCopyPaste.CutRequested += new SelectedEventHandler( GridCutCopyPaste_CutRequested );

         // disable context menu and define custom context
         signalsGrid.Body.DisplayContextMenu = false;
         signalsGrid.Body.GridCutCopyPaste.CopyRequested += new SelectedEventHandler( GridCutCopyPaste_CopyRequested );
         signalsGrid.Body.GridCutCopyPaste.PasteRequested += new SelectedEventHandler( GridCutCopyPaste_PasteRequested );
         signalsGrid.Body.GridCutCopyPaste.CutRequested += new SelectedEventHandler( GridCutCopyPaste_CutRequested );
         signalsGrid.Body.DeleteRequested += Body_DeleteRequested;

         #endregion

         ResumeLayout();
      }

      /// <summary>
      /// Each selected area is deleted in its own call. The cast calls the ViewData member with the
      /// raw identifier array, and unlike cut the identifiers are not filtered to SignalGridRow.
      /// </summary>
      private void Body_DeleteRequested( object sender, SelectEventArgs e )
      {
         if( IsReadOnly )
         {
            return;
         }
         foreach( SelectionDescription selArea in e.SelectedAreas.SelectionAreaList )
         {
            object[] aRows = ( (AreaDescription)selArea ).RowIdentifiers;
            ( (ViewData)m_SignalsViewData ).DeleteRows( aRows );
         }
      }

      /// <summary>
      /// cut selected SignalRows
      /// </summary>
      void GridCutCopyPaste_CutRequested( object sender, SelectEventArgs e )
      {
         // In read-only mode a cut does nothing at all, and the clipboard is left untouched.
         if( IsReadOnly )
         {
            return;
         }
         ArrayList selectedAreas = e.SelectedAreas.SelectionAreaList;
         // The clipboard is cleared before the count check, so a cut with no selected areas still
         // empties it.
         ClipboardService.ClearClipboard();

         if( selectedAreas.Count > 0 )
         {
            IDataObject dataObject = ClipboardService.CreateDataObject( Siemens.Automation.CommonServices.ClipboardService.Operation.CUT );
            // The FileDrop entry holds the ArrayList of selection areas rather than file paths;
            // the paste side reads it back through the view data.
            dataObject.SetData( DataFormats.FileDrop, selectedAreas );
            ClipboardService.SetClipboardData( dataObject, false );

            // The clipboard is filled before any row is deleted. Only identifiers that are
            // SignalGridRow are collected; any others in the areas are skipped.
            List<SignalGridRow> listToDelete = new List<SignalGridRow> ();
            foreach( SelectionDescription selArea in selectedAreas )
            {
               foreach( Object o in ( (AreaDescription)selArea ).RowIdentifiers )
               {
                  if( o is SignalGridRow )
                  {
                     listToDelete.Add( (SignalGridRow)o );
                  }
               }
            }
            m_SignalsViewData.DeleteRows( listToDelete );
         }
      }

      /// <summary>
      /// paste selected SignalRow(s) into grid
      /// </summary>
      void GridCutCopyPaste_PasteRequested( object sender, SelectEventArgs e )
      {
         // A paste does nothing when there is no selection object or the control is read-only.
         if( e.SelectedAreas != null && !IsReadOnly )
         {
            ArrayList selectedAreas = e.SelectedAreas.SelectionAreaList;

            // With no selected area, the rows are appended after the last row, as in the fallback
            // branch.
            if( selectedAreas.Count > 0 )
            {
               // The paste goes onto the first row of the first selected area. If that identifier
               // is not a SignalGridRow, the rows are appended at the current row count.
               SignalGridRow rowToPasteOver = ( (AreaDescription)selectedAreas[0]).RowIdentifiers[0] as SignalGridRow;
               if( rowToPasteOver != null )
               {
                  m_SignalsViewData.PasteRows( rowToPasteOver.Index, false /*CutOperation*/);
               }
               else
               {
                  // This append path passes true, the same as the empty-selection branch below.
                  m_SignalsViewData.PasteRows( m_SignalsViewData.GetRowCount(), true );
               }
            }
            else
            {
               m_SignalsViewData.PasteRows( m_SignalsViewData.GetRowCount(), true /* default signal row is a problem we can not overpaste it*/);
            }
         }
      }

      /// <summary>
      /// copy selected SignalRow(s) into grid
      /// </summary>
      void GridCutCopyPaste_CopyRequested( object sender, SelectEventArgs e )
      {
         // Unlike cut and paste, copy does not check IsReadOnly here; in read-only mode the
         // row-header menu disables its copy item instead.
         if( e.SelectedAreas != null )
         {
            ClipboardService.ClearClipboard();

            ArrayList selectedAreas = e.SelectedAreas.SelectionAreaList;

            // An empty selection leaves the clipboard cleared rather than holding the previous
            // content.
            if( selectedAreas.Count > 0 )
            {
               // put data into clipboard
               IDataObject dataObject = ClipboardService.CreateDataObject( Siemens.Automation.CommonServices.ClipboardService.Operation.COPY );
               dataObject.SetData( DataFormats.FileDrop, selectedAreas );
               ClipboardService.SetClipboardData( dataObject,true );
            }
         }
      }

      /// <summary>
      /// The row header menu keeps only cut, copy, paste, delete and insert, each with no default
      /// flag, no shortcut and a scaled icon; a null argument or menu leaves it unchanged.
      /// </summary>
      void Grid_RowHeader_ContextMenuItemsEdit( object sender, ContextMenuEventArgs e )
      {
         if( ( e != null ) && ( e.ContextMenu != null ) )
         {
            // The loop runs backwards so that RemoveAt in the default case does not shift entries
            // that have not been visited yet.
            for( int i = e.ContextMenu.Count - 1; i >= 0; --i )
            {
               switch( (ContextMenuCommandId)e.ContextMenu[i].ActionItem.CommandID )
               {
                  case ContextMenuCommandId.RowCut:
                     e.ContextMenu[i].ActionItem.DefaultItem = false;
                     e.ContextMenu[i].ActionItem.SmallImage = IconsProvider.GetScaledIconForHDPI( Icons.ICO_PE_gTbCut, "Icons.ICO_PE_gTbCut" ).ToBitmap();
                     e.ContextMenu[i].ActionItem.ShortcutKeys = Shortcut.None;
                     e.ContextMenu[i].ActionItem.Enabled = !this.IsReadOnly;
                     break;

                  case ContextMenuCommandId.RowCopy:
                     e.ContextMenu[i].ActionItem.DefaultItem = false;
                     e.ContextMenu[i].ActionItem.SmallImage = IconsProvider.GetScaledIconForHDPI( Icons.ICO_PE_gTbCopy, "Icons.ICO_PE_gTbCopy" ).ToBitmap();
                     e.ContextMenu[i].ActionItem.ShortcutKeys = Shortcut.None;
                     e.ContextMenu[i].ActionItem.Enabled = !this.IsReadOnly;
                     break;

                  case ContextMenuCommandId.RowPaste:
                     e.ContextMenu[i].ActionItem.SmallImage = IconsProvider.GetScaledIconForHDPI( Icons.ICO_PE_gTbPaste, "Icons.ICO_PE_gTbPaste" ).ToBitmap();
                     e.ContextMenu[i].ActionItem.ShortcutKeys = Shortcut.None;
                     e.ContextMenu[i].ActionItem.DefaultItem = false;
                     // Paste, like insert, also needs the view data to accept at least one more
                     // row.
                     e.ContextMenu[i].ActionItem.Enabled = !this.IsReadOnly && m_SignalsViewData.CanInsert( 1 );
                     break;

                  case ContextMenuCommandId.RowDelete:
                     e.ContextMenu[i].ActionItem.DefaultItem = false;
                     e.ContextMenu[i].ActionItem.SmallImage = IconsProvider.GetScaledIconForHDPI( Icons.ICO_PE_TbDelete, "Icons.ICO_PE_TbDelete" ).ToBitmap();
                     e.ContextMenu[i].ActionItem.ShortcutKeys = Shortcut.None;
                     e.ContextMenu[i].ActionItem.Enabled = !this.IsReadOnly;
                     break;

                  case ContextMenuCommandId.RowInsert:
                     e.ContextMenu[i].ActionItem.DefaultItem = false;
                     e.ContextMenu[i].ActionItem.SmallImage = IconsProvider.GetScaledIconForHDPI( Icons.ICO_PE_TbRowInsert, "Icons.ICO_PE_TbRowInsert" ).ToBitmap();
                     e.ContextMenu[i].ActionItem.ShortcutKeys = Shortcut.None;
                     e.ContextMenu[i].ActionItem.Enabled = !this.IsReadOnly && m_SignalsViewData.CanInsert( 1 );
                     break;

                  default:
                     // Any command other than the five row commands is removed from the menu.
                     e.ContextMenu.RemoveAt( i );
                     break;
               }
            }
         }
      }

      /// <summary>
      /// The header cell is matched against each caption in turn; an unmatched column gets an empty
      /// tooltip text but still gets the help link.
      /// </summary>
      private void OnSignalGridHeaderToolTipInfoRequest( object sender, GridToolTipInfoEventArgs e )
      {
         string tooltipText = "";

         // Parameter
         if( e.Cell.ColumnIdentifier == m_ParameterCaption )
         {
            tooltipText = new MultiLanguageString("ToolTipText_FormatTable_ColumnHeader_Name", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         }
         // DataType
         else if( e.Cell.ColumnIdentifier == m_DataTypeCaption )
         {
            tooltipText = new MultiLanguageString("ToolTipText_FormatTable_ColumnHeader_DataType", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         }
         // Adress
         else if( e.Cell.ColumnIdentifier == m_AddressCaption )
         {
            tooltipText = new MultiLanguageString("ToolTipText_FormatTable_ColumnHeader_Address", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         }
         // Display color
         else if( e.Cell.ColumnIdentifier == m_ColorCaption )
         {
            tooltipText = new MultiLanguageString("ToolTipText_FormatTable_ColumnHeader_DisplayColor", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         }
         // Comment
         else if( e.Cell.ColumnIdentifier == m_CommentCaption )
         {
            tooltipText = new MultiLanguageString("ToolTipText_FormatTable_ColumnHeader_Comment", typeof(GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         }

         string linkText = new MultiLanguageString("Text_ToolTipLinkSignals", typeof( GALDAVIA.Trace.CultureVariant.Resources)).ToString();
         // This is built from the same number that HelpId returns.
         string resId = "oh-hlp:TFTraceV90PN/" + 5103.ToString();

         Siemens.Automation.UI.Controls.ToolTipInfo ttInfo = TooltipResolver.GetToolTip( linkText, resId, tooltipText);
         
         e.FixedFormattedTipInfo = ttInfo.CascadedTipInfo;
         e.ToolTipText = ttInfo.ToolTipStandardText;
         // A new ToolTipInfo is obtained on each request, and the link handler is attached to that
         // instance.
         ttInfo.AutoConnect( sender as Control );
         ttInfo.LinkClicked += new EventHandler<Siemens.Automation.UI.Controls.LinkClickedEventArgs>( toolTip_LinkClicked );
      }

      private void toolTip_LinkClicked( object sender, Siemens.Automation.UI.Controls.LinkClickedEventArgs e )
      {
         // The help topic is opened with the same HelpId that is used for the control's help.
         showHelp( "TFTraceV90PN", HelpId ); // see MSDNLib in TIA
      }

      /// <summary>
      /// Depending on the edit column a different editor control is set
      /// up for the edit field.
      /// </summary>
      private void Body_EditorControlCreated( object sender, EditorEventArgs e )
      {
         // Only the parameter column gets special treatment; editors for other columns are left as
         // the grid creates them.
         if( e.ColumnIdentifier == m_ParameterCaption )
         {
            // mark an empty parameter as erroneous input
            if (e.EditorControl.Text == "")
	        {
               // The themed error colour is used for the background.
               e.EditorControl.BackColor = ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
            }
            m_ParameterControl = e.EditorControl;
            // RowCellAssoc maps the row identifier to an ArrayList whose first element must be the
            // SignalGridRow; any other type throws InvalidCastException.
            SignalGridRow row = (SignalGridRow)( (ArrayList)m_SignalsViewData.RowCellAssoc[ e.RowIdentifier ] )[ 0 ];
            AutoCompletionSolutionProvider solution = new AutoCompletionSolutionProvider( Symbols, row, false );

      		// The same provider object is passed in both provider roles.
      		m_IntellisenseSupport = AutoCompletionSupportFactory.CreateForControl( e.EditorControl, solution, solution );

            // Disposed clears m_ParameterControl, so setParameterText stops writing to an editor
            // that is gone.
            e.EditorControl.Disposed += new EventHandler( EditorControl_Disposed );
            e.EditorControl.GotFocus += new EventHandler( EditorControl_GotFocus );
         }
      }

      private void EditorControl_GotFocus( object sender, EventArgs e )
      {
         // If the sender is not this TextBox type, actualEditControl is null and the Text access
         // throws.
         Siemens.Automation.UI.Controls.TextBox actualEditControl = sender as Siemens.Automation.UI.Controls.TextBox;
         // The suggestion list is opened only when the editor gains focus while empty.
         if( string.IsNullOrEmpty( actualEditControl.Text ) )
         {
            AutoCompletionFilterInfo nameFilter = new AutoCompletionFilterInfo();
            nameFilter.FilterText = "";
            m_IntellisenseSupport.OpenIntellesense( new AutoCompletionFilterInfo() );
         }
      }

      private void EditorControl_Disposed( object sender, EventArgs e )
      {
         m_ParameterControl = null;
      }
      internal void setParameterText( string text )
      {
         // When no parameter editor is open, the text is ignored.
         if ( m_ParameterControl != null )
         {
            m_ParameterControl.Text = text;
         }
      }
      #endregion

      #region ICommandTarget Member ---------------------------------------------------------------

      /// <summary>
      /// The command ID is compared exactly, so any other command ID, including another casing of
      /// it, is not claimed.
      /// </summary>
      bool ICommandTarget.IsResponsible( ICommand command )
      {
         // check if we are able to handle the command
         if( command.CommandID == "Common.Rename" )
         {
            return true;
         }

         return false;
      }

      bool ICommandTarget.UpdateCommandUI( ICommand command, ICommandUIUpdate updateUi )
      {
         // The UI update is reported as handled for every command, without changing updateUi.
         return true;
      }

      CommandResult ICommandTarget.Execute( ICommand command )
      {
         if( command == null )
         {
            throw new ArgumentNullException( "command" );
         }

         // OK is returned for commands other than rename, and also for rename when the control is
         // read-only.
         CommandResult tmpRes = new CommandResult( CommandReturnCodes.OK );
         if( command.CommandID == "Common.Rename" && !this.IsReadOnly )
         {
            // A true result from Rename maps to HANDLED and false maps to FAILED.
            tmpRes = (Rename() == true) ? new CommandResult( CommandReturnCodes.HANDLED ) : new CommandResult( CommandReturnCodes.FAILED );
         }

         return tmpRes;
      }

      TargetUndoBehavior ICommandTarget.GetUndoBehavior( ICommand command )
      {
         if( command.CommandID == "Common.Rename" )
         {
            // For a rename the undo history is flushed and no undo step is recorded; every other
            // command is simply omitted from undo.
            return TargetUndoBehavior.FlushAndOmitUndo;
         }

         return TargetUndoBehavior.Omit;
      }

      string ICommandTarget.CreateMacro( ICommand command )
      {
         // No macro text is produced for any command.
         return null;
      }

      void ICommandTarget.GetDescription( ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText )
      {
         if( command == null )
         {
            throw new ArgumentNullException( "command" );
         }

         if( command.CommandID == "Common.Rename" )
         {
            // All three out values receive the same string, converted by the MultiLanguageString
            // cast.
            simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)m_CurrentUndoString;
         }
         else
         {
            // Every other command gets an empty description.
            simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)"";
         }
      }

      #endregion

      #region private methods -----------------------------------------------------------------
      private bool Rename()
      {
         // Always returning true makes Execute report HANDLED for every rename that passes the
         // read-only check.
         return true;
      }
      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalsUserControl));
          signalsGrid = new Siemens.Automation.UI.Controls.Grid.Grid();
          SuspendLayout();
          // 
          // signalsGrid
          // 
          signalsGrid.Active = true;
          signalsGrid.AllowAutoFillout = true;
          signalsGrid.AllowColumnResizingForBodyGrid = true;
          signalsGrid.AllowDrag = true;
          signalsGrid.AllowRowHide = false;
          signalsGrid.AllowSelection = true;
          signalsGrid.AutoFillOut = null;
          signalsGrid.BorderColor = System.Drawing.Color.Empty;
          signalsGrid.BorderWidth = 0;
          signalsGrid.CategoryEditor = null;
          signalsGrid.ColumnWidth = 50;
          signalsGrid.DelayRefresh = false;
          signalsGrid.DisplayCategoryExpansionSymbol = true;
          signalsGrid.DisplayContextMenu = false;
          signalsGrid.DisplayIndentations = false;
          signalsGrid.DragStyle = Siemens.Automation.UI.Controls.Grid.DragStyles.MovingOutAndWaitingForSenderToDelete;
          signalsGrid.EditRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
          signalsGrid.EnableSilentMode = false;
          signalsGrid.FrozenColumnBorderColor = System.Drawing.Color.Empty;
          signalsGrid.FrozenRowBorderColor = System.Drawing.Color.Empty;
          signalsGrid.GridCutCopyPaste = null;
          signalsGrid.GridData = null;
          signalsGrid.GridFindReplace = null;
          signalsGrid.GridViewMode = Siemens.Automation.UI.Controls.Grid.ViewMode.GridView;
          signalsGrid.HandleTabKey = true;
          signalsGrid.HeaderBlockGrid = true;
          signalsGrid.LeaveGridOnLastCellTabKey = true;
          signalsGrid.Location = new System.Drawing.Point(0, 0);
          signalsGrid.LockedColumnsBorderColor = System.Drawing.Color.Empty;
          signalsGrid.MarginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
          signalsGrid.MarginColorFollowsNeighbor = false;
          signalsGrid.MarginGrid = true;
          signalsGrid.MarginImage = null;
          signalsGrid.MaxNumberOfAutoFillOutInsertedRows = 100;
          signalsGrid.MinimumResizeRowWidth = 24;
          signalsGrid.Name = "signalsGrid";
          signalsGrid.PersistencyManager = null;
          signalsGrid.ReferenceCell = null;
          signalsGrid.ResourceHandler = null;
          signalsGrid.RightMouseButtonSelect = true;
          signalsGrid.RowHeight = 20;
          signalsGrid.ScrollerThickness = 0;
          signalsGrid.ScrollMode = Siemens.Automation.UI.Controls.Grid.ScrollMode.Both;
          signalsGrid.SelectionAfterEditMode = Siemens.Automation.UI.Controls.Grid.SelectionAfterEditMode.All;
          signalsGrid.SelectionInProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
          signalsGrid.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.Rows;
          signalsGrid.ShowDefaultErrorText = false;
          signalsGrid.ShowTextinDefaultInputRow = true;
          signalsGrid.Size = new System.Drawing.Size(993, 200);
          signalsGrid.StockLayout = Siemens.Automation.UI.Controls.Grid.StockLayout.viewStretch;
          signalsGrid.StockLayoutManagerObj = null;
          signalsGrid.TabIndex = 0;
          signalsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
          signalsGrid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
          signalsGrid.GridLayout.GridBorder = true;
          signalsGrid.Visible = true;
          signalsGrid.Show();
          signalsGrid.Enabled = true;
          Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this, new System.Drawing.SizeF(6F, 13F));
          this.Controls.Add(signalsGrid);
          this.Name = "SignalCtl";
          this.Size = new System.Drawing.Size(1063, 245);
          ResumeLayout(false);

      }
      #endregion

   }
}
