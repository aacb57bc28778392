/*
 * Supplies the grid framework with this grid's initialization, column, tooltip, browsing and view
 * data support. Every factory method except the browsing one creates a new object on each call.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.ToolTipSupport;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    // <summary>Provides instances of grid support creators.</summary>
    internal class GridSupportCreatorProvider : AbstractSupportCreatorProvider
    {
        private readonly IBrowsingSupport m_BrowsingSupport;
        protected override IInitializationSupport OnCreateInitializationSupport() => new GridInitializationSupport();
        public GridSupportCreatorProvider(IBrowsableCollection browsableCollectionContainer,
            IBrowsingSupport browsingSupport)
        {
            if (browsableCollectionContainer == null)
            {
                // With a null container, m_BrowsingSupport stays null and OnCreateBrowsingSupport
                // returns null. The container itself is only checked, never stored.
                return;
            }
            m_BrowsingSupport = browsingSupport;
        }

        protected override IColumnSupport OnCreateColumnSupport() => new GridColumnSupport();
        protected override IToolTipSupport OnCreateToolTipSupport() => new GridToolTipSupport();
        /// <summary>
        /// Returns the browsing support passed to the constructor rather than creating a new one.
        /// </summary>
        protected override IBrowsingSupport OnCreateBrowsingSupport() => m_BrowsingSupport;
        protected override ICustomViewDataSupport OnCreateCustomViewDataSupport() => new GridCustomViewDataSupport();
    }
}
