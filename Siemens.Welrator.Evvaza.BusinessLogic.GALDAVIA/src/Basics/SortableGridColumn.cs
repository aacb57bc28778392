/*
 * Compares two grid row objects by one named property, read through reflection as a string, for a
 * column typed as string, number, time stamp or icon. Compare picks the comparison by column type,
 * and icon columns or null rows compare as equal. Setting SortOrder to descending swaps the
 * operands; the constructor starts it as ascending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Siemens.Automation.UI.Controls.Grid;
using System.Globalization;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics
{
    class SortableGridColumn : IComparer
    {
        internal enum SortableColumnType
        {
            String = 0,
            Number = 1,
            TimeStamp = 2,
            Icon = 3
        }

        readonly string _columnName;
        readonly SortableColumnType _sortableColumnType;
        readonly string _reflectFieldName;
        ColumnSortOrder _sortOrder;
        public SortableGridColumn(string columnName, string reflectFieldName, SortableColumnType sortableColumnType)
        {
            this.SortOrder = ColumnSortOrder.Ascending;
            _columnName = columnName;
            _reflectFieldName = reflectFieldName;
            _sortableColumnType = sortableColumnType;
        }
        public string ColumnName
        {
            get
            {
                return _columnName;
            }
        }
        public SortableColumnType ColumnType
        {
            get
            {
                return _sortableColumnType;
            }
        }
        public string ReflectFieldName
        {
            get
            {
                return _reflectFieldName;
            }
        }

        public ColumnSortOrder SortOrder
        {
            set { _sortOrder = value; }
        }

        #region IComparer Members

        /// <summary>
        /// Returning 0 leaves a pair unordered, so icon columns never reorder.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x == null || y == null || (_sortableColumnType == SortableColumnType.Icon) )
            {
                return 0;
            }

            int returnValue;
            switch (_sortableColumnType)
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

        private int SortNumbers(object x, object y)
        {
             // The property is looked up on x's type and then read from y as well, so both rows
             // must expose a property named _reflectFieldName.
             PropertyInfo pi = x.GetType().GetProperty(_reflectFieldName);

            // Values that are not strings become null and are treated as "0".
            string sortX = pi.GetValue(x, null) as string;
            string sortY = pi.GetValue(y, null) as string;
            if (sortX == null)
                sortX = "0";
            if (sortY == null)
                sortY = "0";
            // Only the first space-separated token is parsed; for example, "150 rpm" gives 150. A
            // token that is not an integer, such as "1.5", makes the pair compare as equal.
            string[] stringX = sortX.Split(' ');
            string[] stringY = sortY.Split(' ');
            int numberX, numberY;

            if (_sortOrder == ColumnSortOrder.Ascending)
            {
                if ((!Int32.TryParse(stringX[0], out numberX)) || (!Int32.TryParse(stringY[0], out numberY)))
                {
                    return 0;
                }
                else
                {
                    return numberX.CompareTo(numberY);
                }
            }
            else
            {
                if ((!Int32.TryParse(stringX[0], out numberX)) || (!Int32.TryParse(stringY[0], out numberY)))
                {
                    return 0;
                }
                else
                {
                    // Operands are swapped for descending order.
                    return numberY.CompareTo(numberX);
                }
            }

        }

        private int SortTimeStamps(object x, object y)
        {
            PropertyInfo pi = x.GetType().GetProperty(_reflectFieldName);

            string sortX = pi.GetValue(x, null) as string;
            string sortY = pi.GetValue(y, null) as string;
            // Null values fall back to "0", which then goes through IsDate.
            if (sortX == null)
                sortX = "0";
            if (sortY == null)
                sortY = "0";

            DateTime dx = System.DateTime.Today;
            DateTime dy = System.DateTime.Today;

            if (_sortOrder == ColumnSortOrder.Ascending)
            {
                // If either value is not a date, the pair compares as equal.
                if ((!IsDate(sortX, out dx)) || (!IsDate(sortY, out dy)))
                {
                    return 0;
                }
                else
                {
                    return dx.CompareTo(dy);
                }
            }
            else
            {
                if ((!IsDate(sortX, out dx)) || (!IsDate(sortY, out dy)))
                {
                    return 0;
                }
                else
                {
                    return dy.CompareTo(dx);
                }
            }
        }

        private int SortStrings(object xObj, object yObj)
        {
            
           PropertyInfo pi = xObj.GetType().GetProperty(_reflectFieldName);

            // Null or non-string values count as empty strings. The comparison uses the invariant
            // culture, and descending order swaps the arguments.
            string x = pi.GetValue(xObj, null) as string;
            string y = pi.GetValue(yObj, null) as string;

            if (x == null || y == null)
            {
                if (x == null)
                    x = string.Empty;
                if (y == null)
                    y = string.Empty;
            }

           if (_sortOrder == ColumnSortOrder.Ascending)
                return string.Compare(x, y, StringComparison.InvariantCulture);
            else
                return string.Compare(y, x, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Checks DateTime rules.
        /// If DateTime is not culture specific it will check if it has a German culture.
        /// </summary>
        /// <param name="dateTime">The string representing a DateTime</param>
        /// <returns>If the string represents a valid DateTime.</returns>
        private static bool IsDate(string dateTime, out DateTime dt)
        {
            // Empty input fails, with dt set to the default DateTime.
            if (string.IsNullOrEmpty(dateTime))
            {
                dt = new DateTime();
                return false;
            }

            // Tries the current culture first, then German formats.
            if (DateTime.TryParse(dateTime, out dt))
            {
                return true;
            }
            else
            {
                IFormatProvider icd = new CultureInfo(1031, true);//culture = "de-DE"
                // NoCurrentDateDefault makes a time-only string get the date 1/1/0001 instead of
                // today.
                if (DateTime.TryParse(dateTime, icd, DateTimeStyles.NoCurrentDateDefault, out dt))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        # endregion
    }
}
