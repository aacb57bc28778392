/*
 * Builds the secondary navigation tree and reports its changes on the event broker. CreateControl
 * nests a virtual-mode tree view in a panel inside a fixed-width palette. It feeds the tree from
 * TreeViewVirtualData built over the domain variant and attaches a TreeViewStateTracker, which
 * GetService hands out. Selection, expand and collapse events are republished as broker messages.
 * A StructureParameterChanged message from any source clears the variant, refreshes the data and
 * restores the tree state while selection handling is suspended, then announces a selection change
 * that the user did not make.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.ControlWrappers
{
    using System;
    using System.Windows.Forms;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Theming;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.SecondaryNavigation;
    using Panel = Siemens.Automation.UI.Controls.Panel;
    using TreeView = Siemens.Automation.UI.Controls.TreeView;
    using TreeViewEventArgs = Siemens.Automation.UI.Controls.TreeViewEventArgs;

    internal class SecondaryNavigationWrapper : ControlWrapperBase
    {
        #region Fields

        private readonly IDomainVariant m_DomainVariant;
        private readonly IGenericServiceProvider m_ServiceProvider;
        private TreeViewStateTracker m_TreeViewStateTracker;
        private TreeView m_TreeView;
        private Panel m_TreePanel;
        private Palette m_TreeViewPalette;
        private TreeViewVirtualData m_TreeViewData;
        /// <summary>
        /// True only while ForceTreeRefresh rebuilds the tree, so OnTreeViewSelectionChanged
        /// ignores the selection changes that the rebuild causes.
        /// </summary>
        private bool m_IsSelectionChangedSuspended;
        /// <summary>
        /// Set at the end of Dispose so repeated calls return at once.
        /// </summary>
        private bool m_Disposed;

        #endregion Fields

        #region Constructors

        public SecondaryNavigationWrapper(IDomainVariant domainVariant, IGenericServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            this.EventSourceId = EventSourceId.SecondaryNavigation;
            this.m_DomainVariant = domainVariant;
            this.m_ServiceProvider = serviceProvider;
        }

        #endregion Constructors

        #region Methods

        protected override Control CreateControl()
        {
            this.m_TreePanel = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = ThemeManager.Instance.DefaultTheme.Color.DialogLight
            };

            // The palette is the control returned to the caller, and its ChildContainer is the
            // panel that holds the tree view.
            this.m_TreeViewPalette = new Palette
            {
                Dock = DockStyle.Left,
                AccessibleName = "ParameterList_Palette",
                Collapsible = false,
                Selectable = false,
                HeaderHeight = 18,
                Width = 300,
                ChildContainer = this.m_TreePanel
            };

            this.m_TreeView = new TreeView
            {
                AccessibleName = "SecondaryNavigationTree",
                Dock = DockStyle.Fill,
                AdaptiveHorizontalScroll = true,
                AllowRunTimeDataValidation = false,
                ShowSelectionAlways = true,
                BackColor = ThemeManager.Instance.DefaultTheme.Color.TreeBody,
                SeparatorLineColor = ThemeManager.Instance.DefaultTheme.Color.TreeSeparator,
            };

            this.m_TreePanel.Controls.Add(this.m_TreeView);

            this.m_TreeViewStateTracker = new TreeViewStateTracker(this.m_TreeView, this.m_ServiceProvider);
            this.m_TreeViewData = new TreeViewVirtualData(this.m_DomainVariant, this.m_ServiceProvider);
            this.m_TreeView.VirtualViewData = this.m_TreeViewData;
            // Virtual mode is switched on after VirtualViewData is assigned, so the tree takes its
            // nodes from TreeViewVirtualData.
            this.m_TreeView.VirtualMode = true;
            this.m_TreeView.SelectionChanged += this.OnTreeViewSelectionChanged;
            this.m_TreeView.AfterExpand += this.OnTreeViewAfterExpand;
            this.m_TreeView.AfterCollapse += this.OnTreeViewAfterCollapse;
            this.EventBroker.Subscribe<Interfaces.Event.IEventMessage>(EventTypeName.StructureParameterChanged, EventSourceId.Any)
                .Exec(this.ForceTreeRefresh);

            return this.m_TreeViewPalette;
        }

        public override T GetService<T>()
        {
            // Only the tree state tracker is served here; every other type goes to the base
            // lookup.
            if (typeof(T) == typeof(TreeViewStateTracker))
            {
                return (T)(object)this.m_TreeViewStateTracker;
            }

            return base.GetService<T>();
        }

        private void ForceTreeRefresh(Interfaces.Event.IEventMessage obj)
        {
            // A structure change that arrives before CreateControl has run is ignored.
            if (this.m_TreeViewData == null)
            {
                return;
            }

            // Suspension stops the selection changes caused by clearing, refreshing and restoring
            // from expanding nodes or publishing messages marked as user changes.
            this.m_IsSelectionChangedSuspended = true;
            ((INestedVariant)this.m_DomainVariant).Clear();
            this.m_TreeViewData.ForceRefresh();
            this.m_TreeViewStateTracker.TryRestoreTreeState();
            this.m_IsSelectionChangedSuspended = false;
            // Published directly, after the flag is reset, with isSelectionChangedByUser false, so
            // each refresh yields this single non-user selection message.
            this.NotifySelectionChangedEvent(this.m_TreeView, false);
        }

        private void OnTreeViewAfterCollapse(object sender, TreeViewEventArgs e)
        {
            this.EventBroker.Publish(new EventMessage(EventTypeName.SecondaryNavigationCollapsed, this.EventSourceId, sender, e));
        }

        private void OnTreeViewAfterExpand(object sender, TreeViewEventArgs e)
        {
            this.EventBroker.Publish(new EventMessage(EventTypeName.SecondaryNavigationExpanded, this.EventSourceId, sender, e));
        }

        private void OnTreeViewSelectionChanged(object sender, EventArgs e)
        {
            if (this.m_IsSelectionChangedSuspended)
            {
                return;
            }

            // A user selection also expands the chosen node before the message is published with
            // isSelectionChangedByUser true.
            this.m_TreeView.SelectedNode.Expand();
            this.NotifySelectionChangedEvent(sender, true);
        }

        private void NotifySelectionChangedEvent(object sender, bool isSelectionChangedByUser)
        {
            this.EventBroker.Publish(new EventMessage(EventTypeName.SecondaryNavigationSelectionChanged, this.EventSourceId, sender, isSelectionChangedByUser));
        }

        protected override void Dispose(bool disposing)
        {
            if (this.m_Disposed)
            {
                return;
            }

            // Managed parts are released only when disposing is true, but m_Disposed is set in
            // both cases.
            if (disposing)
            {
                this.m_TreeViewData.Dispose();
                this.m_TreeView.SelectionChanged -= this.OnTreeViewSelectionChanged;
                this.m_TreeView.AfterExpand -= this.OnTreeViewAfterExpand;
                this.m_TreeView.AfterCollapse -= this.OnTreeViewAfterCollapse;
                this.m_TreePanel?.Dispose();
            }

            this.m_Disposed = true;
        }

        #endregion Methods
    }
}
