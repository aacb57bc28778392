using System;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport
{
   /// <summary>
   /// The grid row record.
   /// </summary>
   public class BaseGridRow : ICloneable, IGridRowIdentifier
   {
      /// <summary>
      /// A unique incremented value used as an index each time a row is added to the grid.
      /// </summary>
      private int m_UniqueRowID;

      /// <summary>
      /// Initializes a new instance of the <see cref="BaseGridRow"/> class.
      /// </summary>
      /// <param name="uniqueRowID">
      /// The unique row id for retrieving the Configuration row.
      /// </param>
      internal BaseGridRow(int uniqueRowID)
      {
         // The id is used for GetUniqueRowID only; the header of this row type is always empty.
         m_UniqueRowID = uniqueRowID;
      }

      /// <summary>
      /// Gets or sets row identifier.
      /// </summary>
      public virtual object RowIdent
      {
         get; set;
      }

      /// <summary>
      /// Returns the row header for FC2 diagnostics usercontrol.
      /// </summary>
      /// <value>
      /// The row header.
      /// </value>
      public virtual string RowHeader => string.Empty;

      /// <summary>
      ///Returns a clone of the <see cref="BaseGridRow"/>.
      /// </summary>
      public object Clone()
      {
         // Shallow copy that keeps the same RowIdent and unique id.
         return this.MemberwiseClone();
      }

      /// <summary>
      /// Returns the unique incremented value used as index for the row in diagnostics grid.
      /// </summary>
      int IGridRowIdentifier.GetUniqueRowID()
      {
         // Explicit implementation, so callers must go through IGridRowIdentifier to read the id.
         return m_UniqueRowID;
      }
   }
}
