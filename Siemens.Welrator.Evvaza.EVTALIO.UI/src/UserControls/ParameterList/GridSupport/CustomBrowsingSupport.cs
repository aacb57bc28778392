/*
 * Wraps a StandardBrowsingSupport built from the provider's browsable collection and provider, and
 * forwards every IBrowsingSupport member to it. The only added behaviour is in SetFilter: after
 * the wrapped support applies the filter, FilterCompleted is raised with the resulting root
 * objects and a flag telling whether the filter was removed. Dispose disposes the wrapped support
 * if it implements IDisposable.
 */
using System;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport
{
    /// <summary>
    /// The Class is same as <see cref="StandardBrowsingSupport"/>.
    /// </summary>
    internal sealed class CustomBrowsingSupport : IBrowsingSupport, IDisposable
    {
        #region Data
        private readonly IBrowsingSupport m_BrowsingSupport;
        #endregion

        #region Events
        /// <summary> Event that will be triggered if the filter is successfully completed. </summary>
        public event EventHandler<FilterEventArgs> FilterCompleted;
        #endregion

        #region Construction
        public CustomBrowsingSupport(IDomainVariantBrowsableProvider browsableProvider, ViewDataStructure viewDataStructure)
        {
            m_BrowsingSupport = new StandardBrowsingSupport(browsableProvider.BrowsableCollection, browsableProvider.BrowsableProvider, viewDataStructure);
        }
        #endregion

        #region IBrowsingSupport implementation
        IBrowsableCollection IBrowsingSupport.RootObjects => m_BrowsingSupport.RootObjects;

        ViewDataStructure IBrowsingSupport.ViewDataStructure => m_BrowsingSupport.ViewDataStructure;

        IBrowsableProvider IBrowsingSupport.BrowsableProvider => m_BrowsingSupport.BrowsableProvider;

        void IBrowsingSupport.SetSorter(IBrowsingSorter sorter)
        {
            m_BrowsingSupport.SetSorter(sorter);
        }

        void IBrowsingSupport.SetFilter(IBrowsingFilter filter)
        {
            // A null filter is passed on too, so a removal clears the filter of the wrapped
            // support.
            m_BrowsingSupport.SetFilter(filter);

            // RootObjects is read after SetFilter, so subscribers see the rows the new filter
            // left; IsFilterRemoved is true exactly when filter is null.
            var filterEvt = new FilterEventArgs
            {
                FilteredRows = m_BrowsingSupport.RootObjects,
                IsFilterRemoved = filter == null
            };

            // Raised synchronously on every SetFilter call, including removals; nothing happens
            // when there are no subscribers.
            FilterCompleted?.Invoke(this, filterEvt);
        }
        #endregion

        #region IDisposable implementation
        public void Dispose()
        {
            (m_BrowsingSupport as IDisposable)?.Dispose();
        }
        #endregion
    }
}
