using System;
using System.Collections;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.OnlineHelp;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport
{
   // ## class BaseGridData ##
   /// <summary>
   /// The base diagnostic grid data driver.
   /// </summary>
   internal abstract class BaseGridData : ViewData
   {
      #region Construction, destruction

      /// <summary>
      /// Initializes a new instance of the <see cref="BaseGridData"/> class.
      /// </summary>
      /// <param name="grid">The grid.</param>
      protected BaseGridData(Grid grid)
      {
         // Derived classes build columns and rows against this grid, so it has to be set before
         // CreateGrid runs.
         this.Grid = grid;
      }

      #endregion

      #region Properties
      /// <summary>
      /// Gets or sets the association of Grid member.
      /// </summary>
      /// <value>
      /// The FC2 grid.
      /// </value>
      public Grid Grid
      {
         get;
         set;
      }

      /// <summary>
      /// Insert the row relative to the starting row using directionFlag.
      /// </summary>
      /// <param name="data">new row to be added.</param>
      /// <param name="startingRowIdentifier">relative row.</param>
      /// <param name="directionFlag">insertion direction flag.</param>
      /// <returns>row identifier.</returns>
      protected object InsertRow(BaseGridDataItem data, object startingRowIdentifier, bool directionFlag)
      {
         // A missing item or anchor row inserts nothing and returns BottomRow as the identifier.
         if (data == null)
         {
            return AreaDescription.BottomRow;
         }
         else if (startingRowIdentifier == null)
         {
            return AreaDescription.BottomRow;
         }

         // The row is created first so its cell list exists in RowCellAssoc; the item is added at
         // position 0 and the header object at position 1.
         base.InsertRow(startingRowIdentifier, directionFlag, data.RowIdent, null);
         // Add row data
         ArrayList array = (ArrayList)this.RowCellAssoc[data.RowIdent];
         array.Add(data);

         // Add header
         array.Add(new RowHeaderObject(data.RowHeader));

         // The item's own RowIdent becomes the grid row key, so it has to be unique within the
         // grid.
         return data.RowIdent;
      }

      /// <summary>
      /// Gets or sets the center row index.
      /// </summary>
      /// <value>
      /// The index.
      /// </value>
      protected int Index
      {
         // Starts at 1 rather than 0.
         get; set;
      } = 1;

      #endregion

      #region Constants
      /// <summary>
      /// The Alarm Code string.
      /// </summary>
      private const string s_AlarmCode = "Code";

      /// <summary>
      /// The alarm message string.
      /// </summary>
      private const string s_AlarmMessage = "Message";

      /// <summary>
      /// The help file name referenced to get help window.
      /// </summary>
      private const string s_HelpFileName = "AlaET200proFC2v4714";

      /// <summary>
      /// Padding value to the alarm help id.
      /// </summary>
      private const int s_HelpIdPadding = 3;

      #endregion

      #region Public methods

      /// <summary>
      /// Abstract method to be implemented by child classes to add columns.
      /// </summary>
      protected abstract void AddColumns();

      /// <summary>
      /// The add Alarm history row.
      /// </summary>
      protected abstract void AddRows();

      /// <summary>
      /// Creates the grid.
      /// </summary>
      public virtual void CreateGrid()
      {
         // Order matters: columns must exist before the grid data is attached, and rows are added
         // only after the grid can resolve them.
         this.Grid.Create(null);

         // Add columns.
         this.AddColumns();

         // Set view data to grid.
         this.Grid.Body.GridData = this;

         // Add rows.
         this.AddRows();

         // Customizing also hooks the mouse-down handler, so calling CreateGrid twice subscribes
         // OnLinkClicked twice.
         this.CustomizeGrid();

         this.Grid.DoOperation();
      }

      /// <summary>
      /// The update the selection in the list.
      /// </summary>
      public virtual void UpdateSelection()
      {
      }

      /// <summary>
      /// The refresh.
      /// </summary>
      public virtual void Refresh()
      {
         // Stop updating content until all data refilled
         this.Grid.BeginUpdate();
         // Layout and drawing stay suspended while every row is deleted and rebuilt, so the user
         // never sees a half-filled grid.
         this.Grid.SuspendLayout();

         base.DeleteRows(AreaDescription.AllRows);
         // The hierarchy map is cleared together with the rows; otherwise it would keep
         // identifiers of rows that were deleted.
         this.HierarchyAssociation.Clear();
         this.AddRows();
         this.Grid.Body.Rebuild();
         this.Grid.ResumeLayout();
         // Selection is restored only after the rebuild, once the new row identifiers exist.
         this.UpdateSelection();

         // Start within update
         this.Grid.EndUpdate();
      }

      /// <summary>
      /// Customize the grid.
      /// </summary>
      protected virtual void CustomizeGrid()
      {
         this.Grid.RowHeader.AllowRowReorder = false;
         this.Grid.ColumnHeader.AllowColumnReorder = false;
         this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.Grid.BorderColor = ThemeManager.Instance.GetTheme().Color.GridBorder;
         this.Grid.GridLayout.GridBorder = true;
         this.Grid.Body.GridLayout.WholeHorizontalRoom = true;
         this.Grid.Body.GridMouseDown += this.OnLinkClicked;
      }

      /// <summary>
      /// The on link clicked.
      /// </summary>
      /// <param name="sender">
      /// The sender.
      /// </param>
      /// <param name="e">
      /// The event args.
      /// </param>
      protected virtual void OnLinkClicked(object sender, GridMouseEventArgs e)
      {
         // Throws if the event sender is not an IGrid, because GetCellData rejects null.
         IGrid girdBody = sender as IGrid;
         CellDescription cell = this.GetCellData(e, girdBody);
         // The code is read before the column check; base GetCode returns an empty string, so only
         // subclasses that override it ever open help.
         string alarmCode = this.GetCode(cell.Content.ReferringObject);

         // Only the Code and Message columns open help. For any other column the method returns
         // early and the cell description is not disposed.
         if (!this.HelpTobeInvoked(cell.Content.MemberName))
         {
            return;
         }

         if (!string.IsNullOrEmpty(alarmCode))
         {
            this.InvokeHelp(alarmCode);
         }

         cell.Dispose();
      }
      #endregion

      /// <summary>
      /// To get the code.
      /// </summary>
      /// <param name="gridItem">Grid Item.</param>
      /// <returns>The Code.</returns>
      protected virtual string GetCode(object gridItem)
      {
         return string.Empty;
      }

      #region Private Methods

      /// <summary>
      /// Invokes help for the alarm.
      /// </summary>
      /// <param name="alarmCode">
      /// The alarm code.
      /// </param>
      private void InvokeHelp(string alarmCode)
      {
         // Appends three zeros to build the help topic id, e.g. code "1234" becomes 1234000.
         // Convert.ToInt32 throws on non-numeric codes or ones that overflow an int.
         string alarmHelpId = alarmCode.PadRight(alarmCode.Length + s_HelpIdPadding, '0');
         HelpProviderManager.ShowContextHelp(new HelpTopicReference(s_HelpFileName, Convert.ToInt32(alarmHelpId)));
      }

      /// <summary>
      /// The get cell data.
      /// </summary>
      /// <param name="e">
      /// The e.
      /// </param>
      /// <param name="girdBody">
      /// The gird body.
      /// </param>
      /// <returns>
      /// The <see cref="CellDescription"/>.
      /// </returns>
      private CellDescription GetCellData(GridMouseEventArgs e, IGrid girdBody)
      {
         if (girdBody == null)
         {
            throw new ArgumentNullException(nameof(girdBody));
         }

         // Fetches a one-cell area and indexes it by the same column and row identifiers.
         return girdBody.GridData.RetrieveAreaData(new AreaDescription(new[] { e.ColumnIdentifier }, new[] { e.RowIdentifier }))[e.ColumnIdentifier, e.RowIdentifier];
      }

      /// <summary>
      /// Whether the column that was clicked originated from cell header or cell content.
      /// </summary>
      /// <param name="columnIdentifier">The clicked column identifier.</param>
      /// <returns>True if the help is to be invoked; else false.</returns>
      private bool HelpTobeInvoked(string columnIdentifier)
      {
         // Exact, case-sensitive match against the column member names.
         return (columnIdentifier == s_AlarmCode) || (columnIdentifier == s_AlarmMessage);
      }
      #endregion
   }
}
