using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport
{
   /// <summary>
   /// The sortable grid column.
   /// </summary>
   internal class SortableGridColumn : IComparer
   {
      /// <summary>
      /// Sorted column type.
      /// </summary>
      internal enum SortableColumnType
      {
         /// <summary>
         /// String - Name.
         /// </summary>
         String,

         /// <summary>
         /// Number.
         /// </summary>
         Number,

         /// <summary>
         /// Time Stamp.
         /// </summary>
         TimeStamp,

         /// <summary>
         /// Icon.
         /// </summary>
         Icon
      }

      /// <summary>
      /// The sort order of the column.
      /// </summary>
      private readonly ColumnSortOrder m_SortOrder;

      /// <summary>
      /// Initializes a new instance of the <see cref="SortableGridColumn"/> class.
      /// </summary>
      /// <param name="columnName">
      /// The column name.
      /// </param>
      /// <param name="reflectFieldName">
      /// The reflect field name.
      /// </param>
      /// <param name="sortableColumnType">
      /// The sortable column type.
      /// </param>
      public SortableGridColumn(string columnName, string reflectFieldName, SortableColumnType sortableColumnType)
      {
         // Fixed at ascending here and never changed, so the descending branches below are never
         // reached.
         m_SortOrder = ColumnSortOrder.Ascending;
         ColumnName = columnName;
         ReflectFieldName = reflectFieldName;
         ColumnType = sortableColumnType;
      }

      /// <summary>
      /// Gets the column name.
      /// </summary>
      public string ColumnName { get; }

      /// <summary>
      /// Gets the column type.
      /// </summary>
      public SortableColumnType ColumnType { get; }

      /// <summary>
      /// Gets the reflect field name.
      /// </summary>
      public string ReflectFieldName { get; }

      /// <summary>
      /// Compares based on the given column.
      /// </summary>
      /// <param name="x">
      /// The object.
      /// </param>
      /// <param name="y">
      /// The object.
      /// </param>
      /// <returns>
      /// The <see cref="int"/>.
      /// </returns>
      public int Compare(object x, object y)
      {
         // Null items and icon columns compare as equal, so they keep no defined order among
         // themselves.
         if (x == null || y == null || ColumnType == SortableColumnType.Icon)
         {
            // Do not sort the icon column
            return 0;
         }

         int returnValue;
         switch (ColumnType)
         {
            case SortableColumnType.Number:
               returnValue = SortNumbers(x, y);
               break;

            case SortableColumnType.TimeStamp:
               returnValue = SortTimeStamps(x, y);
               break;

            default:
               returnValue = SortStrings(x, y);
               break;
         }

         return returnValue;
      }

      /// <summary>
      /// Sorts the numbers.
      /// </summary>
      /// <param name="x">
      /// The x.
      /// </param>
      /// <param name="y">
      /// The y.
      /// </param>
      /// <returns>
      /// The <see cref="int"/>.
      /// </returns>
      private int SortNumbers(object x, object y)
      {
         // The property is looked up on x's type and then read from y, so both items must be of
         // the same type. A missing property causes a null reference failure.
         PropertyInfo xinfo = x.GetType().GetProperty(ReflectFieldName);
         string xValue = xinfo.GetValue(x, null) as string;
         string yValue = xinfo.GetValue(y, null) as string;

         if (xValue == null)
         {
            xValue = "0";
         }

         if (yValue == null)
         {
            yValue = "0";
         }

         // Only the first space-separated token is compared, e.g. "120 ms" compares as 120. A
         // non-string property counts as "0".
         var fromIndex = xValue.Split(' ');
         var toIndex = yValue.Split(' ');

         if (m_SortOrder == ColumnSortOrder.Ascending)
         {
            // If either value does not parse as an int, the pair is treated as equal.
            if (!int.TryParse(fromIndex[0], out int from) || !int.TryParse(toIndex[0], out int to))
            {
               return 0;
            }

            return from.CompareTo(to);
         }

         if (!int.TryParse(fromIndex[0], out int fromNumber) || !int.TryParse(toIndex[0], out int toNumber))
         {
            return 0;
         }

         return toNumber.CompareTo(fromNumber);
      }

      /// <summary>
      /// Sorts the time.
      /// </summary>
      /// <param name="x">
      /// The x.
      /// </param>
      /// <param name="y">
      /// The y.
      /// </param>
      /// <returns>
      /// The <see cref="int"/>.
      /// </returns>
      private int SortTimeStamps(object x, object y)
      {
         PropertyInfo xinfo = x.GetType().GetProperty(ReflectFieldName);
         string xValue = xinfo.GetValue(x, null) as string;
         string yValue = xinfo.GetValue(y, null) as string;

         if (xValue == null)
         {
            xValue = "0";
         }

         if (yValue == null)
         {
            yValue = "0";
         }

         // Today's date is only a placeholder; any pair that fails to parse returns 0 before these
         // values are used.
         var from = DateTime.Today;
         var to = DateTime.Today;

         if (m_SortOrder == ColumnSortOrder.Ascending)
         {
            if (!IsDate(xValue, ref from) || !IsDate(yValue, ref to))
            {
               return 0;
            }

            return from.CompareTo(to);
         }

         if (!IsDate(xValue, ref from) || !IsDate(yValue, ref to))
         {
            return 0;
         }

         return to.CompareTo(from);
      }

      /// <summary>
      /// Sorts the strings.
      /// </summary>
      /// <param name="x">
      /// The x.
      /// </param>
      /// <param name="y">
      /// The y.
      /// </param>
      /// <returns>
      /// The <see cref="int"/>.
      /// </returns>
      private int SortStrings(object x, object y)
      {
         PropertyInfo xinfo = x.GetType().GetProperty(ReflectFieldName);
         string xValue = xinfo.GetValue(x, null) as string;
         string yValue = xinfo.GetValue(y, null) as string;

         if (xValue == null)
         {
            xValue = string.Empty;
         }

         if (yValue == null)
         {
            yValue = string.Empty;
         }

         if (m_SortOrder == ColumnSortOrder.Ascending)
         {
            // Case-insensitive ordinal comparison, so the result does not depend on the culture.
            return string.Compare(xValue, yValue, StringComparison.OrdinalIgnoreCase);
         }

         return string.Compare(yValue, xValue, StringComparison.OrdinalIgnoreCase);
      }

      /// <summary>
      /// The is date.
      /// </summary>
      /// <param name="dateTime">
      /// The date time.
      /// </param>
      /// <param name="dt">
      /// The dt.
      /// </param>
      /// <returns>
      /// The <see cref="bool"/>.
      /// </returns>
      private static bool IsDate(string dateTime, ref DateTime dt)
      {
         if (string.IsNullOrEmpty(dateTime))
         {
            return false;
         }

         // Get the current regional settings for the date and time format e.g. YY/MM/DD or MM/DD/YY or DD/MM/YY
         try
         {
            // The current culture is tried first; if that fails, German date format is tried as a
            // fallback.
            dt = DateTime.Parse(dateTime);
            return true;
         }
         catch (FormatException)
         {
            // If the current regional settings is not able to parse the string into a date format.
            // Try to parse the string using the German culture.
            IFormatProvider culture = new CultureInfo("de-DE", true);
            try
            {
               // NoCurrentDateDefault means a time-only string gets a default date rather than
               // today's date.
               dt = DateTime.Parse(dateTime, culture, DateTimeStyles.NoCurrentDateDefault);
               return true;
            }
            catch (FormatException)
            {
               return false;
            }
         }
      }
   }
}
