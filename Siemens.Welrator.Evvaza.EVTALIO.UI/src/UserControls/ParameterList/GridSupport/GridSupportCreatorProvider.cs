/*
 * Supplies the parameter grid's support objects to the browsable grid framework. It creates new
 * initialization, view data, column, context menu and filtering supports on each request, and
 * returns the browsing support passed to the constructor.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport
{
    internal class GridSupportCreatorProvider : AbstractSupportCreatorProvider
    {
        private readonly IBrowsingSupport m_BrowsingSupport;

        public GridSupportCreatorProvider(IBrowsingSupport browsingSupport)
        {
            m_BrowsingSupport = browsingSupport;
        }

        protected override IInitializationSupport OnCreateInitializationSupport()
        {
            return new GridInitializationSupport();
        }

        protected override ICustomViewDataSupport OnCreateCustomViewDataSupport()
        {
            return new GridCustomViewDataSupport();
        }

        protected override IColumnSupport OnCreateColumnSupport()
        {
            return new GridColumnSupport();
        }

        protected override IBrowsingSupport OnCreateBrowsingSupport()
        {
            // Returns the same injected instance on every call, unlike the other methods, which
            // create new objects.
            return m_BrowsingSupport;
        }

        protected override IContextMenuSupport OnCreateContextMenuSupport()
        {
            return new StandardContextMenuSupport();
        }

        protected override IFilteringSupport OnCreateFilteringSupport()
        {
            // The filter's no-filter entry uses the localized text of the "All" resource key.
            return new GridFilteringSupport(new MultiLanguageString("All",
                typeof(Resources.Resources)));
        }
    }
}
