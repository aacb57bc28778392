/*
 * Saves and restores the parameter-list grid's layout, filter-row values and current selection, so
 * a reloaded view can return to where the user was. Each aspect has a Create call that captures
 * state from the grid and a matching Restore call that applies it back. Captured values live in
 * the instance fields between the two calls. Filter values are cleared after a restore, while
 * layout and selection fields stay until they are overwritten. A selection is stored as a column
 * plus either a parameter number or, for menu rows, a row name and hierarchy indices that are
 * expanded before searching.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.SessionMemory;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Controls.Grid.FilterSupport;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Services
{
    /// <summary>
    /// This class is used for saving/restoring UI state of parameter list control between parameter list view loads.
    /// </summary>
    internal class GridViewState
    {
        /// <summary>
        /// The grid whose state is captured and restored; layout, filter and selection calls all go
        /// through it.
        /// </summary>
        private readonly IGrid m_Grid;
        private object m_GridLayoutState;

        /// <summary>
        /// True once a selection with at least one column has been captured;
        /// RestoreSelectionSessionState does nothing while this is false.
        /// </summary>
        private bool m_IsSelected;
        private int m_SelectedParameterNumber;
        private string m_SelectedColumn;
        /// <summary>
        /// Row indices from the root down to the selected row, used to re-expand the parents of a
        /// menu row before searching for it by name.
        /// </summary>
        private ReadOnlyCollection<int> m_SelectedHierarchy;
        private string m_SelectedItemName;
        private bool m_MenuSelected;

        /// <summary>
        /// Looked up from the grid body on every access rather than cached.
        /// </summary>
        protected IGridFilteringSupport FilterSupport => (IGridFilteringSupport)m_Grid.Body.GetService(typeof(IGridFilteringSupport));

        /// <summary>
        /// Filter-row values keyed by property name, filled by CreateFilterSessionState and emptied
        /// by RestoreFilterSessionState.
        /// </summary>
        private readonly Dictionary<string, object> FilterValue = new Dictionary<string, object>();

        /// <summary>
        /// Default constructor of GridViewState class
        /// </summary>
        /// <param name="grid">Parameter list grid</param>
        public GridViewState(IGrid grid)
        {
            this.m_Grid = grid;
        }

        /// <summary>
        /// Creates layout session state
        /// </summary>
        public void CreateLayoutSessionState()
        {
            this.m_GridLayoutState = SessionMemoryHelper.CreateLayoutSessionState(this.m_Grid);
        }

        /// <summary>
        /// Creates UI filter session state
        /// </summary>
        public void CreateFilterSessionState()
        {
            // Without a filter row there is nothing to capture, and the dictionary stays as it
            // was.
            if (FilterSupport.FilterRowPropertyAdapters is null)
                return;

            foreach (IPropertyAdapter prop in FilterSupport.FilterRowPropertyAdapters)
            {
                // Add throws on a property name already present, so two captures need a restore
                // between them, which clears the dictionary.
                this.FilterValue.Add(prop.PropertyName, prop.PropertyValue);
            }
        }

        /// <summary>
        /// Restores filter session state
        /// </summary>
        public void RestoreFilterSessionState()
        {
            // Nothing was captured, so the current filter values are left untouched.
            if (this.FilterValue.Count == 0)
                return;
            
            if (FilterSupport.FilterRowPropertyAdapters is null)
                return;

            foreach (IPropertyAdapter prop in FilterSupport.FilterRowPropertyAdapters)
            {
                // The indexer throws if an adapter's name was not captured, so the filter row must
                // have the same properties it had at capture time.
                prop.PropertyValue = FilterValue[prop.PropertyName];
            }
            
            // Cleared so each capture is restored once and the next Create starts empty.
            this.FilterValue.Clear();
        }

        /// <summary>
        /// Restores layout session state
        /// </summary>
        public void RestoreLayoutSessionState()
        {
            // Applies the object saved by CreateLayoutSessionState, so that call must come first.
            SessionMemoryHelper.ApplyLayoutSessionState(this.m_GridLayoutState, this.m_Grid);
        }

        /// <summary>
        /// Creates selection session state for parameter list - selected area is saved
        /// </summary>
        public void CreateSelectionSessionState()
        {
            // Only the first selected area is kept; any further areas are ignored.
            var selectedArea = this.m_Grid.Body.SelectionManager.Selection?.FirstSelectedAreaConsideringDefaultSelection;

            if (selectedArea?.ColumnIdentifiers == null || selectedArea.ColumnIdentifiers.Length == 0)
            {
                 return;
            }

            // Only the first column of the area is stored.
            this.m_SelectedColumn = selectedArea.ColumnIdentifiers[0];
            this.m_IsSelected = true;

            // For a row that is not a domain variant container, only the column and the flag are
            // recorded and no row identity is kept.
            if (!(selectedArea.RowIdentifiers[0] is IDomainVariantContainer selectedDomainObject))
            {
                return;
            }

            // Menu rows have no parameter number, so they are found again by name after their
            // hierarchy is expanded; all other rows are found by number.
            if (selectedDomainObject.DomainVariant is IMenuVariant)
            {
                m_MenuSelected = true;
            }
            else
            {
                m_SelectedParameterNumber = selectedDomainObject.DomainVariant.VariantName.Number;
            }

            m_SelectedItemName = selectedDomainObject.DomainVariant.Name;

            var ope = new GridOperationHandler(this.m_Grid.Body);
            // Hierarchy indices are captured for every container row but are used only for menu
            // rows on restore.
            m_SelectedHierarchy = ope.GetHierarchyIndicesByRow((IPropertyContainer)selectedDomainObject);
        }

        /// <summary>
        /// Restores selection session state for parameter list - selected rows are expanded if needed and selected
        /// </summary>
        public void RestoreSelectionSessionState()
        {
            if (!this.m_IsSelected)
            {
                return;
            }

            IPropertyContainer rowToSelect;
            if (m_MenuSelected)
            {
                var ope = new GridOperationHandler(this.m_Grid.Body);
                // Expands along the saved indices so the menu row is present in the grid data
                // before the name search; the out result is ignored.
                ope.ExpandRowByHierarchyIndices(m_SelectedHierarchy, out _);
                var searcher = new ParameterNameFinder<string>(this.m_Grid.Body.GridData);

                rowToSelect = searcher.FindRow(m_SelectedItemName, new ParameterNameComparer());
            }
            else
            {
                var searcher = new ParameterNumberFinder<int>(this.m_Grid.Body.GridData);
                rowToSelect = searcher.FindRow(m_SelectedParameterNumber, new ParameterNumberComparer());
            }
            
            // When no row matches, rowToSelect is null and the current selection is left as it is.
            if (rowToSelect != null)
            {
                // Recreates a selection on the saved column and the found row.
                this.m_Grid.Body.SelectionManager.CreateSelection(new[] { m_SelectedColumn }, new object[] { rowToSelect }, true);
            }

            (this.m_Grid as Grid)?.Focus();
        }
    }
}
