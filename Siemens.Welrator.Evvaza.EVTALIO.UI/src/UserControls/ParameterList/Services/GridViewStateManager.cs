/*
 * Preserves the parameter grid's view across data refreshes by saving a GridViewState on the
 * before-update event and restoring it on the after-update event. Layout is always kept. Filter
 * and selection are kept unless a secondary navigation change carrying true came just before the
 * refresh. Every navigation change also resets the find-and-replace search. Row expand and
 * collapse events are copied into the row container's IsExpanded flag, and none of this happens
 * until Initialize subscribes to the five events.
 */
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Services
{
    internal class GridViewStateManager : IGridViewStateService
    {
        private readonly IGenericServiceProvider m_ServiceProvider;
        private readonly IEventBroker m_EventBroker;
        private GridViewState m_GridViewState;
        /// <summary>
        /// A one-shot flag: it is set by a navigation change and then read and cleared by the next
        /// before-update.
        /// </summary>
        private bool m_IsParameterGroupChangedByUser;
        private bool m_Disposed;

        public GridViewStateManager(IGenericServiceProvider serviceProvider)
        {
            m_ServiceProvider = serviceProvider;
            m_EventBroker = serviceProvider.GetService<IEventBroker>();
        }

        public void Initialize(object initData = null)
        {
            m_EventBroker.Subscribe<IEventMessage>(EventTypeName.GridRowExpanded, EventSourceId.ParameterGrid).Exec(OnGridRowExpandedCollapsed);
            m_EventBroker.Subscribe<IEventMessage>(EventTypeName.GridRowCollapsed, EventSourceId.ParameterGrid).Exec(OnGridRowExpandedCollapsed);
            m_EventBroker.Subscribe<IEventMessage>(EventTypeName.GridBeforeUpdate, EventSourceId.ParameterGrid).Exec(OnGridBeforeUpdate);
            m_EventBroker.Subscribe<IEventMessage>(EventTypeName.GridAfterUpdate, EventSourceId.ParameterGrid).Exec(OnGridAfterUpdate);
            m_EventBroker.Subscribe<IEventMessage>(EventTypeName.SecondaryNavigationSelectionChanged, EventSourceId.SecondaryNavigation).Exec(OnSecondaryNavigationSelectionChanged);
        }

        private void OnSecondaryNavigationSelectionChanged(IEventMessage obj)
        {
            m_ServiceProvider.GetService<IFindReplaceTaskCardService>().ResetSearch();
            // Only boolean true args set the flag, while false or any other args clear it.
            m_IsParameterGroupChangedByUser = obj.EventArgs is bool x && x;
        }

        private void OnGridBeforeUpdate(IEventMessage obj)
        {
            // The sender must be a Grid, and a new snapshot replaces any earlier one that was not
            // yet restored.
            var grid = (Grid)obj.Sender;
            m_GridViewState = new GridViewState(grid);
            m_GridViewState.CreateLayoutSessionState();

            if (!m_IsParameterGroupChangedByUser)
            {
                m_GridViewState.CreateFilterSessionState();
                m_GridViewState.CreateSelectionSessionState();
            }

            m_IsParameterGroupChangedByUser = false;
        }

        private void OnGridAfterUpdate(IEventMessage obj)
        {
            // The null checks make an after-update without a preceding before-update do nothing.
            // Restoring runs in layout, filter, selection order, and the snapshot is cleared so it
            // is used only once.
            m_GridViewState?.RestoreLayoutSessionState();
            m_GridViewState?.RestoreFilterSessionState();
            m_GridViewState?.RestoreSelectionSessionState();
            m_GridViewState = null;
        }

        private void OnGridRowExpandedCollapsed(IEventMessage obj)
        {
            if (!(obj.EventArgs is RowHierarchyStateChangeEventArgs rowHierarchyStateChangeEventArgs))
            {
                return;
            }

            if (rowHierarchyStateChangeEventArgs.RowIdentifier is IDomainVariantContainer row)
            {
                // One handler serves both events, and the event name decides whether the row is
                // marked expanded or collapsed.
                row.IsExpanded = obj.EventName == EventTypeName.GridRowExpanded;
            }
        }

        /// <summary>
        /// Only marks the instance disposed, and repeated calls return early.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (m_Disposed)
            {
                return;
            }

            m_Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
