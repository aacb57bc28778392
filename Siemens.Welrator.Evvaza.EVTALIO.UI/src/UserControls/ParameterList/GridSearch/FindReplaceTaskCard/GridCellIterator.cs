using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.FindReplace;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.FindReplaceTaskCard
{
    /// <summary>
    /// Class provides iteration on grid cells.
    /// </summary>
    internal class GridCellIterator
    {
        /// <summary>
        /// Always 0; the first row in the view, used both as the reset target and as the wrap
        /// point.
        /// </summary>
        private readonly int m_FirstRowIndex;
        private int m_StartRowIndex;
        private int m_StartColumnIndex;
        private int m_CurrentColumnIndex;
        private int m_CurrentRowIndex;
        /// <summary>
        /// True until the first row step after UpdateCurrentLocation; while true, IsLastRow is
        /// false, so the start row does not end the search straight away.
        /// </summary>
        private bool m_RowIndexIteratorNotMoved;
        /// <summary>
        /// Rows expanded during iteration, innermost on top; they are collapsed again when
        /// iteration leaves their children or on Reset.
        /// </summary>
        private readonly Stack<IPropertyContainer> m_LastExpanded = new Stack<IPropertyContainer>();

        private readonly IGrid m_GridBody;
        private readonly GridOperationHandler m_GridOperations;
        private readonly IColumnAccess m_VisibleColumns;
        private IPropertyContainer m_StartRow;
        private readonly IList<string> m_ExcludedColumns;

        /// <summary>
        /// Create instance of grid iterator class.
        /// </summary>
        /// <param name="gridBody">The grid body instance.</param>
        /// <param name="visibleColumns">Provide access to visible columns.</param>
        /// <param name="excludedColumns">Columns to excluded from the iteration.</param>
        /// <param name="gridOperations">Grid operations to use.</param>
        public GridCellIterator(IGrid gridBody, IColumnAccess visibleColumns, IList<string> excludedColumns, GridOperationHandler gridOperations)
        {
            m_GridBody = gridBody;
            m_VisibleColumns = visibleColumns;
            m_ExcludedColumns = excludedColumns;
            m_GridOperations = gridOperations;
            m_FirstRowIndex = 0;
        }

        /// <summary>
        /// Returns the next adapter regarded the search direction.
        /// </summary>
        /// <param name="direction">The search direction. When direction is up iteration is top-down.
        /// When direction is down iteration is is down-top. When direction is up iterator goes through the visible columns too.</param>
        /// <returns>Next adater or null.</returns>
        public IPropertyAdapter GetNextAdapter(SearchDirection direction)
        {
            var adapter = RetrieveNextAdapterForCurrentRow(direction);
            // When the current row has no cells left, iteration moves row by row, each time starting
            // from the first column, or the last column going up; on the last row no step is taken
            // and null ends the search.
            while (adapter == null && !IsLastRow())
            {
                MoveToNextRow(direction, true);
                m_CurrentColumnIndex = direction == SearchDirection.Up ? m_VisibleColumns.Count - 1 : 0;
                adapter = RetrieveNextAdapterForCurrentRow(direction);
            }

            return adapter;
        }

        // Update iteration start point to the grid current cell start point.
        // When search start calls the GetNextAdapter returns cell adapter with the next index from the corrent index.
        // ( So the cursor move one time, and return the adapter. ( This adapter is a next location ) )
        /// <summary>
        /// Update the iteration position.
        /// </summary>
        public void UpdateCurrentLocation()
        {
            var rowIndex = m_GridOperations.GetSelectedRowIndex();
            var columnIndex = m_GridOperations.GetSelectedColumnIndex(m_VisibleColumns);

            m_CurrentColumnIndex = columnIndex;
            m_CurrentRowIndex = rowIndex;
            m_StartColumnIndex = columnIndex;
            m_StartRowIndex = rowIndex;
            if (m_GridBody.GridData != null)
            {
                // The start row is kept as an object, since expanding and collapsing moves rows to
                // other indices.
                m_StartRow = m_GridBody.GridData.RowFromIndex(m_StartRowIndex) as IPropertyContainer;
                m_RowIndexIteratorNotMoved = true;
            }
        }

        /// <summary>
        /// Clear states about last state of grid, collapse the expanded rows. After reset the iteration position will be the first cell of the grid.
        /// </summary>
        public void Reset()
        {
            m_CurrentRowIndex = m_FirstRowIndex;
            m_CurrentColumnIndex = 0;

            while (m_LastExpanded.Count > 0)
            {
                m_GridOperations.SafeCollapseRow(m_LastExpanded.Pop());
            }

            m_LastExpanded.Clear();
        }

        private void MoveToNextRow(SearchDirection direction, bool step)
        {
            if (!step)
            {
                return;
            }

            var viewData = m_GridBody.GridData;
            // The row is read before the index changes, so down iteration can expand it and step
            // into its first child.
            var currentRow = viewData.RowFromIndex(m_CurrentRowIndex) as IPropertyContainer;
            m_RowIndexIteratorNotMoved = false;

            if (direction == SearchDirection.Up)
            {
                m_CurrentRowIndex = GetNextIndex(m_CurrentRowIndex, direction);
            }
            else
            {
                if (viewData.HasChildRow(currentRow) && viewData.IsRowCollapsed(currentRow))
                {
                    viewData.ExpandRow(currentRow);
                    m_LastExpanded.Push(currentRow);
                }

                m_CurrentRowIndex = GetNextIndex(m_CurrentRowIndex, direction);
            }

            var bindedData = viewData.RowFromIndex(m_CurrentRowIndex) as IPropertyContainer;
            IPropertyContainer lastCollapsed = null;

            // Leaving a subtree collapses its expanded ancestors; the index is read again because
            // collapsing shifts the row indices.
            while (m_LastExpanded.Count > 0 && m_LastExpanded.Peek() != viewData.GetParent(bindedData))
            {
                m_GridOperations.SafeCollapseRow(m_LastExpanded.Peek());
                m_CurrentRowIndex = viewData.IndexFromRow(bindedData);
                lastCollapsed = m_LastExpanded.Pop();
            }

            if (direction == SearchDirection.Up)
            {
                // Going up, a collapsed parent is expanded to its last descendant so that children
                // come before their parent; for example, a parent at 4 with 3 children gives a
                // delta of 3 and index 7. A row that was just collapsed is not expanded again.
                while (viewData.HasChildRow(bindedData)
                    && viewData.IsRowCollapsed(bindedData)
                    && lastCollapsed != bindedData)
                {
                    var rowCount = viewData.GetRowCount();
                    m_GridBody.ExpandRow(bindedData);
                    m_LastExpanded.Push(bindedData);
                    var delta = viewData.GetRowCount() - rowCount;
                    m_CurrentRowIndex = m_CurrentRowIndex + delta;
                    bindedData = viewData.RowFromIndex(m_CurrentRowIndex) as IPropertyContainer;
                }
            }
        }

        private IPropertyAdapter RetrieveNextAdapterForCurrentRow(SearchDirection direction)
        {
            int delta = direction == SearchDirection.Up ? -1 : 1;

            // The column index is moved before the excluded check, so excluded columns and rows
            // with no container are skipped and are never visited twice.
            while (HasMoreAdapterForCurrentRow(direction))
            {
                var column = m_VisibleColumns[m_CurrentColumnIndex];
                m_CurrentColumnIndex += delta;

                if (!m_ExcludedColumns.Contains(column.Identifier))
                {
                    var row = m_GridBody.GridData.RowFromIndex(m_CurrentRowIndex) as IPropertyContainer;

                    if (row != null)
                    {
                        return row[column.Identifier];
                    }
                }
            }

            return null;
        }

        private bool HasMoreAdapterForCurrentRow(SearchDirection direction)
        {
            if (!IsLastRow())
            {
                if (SearchDirection.Up != direction)
                {
                    return m_CurrentColumnIndex < m_VisibleColumns.Count;
                }

                return m_CurrentColumnIndex >= 0;
            }

            // On the last row only the columns up to the start column are visited, which stops the
            // wrap-around search at its starting cell.
            if (SearchDirection.Up != direction)
            {
                return m_CurrentColumnIndex < m_StartColumnIndex;
            }

            return m_CurrentColumnIndex > m_StartColumnIndex;
        }

        /// <summary>
        /// The last row is the row whose active variant has the same parameter number as the start
        /// row, not the same index; without a variable variant it is never last.
        /// </summary>
        private bool IsLastRow()
        {
            var isLast = false;
            var currentRow = m_GridBody.GridData.RowFromIndex(m_CurrentRowIndex) as IDomainVariantContainer;

            if (currentRow != null)
            {
                var startRow = m_StartRow as IDomainVariantContainer;
                if (startRow != null)
                {
                    var currentVariable = currentRow.ActiveVariant as IVariableVariant;

                    if (currentVariable != null)
                    {
                        var startVariable = startRow.ActiveVariant as IVariableVariant;

                        if (startVariable != null)
                        {
                            var currentDomain = currentVariable.ParameterNumber;
                            var startDomain = startVariable.ParameterNumber;

                            if (currentDomain != null && startDomain != null)
                            {
                                if (startDomain.Equals(currentDomain))
                                {
                                    isLast = true;
                                }
                            }
                        }
                    }
                }
            }

            return !m_RowIndexIteratorNotMoved && isLast;
        }

        /// <summary>
        /// The index wraps at both ends: going up from 0 gives the last row, going down past the
        /// end gives 0.
        /// </summary>
        private int GetNextIndex(int index, SearchDirection direction)
        {
            var viewData = m_GridBody.GridData;
            var displacement = direction == SearchDirection.Up ? -1 : 1;
            var next = index + displacement;

            if (next < m_FirstRowIndex)
            {
                return viewData.GetRowCount() - 1;
            }

            if (next >= viewData.GetRowCount())
            {
                return m_FirstRowIndex;
            }

            return next;
        }
    }
}
