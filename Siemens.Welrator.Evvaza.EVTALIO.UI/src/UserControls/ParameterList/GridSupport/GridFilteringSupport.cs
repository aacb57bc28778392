using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Automation.UI.Controls.Grid.FilterSupport;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport
{
    /// <summary>
    /// This class represents the access point for the grid filter functionality. The filter functionality
    /// is given by the classes <see cref="RowFilterInfoProvider"/> and <see cref="ValueAsStringBrowsingFilter"/>.
    /// </summary>
    internal class GridFilteringSupport : IFilteringSupport
    {
        /// <summary>
        /// Text of the filter entry that stands for "no filter", handed to both the info provider
        /// and the browsing filter.
        /// </summary>
        readonly MultiLanguageString m_NoFilterDisplayText;

        public GridFilteringSupport(MultiLanguageString noFilterDisplayText)
        {
            m_NoFilterDisplayText = noFilterDisplayText;
        }

        /// <summary> Creates the filter info provider. </summary>
        /// <param name="columns"> All avaiable browsable grid column infos. </param>
        /// <returns> Returns the instance of <see cref="IFilterInfoProvider"/> created. </returns>
        public IFilterInfoProvider CreateFilterInfoProvider(IEnumerable<BrowsableGridColumnInfo> columns)
        {
            // Each call creates a new provider; the "no filter" text is shared so the filter list
            // and the filter compare against the same entry.
            return new RowFilterInfoProvider(m_NoFilterDisplayText, columns);
        }

        /// <summary> Creates the browsing filter. </summary>
        /// <param name="filterPropertyAdapter"> Valued adapter to filter data. </param>
        /// <param name="browsableProvider"> The browsable provider used to view data. </param>
        /// <param name="displayStyle"> Display style argument. </param>
        /// <returns> Returns the created filter. </returns>
        public IBrowsingFilter CreateBrowsingFilter(IPropertyAdapter filterPropertyAdapter, IBrowsableProvider browsableProvider, ColumnDisplayStyle displayStyle)
        {
            // The display style is not used; filtering always compares values as strings against
            // the same "no filter" text.
            return new ValueAsStringBrowsingFilter(filterPropertyAdapter, m_NoFilterDisplayText, browsableProvider);
        }
    }
}
