using System;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport
{
   /// <summary>
   /// The grid row record.
   /// </summary>
   public class BaseGridDataItem : ICloneable, IGridRowIdentifier
   {
      /// <summary>
      /// A unique incremented value used as an index each time a row is added to the grid.
      /// </summary>
      private readonly int m_UniqueRowID;

      /// <summary>
      /// Initializes a new instance of the <see cref="BaseGridDataItem"/> class.
      /// </summary>
      /// <param name="uniqueRowID">
      /// The unique row id for retrieving the Configuration row.
      /// </param>
      internal BaseGridDataItem(int uniqueRowID)
      {
         // This id is the only source for both the row header text and GetUniqueRowID.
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
      public virtual string RowHeader
      {
         get
         {
            // The header shows the numeric id, e.g. 7 is shown as "7".
            return m_UniqueRowID.ToString();
         }
      }

      /// <summary>
      /// Returns a clone of the <see cref="BaseGridDataItem"/>.
      /// </summary>
      /// <returns>
      /// Returns a clone of the <see cref="BaseGridDataItem"/>.
      /// </returns>
      public object Clone()
      {
         // Shallow copy: RowIdent and the id are shared, so the clone has the same grid identity
         // as the original.
         return this.MemberwiseClone();
      }

      /// <summary>
      /// Returns the unique incremented value used as index for the row in diagnostics grid.
      /// </summary>
      /// <returns>
      /// The unique row id.
      /// </returns>
      int IGridRowIdentifier.GetUniqueRowID()
      {
         return m_UniqueRowID;
      }
   }
}
