/*
 * Builds the parameter grid control and passes its events on to the application's event broker.
 * CreateControl fetches the domain browsable provider and working context, builds a
 * CustomBrowsingSupport through CreateGridSupportProvider, and creates the grid with the feature
 * flags fixed in the constructor. It then wires the error, tooltip, view state, go-to and find
 * services to the grid and subscribes to language and collection changes. Grid events are
 * republished as broker messages tagged with this wrapper's EventSourceId. When the browsable
 * collection changes, the same grid is updated in place with a new browsing support, with handlers
 * detached before and reattached after.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.ControlWrappers
{
    using System;
    using System.Windows.Forms;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.FrameApplication.BrowsableGridSupport;
    using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
    using Siemens.Automation.OnlineHelp;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.GoToFunction;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport;
    using ErrorProvider = Siemens.Automation.UI.Controls.ErrorProvider;
    using LinkClickedEventArgs = Siemens.Automation.UI.Controls.LinkClickedEventArgs;
    using Event = Interfaces.Event.IEventMessage;
    using Common = Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

    internal class ParameterGridWrapper : ControlWrapperBase
    {
        #region Fields

        /// <summary>
        /// Replaced by each CreateGridSupportProvider call, so FilterCompleted must be unhooked
        /// from the old instance before a new one is made.
        /// </summary>
        private CustomBrowsingSupport m_BrowsingSupport;
        /// <summary>
        /// Fetched from the grid data in RegisterEvents and null until then, which UnRegisterEvents
        /// checks before unhooking.
        /// </summary>
        private IRowHierarchyStateChangeEvents m_RowHierarchyEvents;
        private ErrorProvider m_ErrorProvider;
        private ITipInfoProvider m_TipInfoProvider;
        private IToolTipService m_GridToolTipProvider;
        private IDomainVariantBrowsableProvider m_DomainBrowsableProvider;
        /// <summary>
        /// The same flag set is passed to both CreateGrid and UpdateGrid, so a grid updated after a
        /// collection change keeps the features it was created with.
        /// </summary>
        private readonly Supports m_GridSupports;
        private Siemens.Automation.Basics.IWorkingContext m_WorkingContext;
        private IGridViewStateService m_GridViewStateService;
        private IGoToService m_GoToService;
        private IFindReplaceTaskCardService m_FindTaskCardService;

        #endregion Fields

        #region Constructors

        public ParameterGridWrapper(IGenericServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            this.GenericServiceProvider = serviceProvider;
            this.EventSourceId = Common.EventSourceId.ParameterGrid;
            this.m_GridSupports = Supports.DataError | Supports.FreeMovableColumns | Supports.HierarchicalData | Supports.NumberColumn 
                                  | Supports.RotateHeader | Supports.RowRecycling | Supports.SimpleFiltering | Supports.ToolTip | Supports.AutoScroll;
        }

        #endregion Constructors

        #region Methods

        protected override Control CreateControl()
        {
            // The browsable provider must be fetched before CreateGridSupportProvider runs,
            // because that method hands it to the new CustomBrowsingSupport.
            this.m_DomainBrowsableProvider = this.GenericServiceProvider.GetService<IDomainVariantBrowsableProvider>();
            this.m_WorkingContext = this.GenericServiceProvider.GetService<Siemens.Automation.Basics.IWorkingContext>();

            var gridSupportProvider = this.CreateGridSupportProvider();
            var grid = BrowsableGridCreator.CreateGrid(this.m_WorkingContext, gridSupportProvider, this.m_GridSupports);

            grid.Dock = DockStyle.Fill;

            // Error display is chained: the error provider is attached to the grid, the tip info
            // provider is registered with the error provider, and the tooltip service is
            // initialized with the tip info provider.
            this.m_ErrorProvider = new ErrorProvider();
            this.m_TipInfoProvider = TipInfoProviderFactory.Create();
            ErrorProvider.RegisterErrorProvider(grid, this.m_ErrorProvider);
            this.m_TipInfoProvider.Register(this.m_ErrorProvider);
            this.m_GridToolTipProvider = this.GenericServiceProvider.GetService<IToolTipService>();
            this.m_GridToolTipProvider.Initialize(this.m_TipInfoProvider);

            this.m_GridViewStateService = this.GenericServiceProvider.GetService<IGridViewStateService>();
            this.m_GridViewStateService.Initialize(null);

            // RegisterEvents subscribes to m_BrowsingSupport, which CreateGridSupportProvider set
            // a few lines above.
            this.RegisterEvents(grid);

            this.EventBroker.Subscribe<Event>(EventTypeName.SettingsGuiLanguageChanged, EventSourceId.SettingsService)
                .Exec(this.OnGuiLanguageChanged);

            this.EventBroker.Subscribe<Event>(EventTypeName.BrowsableCollectionChanged, EventSourceId.BrowsableCollectionProvider)
                .Exec(this.OnBrowsableCollectionChanged);

            this.m_GoToService = this.GenericServiceProvider.GetService<IGoToService>();
            // Go-to works on the grid body against the "Number" column, with the given pattern and
            // the value 5 passed through as they are.
            this.m_GoToService.Initialize(new GoToConfiguration(grid.Body, "Number", "p|r|\\d+", 5));
            
            this.m_FindTaskCardService = this.GenericServiceProvider.GetService<IFindReplaceTaskCardService>();
            this.m_FindTaskCardService.Initialize(grid);

            return grid;
        }

        /// <summary>
        /// Creates a fresh browsing support over the domain provider, stores it in
        /// m_BrowsingSupport for event wiring, and returns it wrapped for the grid creator.
        /// </summary>
        private IServiceProvider CreateGridSupportProvider()
        {
            this.m_BrowsingSupport = new CustomBrowsingSupport(this.m_DomainBrowsableProvider,
                ViewDataStructure.UseBuiltInStructureForMutableCollection);
            return new GridSupportCreatorProvider(this.m_BrowsingSupport);
        }

        private void RegisterEvents(Siemens.Automation.UI.Controls.Grid.Grid grid)
        {
            // Row expand and collapse events come from a service of the grid data, not from the
            // grid control itself.
            this.m_RowHierarchyEvents = grid.Body.GridData.GetService<IRowHierarchyStateChangeEvents>();

            this.m_RowHierarchyEvents.Expanded += this.RowHierarchyEventsOnExpanded;
            this.m_RowHierarchyEvents.Collapsed += this.RowHierarchyEventsOnCollapsed;
            grid.Body.ToolTipManager.ToolTipInfoRequest += this.OnGridBodyToolTipInfoRequested;
            grid.Body.ToolTipManager.LinkClicked += this.OnGridBodyToolTipLinkClicked;

            grid.Body.SelectionManager.Select += this.SelectionManagerOnSelect;
            ((Control)(Siemens.Automation.UI.Controls.Grid.Grid)grid.Body).KeyPress += this.OnGridBodyKeyPressed;
            this.m_BrowsingSupport.FilterCompleted += this.OnFilterCompleted;
        }

        /// <summary>
        /// Mirrors RegisterEvents. It must run before m_BrowsingSupport or the grid data is
        /// replaced, or the handlers stay attached to the old instances.
        /// </summary>
        private void UnRegisterEvents(Siemens.Automation.UI.Controls.Grid.Grid grid)
        {
            if (this.m_RowHierarchyEvents is not null)
            {
                this.m_RowHierarchyEvents.Expanded -= this.RowHierarchyEventsOnExpanded;
                this.m_RowHierarchyEvents.Collapsed -= this.RowHierarchyEventsOnCollapsed;
            }

            grid.Body.ToolTipManager.ToolTipInfoRequest -= this.OnGridBodyToolTipInfoRequested;
            grid.Body.ToolTipManager.LinkClicked -= this.OnGridBodyToolTipLinkClicked;

            grid.Body.SelectionManager.Select -= this.SelectionManagerOnSelect;
            ((Control)(Siemens.Automation.UI.Controls.Grid.Grid)grid.Body).KeyPress -= this.OnGridBodyKeyPressed;
            this.m_BrowsingSupport.FilterCompleted -= this.OnFilterCompleted;
        }

        #region Event handling

        private void OnBrowsableCollectionChanged(Event msg)
        {
            var grid = (Siemens.Automation.UI.Controls.Grid.Grid)this.Control;
            // Handlers are detached first because CreateGridSupportProvider replaces
            // m_BrowsingSupport. Detaching afterwards would target the new instance and leave the
            // old one subscribed.
            this.UnRegisterEvents(grid);

            // GridBeforeUpdate and GridAfterUpdate bracket the in-place update, so subscribers can
            // act before and after the grid contents change.
            this.EventBroker.Publish(new EventMessage(EventTypeName.GridBeforeUpdate, this.EventSourceId, grid, EventArgs.Empty));
            var gridSupportProvider = this.CreateGridSupportProvider();
            BrowsableGridCreator.UpdateGrid(grid, this.m_WorkingContext, gridSupportProvider, this.m_GridSupports);
            this.EventBroker.Publish(new EventMessage(EventTypeName.GridAfterUpdate, this.EventSourceId, grid, EventArgs.Empty));

            // Reattaches to the new browsing support and to the row hierarchy service of the
            // updated grid data.
            this.RegisterEvents(grid);
        }

        private void OnFilterCompleted(object sender, FilterEventArgs e)
        {
            var grid = (Siemens.Automation.UI.Controls.Grid.Grid)this.Control;

            // A disabled grid is re-enabled and focused once filtering finishes. An already
            // enabled grid keeps its current focus.
            if (!grid.Enabled)
            {
                grid.Enabled = true;
                grid.Focus();
            }

            // For an applied filter, only the matching rows are expanded and the method ends. The
            // variant reassignment below runs only when the filter has been removed.
            if (!e.IsFilterRemoved)
            {
                var filteredRows = e.FilteredRows;
                var gridOperationHandler = new GridOperationHandler(grid.Body);
                gridOperationHandler.ExpandBrowsableRows(filteredRows);

                return;
            }

            // Writes the current variant back through the DomainVariant setter, cast to
            // INestedVariant, so the setter runs again with the same object.
            var domainVariant = this.m_DomainBrowsableProvider.DomainVariant;
            this.m_DomainBrowsableProvider.DomainVariant = (INestedVariant)domainVariant;
        }

        /// <summary>
        /// The null-conditional operators make the rebuild do nothing when the control or its body
        /// is null.
        /// </summary>
        private void OnGuiLanguageChanged(Event msg)
        {
            ((Siemens.Automation.UI.Controls.Grid.Grid)this.Control)?.Body?.Rebuild();
        }

        /// <summary>
        /// This handler and the ones below forward grid events unchanged, with the original sender
        /// and event args, as broker messages tagged with this wrapper's EventSourceId.
        /// </summary>
        private void OnGridBodyToolTipLinkClicked(object sender, LinkClickedEventArgs e)
        {
            this.EventBroker.Publish(new EventMessage(EventTypeName.GridToolTipLinkClicked, this.EventSourceId, sender, e));
        }

        private void OnGridBodyToolTipInfoRequested(object sender, GridToolTipInfoEventArgs e)
        {
            this.EventBroker.Publish(new EventMessage(Common.EventTypeName.GridToolTipInfoRequested, this.EventSourceId, sender, e));
        }

        private void RowHierarchyEventsOnCollapsed(object sender, RowHierarchyStateChangeEventArgs args)
        {
            this.EventBroker.Publish(new EventMessage(Common.EventTypeName.GridRowCollapsed, this.EventSourceId, sender, args));
        }

        private void RowHierarchyEventsOnExpanded(object sender, RowHierarchyStateChangeEventArgs args)
        {
            this.EventBroker.Publish(new EventMessage(Common.EventTypeName.GridRowExpanded, this.EventSourceId, sender, args));
        }

        private void SelectionManagerOnSelect(object sender, SelectEventArgs e)
        {
            this.EventBroker.Publish(new EventMessage(Common.EventTypeName.GridSelectionCreated, this.EventSourceId, sender, e));
        }

        private void OnGridBodyKeyPressed(object sender, KeyPressEventArgs e)
        {
            this.EventBroker.Publish(new EventMessage(Common.EventTypeName.GridBodyKeyPress, this.EventSourceId, sender, e));
        }

        #endregion Event handling

        protected override void Dispose(bool disposing)
        {
            if (!disposing) 
                return;

            // m_GoToService is assigned late in CreateControl, so null means setup never reached
            // that step and nothing here is released.
            if (this.m_GoToService is null)
                return;

            this.m_GoToService.Dispose();

            var grid = (Siemens.Automation.UI.Controls.Grid.Grid)this.Control;
            // Handlers are detached before the grid is disposed, so the grid and the browsing
            // support stop referencing this wrapper.
            this.UnRegisterEvents(grid);

            grid.Dispose();

            this.m_ErrorProvider?.Dispose();
            ((IDisposable)this.m_TipInfoProvider).Dispose();
            this.m_GridToolTipProvider.Dispose();
            this.m_GridViewStateService.Dispose();
            this.m_FindTaskCardService.Dispose();
        }

        #endregion Methods
    }
}
