/*
 * Exposes the children of one nested variant as a lazily built, filterable browsable collection
 * for the grid. Setting DomainVariant clears the previous variant, drops the cached collection and
 * publishes BrowsableCollectionChanged through the event broker resolved from the service
 * provider. The next read of BrowsableCollection rebuilds the cache by wrapping each child in a
 * DomainVariantContainer. Until DomainVariant is set, the collection is empty.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowContainers;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BrowsableProvider
{
    /// <summary>
    /// This class implements the IDomainVariantBrowsableProvider.
    /// </summary>
    /// <seealso cref="Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable.IDomainVariantBrowsableProvider" />
    internal class DomainVariantBrowsableProvider : IDomainVariantBrowsableProvider
    {
        #region Private Member Variables
        /// <summary>
        /// Handed to every DomainVariantContainer built for a child, and used once in the
        /// constructor to resolve the event broker.
        /// </summary>
        private readonly IGenericServiceProvider m_ServiceProvider;
        private INestedVariant m_NestedVariant;
        /// <summary>
        /// Cache for BrowsableCollection; null means it must be rebuilt from m_NestedVariant on the
        /// next read.
        /// </summary>
        private IBrowsableCollection m_BrowsableCollection;
        private readonly IEventBroker m_EventBroker;
        /// <summary>
        /// Fixed source id sent with every BrowsableCollectionChanged message from this provider.
        /// </summary>
        private readonly EventSourceId m_EventSourceId;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainVariantBrowsableProvider"/> class.
        /// </summary>
        /// <param name="browsableProvider">The browsable provider.</param>
        /// <param name="serviceProvider">The service provider.</param>
        public DomainVariantBrowsableProvider(IBrowsableProvider browsableProvider, IGenericServiceProvider serviceProvider)
            : base()
        {
            m_ServiceProvider = serviceProvider;
            m_EventSourceId = EventSourceId.BrowsableCollectionProvider;
            BrowsableProvider = browsableProvider;
            // Resolved once here; the DomainVariant setter publishes through it on every
            // assignment.
            m_EventBroker = serviceProvider.GetService<IEventBroker>();
        }
        #endregion

        #region Properties
        public IBrowsableProvider BrowsableProvider { get; }
        public IDomainVariant DomainVariant
        {
            get
            {
                return m_NestedVariant;
            }
            set
            {
                // The cache is dropped before the swap, so the next read reflects the new
                // variant's children.
                m_BrowsableCollection = null;
                // The outgoing variant is cleared before it is replaced; on the first assignment
                // it is null and nothing is cleared.
                m_NestedVariant?.Clear();
                // The value must be an INestedVariant or null, or the cast throws; null yields an
                // empty collection.
                m_NestedVariant = (INestedVariant)value;
                // Published after the state is updated, so a handler that reads
                // BrowsableCollection gets the rebuilt children.
                m_EventBroker.Publish(
                    new Events.EventMessage(EventTypeName.BrowsableCollectionChanged,
                        m_EventSourceId,
                        this,
                        EventArgs.Empty));
            }
        }
        public IBrowsableCollection BrowsableCollection
        {
            get
            {
                if(m_BrowsableCollection == null)
                {
                    List<IBrowsable> result = new List<IBrowsable>();
                    // A null variant or null Children list leaves the result empty rather than
                    // throwing.
                    IList<IDomainVariant> children = m_NestedVariant?.Children;
                    if(children != null)
                    {
                        foreach(IDomainVariant variant in children)
                        {
                            // Every child is wrapped, including invalid ones;
                            // GridBrowsableProvider.GetChildren instead skips children whose
                            // IsValid is false.
                            result.Add(new DomainVariantContainer(variant, m_ServiceProvider));
                        }
                    }
                    BrowsableCollection sub = new BrowsableCollection(result, BrowsableCollectionBehavior.AllChangesAreExternal);
                    // The plain list is wrapped in a filtering layer, and both layers are marked
                    // AllChangesAreExternal.
                    m_BrowsableCollection = new FilteringBrowsableCollection(sub, BrowsableCollectionBehavior.AllChangesAreExternal);
                }
                return m_BrowsableCollection;
            }
        }
        #endregion
    }
}
