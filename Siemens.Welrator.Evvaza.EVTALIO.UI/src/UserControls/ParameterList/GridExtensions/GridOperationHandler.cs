/*
 * Works on a grid's view data to locate, expand and collapse rows. GetHierarchyIndicesByRow
 * records a row's place as indices running from the row up to its top-level ancestor.
 * ExpandRowByHierarchyIndices reads such a list back from the top down, expanding collapsed rows
 * on the way, to find the row again. Top-level positions come from GetRootIndexByRow and
 * GetRowByRootIndex. These use the browsable collection directly when the view data is a
 * BrowsableViewData, and otherwise count hierarchy-level-1 rows in view order. The selection
 * helpers fall back to 0 when nothing usable is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.GridView.BrowsableObjectView;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions
{
    internal class GridOperationHandler
    {
        public GridOperationHandler(Automation.UI.Controls.Grid.IGrid gridBody)
        {
            GridBody = gridBody;
        }

        public Automation.UI.Controls.Grid.IGrid GridBody { get; }
        
        public ReadOnlyCollection<int> GetHierarchyIndicesByRow(IPropertyContainer pContainer)
        {
            if (pContainer == null)
            {
                throw new ArgumentNullException(nameof(pContainer));
            }

            Automation.UI.Controls.Grid.IViewData viewData = GridBody.GridData;

            List<int> hierarchyIndices = new List<int>();

            // Each pass records the child's index under its parent and climbs one level; at the
            // top, the root index is added instead. For example, the third child of the second
            // top-level row gives [2, 1], leaf first.
            while (pContainer != null)
            {
                IPropertyContainer pChild = pContainer;
                pContainer = viewData.GetParent(pContainer) as IPropertyContainer;

                if (pContainer == null)
                {
                    int rootIndex = GetRootIndexByRow(pChild);

                    // A root that cannot be found adds nothing, leaving the list one entry short.
                    if (rootIndex != -1)
                    {
                        hierarchyIndices.Add(rootIndex);
                    }
                    
                }
                else
                {
                    IList children = viewData.GetAllChildren(pContainer);

                    if (children != null)
                    {
                        hierarchyIndices.Add(children.IndexOf(pChild));
                    }

                }
            }

            return new ReadOnlyCollection<int>(hierarchyIndices);
        }
        
        public IPropertyContainer ExpandRowByHierarchyIndices(ReadOnlyCollection<int> hierarchyIndices, out IList<IPropertyContainer> expandedRows)
        {
            expandedRows = new List<IPropertyContainer>();

            if (hierarchyIndices == null || hierarchyIndices.Count <= 0)
            {
                return null;
            }

            Automation.UI.Controls.Grid.IViewData viewData = GridBody.GridData;

            // The last entry is the top-level index, so the walk starts there and moves toward the
            // leaf. With [2, 1] it takes root 1, expands it if it is collapsed, and then takes its
            // child at index 2.
            IPropertyContainer existingChild = GetRowByRootIndex(hierarchyIndices[hierarchyIndices.Count - 1]) as IPropertyContainer;

            for (int i = hierarchyIndices.Count - 2; i >= 0; i--)
            {
                if (viewData.IsRowCollapsed(existingChild) && viewData.HasChildRow(existingChild))
                {
                    viewData.ExpandRow(existingChild);
                    // Only rows expanded here go into expandedRows; rows that were already open
                    // are left out.
                    expandedRows.Add(existingChild);
                }

                IList children = viewData.GetAllChildren(existingChild);

                if (children != null)
                {
                    existingChild = children[hierarchyIndices[i]] as IPropertyContainer;
                }

            }

            return existingChild;
        }

        public void ExpandBrowsableRows(IBrowsableCollection rowCollection)
        {
            if (rowCollection == null)
            {
                return;
            }

            foreach (IBrowsable browsable in rowCollection)
            {
                ExpandBrowsableRow(browsable);
            }

        }

        public void ExpandBrowsableRow(object rowIdentifier)
        {
            Automation.UI.Controls.Grid.IViewData viewData = GridBody.GridData;

            if (!viewData.HasChildRow(rowIdentifier))
            {
                return;
            }

            // An expanded row is collapsed first, so ExpandRow always runs on a collapsed row. A
            // result of zero ends the descent here; otherwise each child is expanded the same way,
            // recursively.
            if (viewData.IsRowExpanded(rowIdentifier))
            {
                viewData.CollapseRow(rowIdentifier);
            }

            if (viewData.ExpandRow(rowIdentifier) == 0)
            {
                return;
            }

            foreach (object child in viewData.GetAllChildren(rowIdentifier))
            {
                ExpandBrowsableRow(child);
            }

        }

        public object GetRowByRootIndex(int index)
        {

            Automation.UI.Controls.Grid.IViewData viewData = GridBody.GridData;

            BrowsableViewData browsableViewData = viewData as BrowsableViewData;

            if (browsableViewData != null)
            {
                // Here the position indexes the collection directly.
                return browsableViewData.Collection[index];
            }

            int rootIndex = -1;

            int rowCount = viewData.GetRowCount();

            if (index > rowCount)
            {
                return rootIndex;
            }

            // Counts level-1 rows in view order until the count reaches index; index 0 is the
            // first top-level row.
            for (int i = 0; i < rowCount; i++)
            {
                object row = viewData.RowFromIndex(i);

                if (row != null && viewData.GetHierarchyLevel(row) == 1)
                {
                    rootIndex++;

                    if (rootIndex == index)
                    {
                        return row;
                    }
                }

            }

            return null;
        }

        public int GetRootIndexByRow(object row)
        {
            Automation.UI.Controls.Grid.IViewData viewData = GridBody.GridData;

            BrowsableViewData browsableViewData = viewData as BrowsableViewData;

            if (browsableViewData != null)
            {
                return browsableViewData.Collection.IndexOf(row as IBrowsable);
            }

            // Counts level-1 rows from the first row through the row itself, less one. Example:
            // rows R0, c, R1, c, with the row at view index 3, count R0 and R1 and give 1. If
            // IndexFromRow gives -1, the loop does not run and -1 comes back.
            int index = viewData.IndexFromRow(row);

            int rootIndex = -1;

            for (int i = 0; i <= index; i++)
            {
                object item = viewData.RowFromIndex(i);

                if (row != null && viewData.GetHierarchyLevel(item) == 1)
                {
                    rootIndex++;
                }

            }

            return rootIndex;
        }

        public int GetSelectedRowIndex()
        {
            Automation.UI.Controls.Grid.IGridSelection gridSelection = GridBody.SelectionManager;
            Automation.UI.Controls.Grid.IViewData viewData = GridBody.GridData;

            // No selection, no row identifiers and a row missing from the view all give 0, the
            // same value as when the first row is selected.
            if (gridSelection.Selection == null)
            {
                return 0;
            }

            object[] rows = gridSelection.Selection.FirstSelectedAreaConsideringDefaultSelection.RowIdentifiers;

            if (rows == null || rows.Length == 0)
            {
                return 0;
            }

            int rowIndex = viewData.IndexFromRow(rows[0]);

            if (rowIndex == -1)
            {
                return 0;
            }

            return rowIndex;
        }

        public int GetSelectedColumnIndex(Automation.UI.Controls.Grid.IColumnAccess columns)
        {
            // The null-conditional gives null when there is no selection, which falls to 0 below.
            string[] columnNames = GridBody.SelectionManager.Selection?.FirstSelectedAreaConsideringDefaultSelection.ColumnIdentifiers;

            if (columnNames == null || columnNames.Length == 0)
            {
                return 0;
            }

            // An unknown column name also gives 0.
            int columnIndex = columns.IndexOf(columnNames[0]);

            if (columnIndex != -1)
            {
                return columnIndex;
            }

            return 0;
        }

        public bool SafeCollapseRow(IPropertyContainer rowContainer)
        {
            Automation.UI.Controls.Grid.IViewData viewData = GridBody.GridData;

            // Collapses only a row that is in the view and expanded; the result tells whether
            // anything changed.
            if (viewData != null && viewData.IndexFromRow(rowContainer) != -1 && viewData.IsRowExpanded(rowContainer))
            {
                viewData.CollapseRow(rowContainer);
                return true;
            }
            
            return false;
        }
    }
}
