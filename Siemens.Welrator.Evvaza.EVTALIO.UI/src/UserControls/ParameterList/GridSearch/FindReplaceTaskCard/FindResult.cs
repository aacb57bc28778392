using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.FindReplaceTaskCard
{
    /// <summary>
    /// Class represents a search match. It selects and deselect the matched cell.
    /// </summary>
    internal class FindResult
    {
        /// <summary>
        /// Filled by Select and read by Deselect; it stays null until Select has run, which is how
        /// Deselect knows there is nothing to undo.
        /// </summary>
        private readonly GridOperationHandler m_GridOperations;
        private IList<IPropertyContainer> m_ExpandedRows;

        /// <summary>
        /// Create new instance.
        /// </summary>
        /// <param name="gridOperations">Grid operations to use.</param>
        /// <param name="cellAdapter">Adapter of the matched cell.</param>
        /// <param name="selectionStartIndex">Selection start index of the matched text.</param>
        /// <param name="selectionLength">Selection length of the matched text.</param>
        public FindResult(GridOperationHandler gridOperations, IPropertyAdapter cellAdapter, int selectionStartIndex, int selectionLength)
        {
            m_GridOperations = gridOperations;
            CellAdapter = cellAdapter;
            SelectionStartIndex = selectionStartIndex;
            SelectionLength = selectionLength;
            // The column id is taken once here, so later lookups of the cell use the same property
            // name even if the adapter is reused.
            ColumnId = cellAdapter.PropertyName;
        }

        /// <summary>
        /// The adapter of the matched text.
        /// </summary>
        public IPropertyAdapter CellAdapter { get; }

        /// <summary>
        /// The position where in the value of the matched text begins.
        /// </summary>
        public int SelectionStartIndex { get; }

        /// <summary>
        /// The length of the string that match.
        /// </summary>
        public int SelectionLength { get; }

        /// <summary>
        /// The column id of the matched text.
        /// </summary>
        public string ColumnId { get; }

        /// <summary>
        /// Select the matched cell in the grid.
        /// </summary>
        public void Select()
        {
            // Row may be null if the owner is not a property container; expansion and rebuild
            // still run, but selecting and editing are skipped.
            var row = CellAdapter.PropertyOwner as IPropertyContainer;
            var hierarchy = m_GridOperations.GetHierarchyIndicesByRow(row);
            // Every collapsed ancestor of the matched row is expanded so the row exists in the
            // view; the expanded rows are kept so Deselect can collapse exactly these.
            m_GridOperations.ExpandRowByHierarchyIndices(hierarchy, out m_ExpandedRows);

            var gridBody = m_GridOperations.GridBody;

            // With a single column the index is 0 and the suppression is skipped, so only grids
            // with two or more columns have the last column's width event held back across the
            // rebuild.
            int lastColumnsIndex = gridBody.Columns.Count - 1;
            if (lastColumnsIndex > 0)
            {
                gridBody.Columns[lastColumnsIndex].SuppressWidthChangeEventForNextChange();
            }

            // The rebuild must come after the expansion, otherwise the cells of newly expanded
            // rows are not there to select or edit.
            gridBody.Rebuild();

            if (row != null)
            {
                gridBody.SelectionManager.CreateSelection(new[] { ColumnId }, new object[] { row }, true);

                // Editing can fail while the cell is scrolled out of view, so the cell is scrolled
                // in and the edit is tried once more; the second result is not checked.
                if (!gridBody.EditCell(ColumnId, row, EditModes.Direct))
                {
                    gridBody.ScrollManager.ScrollCellInView(row, ColumnId);
                    gridBody.EditCell(ColumnId, row, EditModes.Direct);
                }

                var cell = gridBody.Cells[ColumnId, row] as Cell;

                if (cell != null)
                {
                    cell.CellStyle = CellStyles.Selected;
                    // The text selection only works once the cell is in edit mode, because the
                    // editor control exists only then.
                    var parameterValueCell = (cell.Editor.EditorControl as TextBox);

                    // Only Variant Value cells can be searched, so in normal circumstances this cast never fails.
                    if (parameterValueCell != null)
                    {
                        parameterValueCell.Select(SelectionStartIndex, SelectionLength);
                    }
                }
            }

            // Focus goes back to the grid so the selection and the highlighted text stay visible
            // after the find dialog had focus.
            gridBody.BaseControl.Focus();
        }

        /// <summary>
        /// Undo the changes caused by the select method, if it was selected before.
        /// </summary>
        internal void Deselect()
        {
            // Deselect before Select, or a second Deselect after it, only collapses the same
            // remembered rows again.
            if (m_ExpandedRows == null)
            {
                return;
            }

            foreach (var expanded in m_ExpandedRows)
            {
                m_GridOperations.SafeCollapseRow(expanded);
            }
        }
    }
}
