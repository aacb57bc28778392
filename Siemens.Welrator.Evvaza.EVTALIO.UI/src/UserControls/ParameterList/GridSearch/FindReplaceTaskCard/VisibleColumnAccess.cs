using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.FindReplaceTaskCard
{
    /// <summary>
    /// Class provides access only to visible columns. Because when the grid has frozen columns column access on IGrid returns the frozen and the body visible columns too.
    /// </summary>
    internal class VisibleColumnAccess : IColumnAccess
    {
        /// <summary>
        /// The visible column list is built again on every access, so indices always follow the
        /// grid's current visibility.
        /// </summary>
        private readonly IGrid m_GridBody;

        /// <summary>
        /// Create new instance.
        /// </summary>
        /// <param name="gridBody">The grid instance.</param>
        public VisibleColumnAccess(IGrid gridBody)
        {
            m_GridBody = gridBody;
        }

        /// <summary>
        /// Gets the Column with the specified name (as Column instance).
        /// </summary>
        /// <param name="columnIdentifier">The name of the column.</param>
        /// <returns>The column if there is any or null.</returns>
        public Column this[string columnIdentifier]
        {
            // The identifier is compared with string Equals, which is ordinal and case sensitive;
            // null means no visible column has that id.
            get
            {
                var row = GetAllVisibleColumns();
                foreach (var column in row)
                {
                    if (column.Identifier.Equals(columnIdentifier))
                    {
                        return column;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Get the column at the specified position ( index started from 0 ).
        /// </summary>
        /// <param name="columnIndex">The index of the column.</param>
        /// <returns>Column at the given location.</returns>
        public Column this[int columnIndex]
        {
            get
            {
                var row = GetAllVisibleColumns();
                // An index outside the visible columns throws ArgumentOutOfRangeException from the
                // read-only collection.
                return row[columnIndex];
            }
        }

        /// <summary>
        /// Returns the visible columns count.
        /// </summary>
        public int Count
        {
            get
            {
                var row = GetAllVisibleColumns();
                return row.Count;
            }
        }

        /// <summary>
        /// Gets the specified Column's index.
        /// </summary>
        /// <param name="columnIdentifier">Column identifier.</param>
        /// <returns>-1 if the column not exist, else the index of the column.</returns>
        public int IndexOf(string columnIdentifier)
        {
            var index = -1;
            var row = GetAllVisibleColumns();
            foreach (var column in row)
            {
                if (column.Identifier.Equals(columnIdentifier))
                {
                    // The search runs over the list twice, once here and once in IndexOf; with
                    // duplicate identifiers the first match wins.
                    index = row.IndexOf(column);
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// The index of the column in the list.
        /// </summary>
        /// <param name="column">The column which index is to determined.</param>
        /// <returns>-1 if the column is not found in the collection; otherwise, the index of the column.</returns>
        public int IndexOf(Column column)
        {
            var row = GetAllVisibleColumns();
            return row.IndexOf(column);
        }

        /// <summary>
        /// Returns the iterator of the visible columns.
        /// </summary>
        /// <returns>The iterator.</returns>
        public IEnumerator GetEnumerator()
        {
            var row = GetAllVisibleColumns();
            return row.GetEnumerator();
        }

        private ReadOnlyCollection<Column> GetAllVisibleColumns()
        {
            var visibleColumns = new List<Column>();

            foreach (Column column in m_GridBody.Columns)
            {
                // Only the Visible flag is checked, so hidden columns are left out of both counts
                // and indices.
                if (column.Visible)
                {
                    visibleColumns.Add(column);
                }
            }

            return visibleColumns.AsReadOnly();
        }
    }
}
