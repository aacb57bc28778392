/*
 * Exposes one traversing block row to the property-binding framework as a fixed set of nine named
 * properties. The string indexer creates each property's adapter on first request from the row's
 * item of the same name and caches it. Every adapter's change event is routed to one handler, and
 * only changes to "Job" are raised further as ObjectChanged. Browsing is not supported: type info
 * and related objects come back null, and the service lookup answers only for IPropertyContainer.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    internal class ProgramTraversingBlockBrowsable : IBrowsable, IPropertyContainer, IServiceProvider
    {
        internal bool IsOnline = false;
        /// <summary>
        /// Indexed by property name to get the data item each adapter wraps.
        /// </summary>
        private readonly TraversingBlockDataRow m_TraversingBlockDataRow;

        /// <summary>
        /// Holds one adapter per property name, so each adapter's change handler is attached only
        /// once.
        /// </summary>
        protected IDictionary<string, IPropertyAdapter> CachedAdapters { get; }

        /// <summary>
        /// The three browsing flags are constant false for this in-memory row.
        /// </summary>
        public bool IsLink
        {
            get { return false; }
        }

        public bool IsDeleted
        {
            get { return false; }
        }

        public bool SupportsMultiRelationQuery
        {
            get { return false; }
        }

        public ProgramTraversingBlockBrowsable(TraversingBlockDataRow traversingBlockDataRow)
        {
            m_TraversingBlockDataRow = traversingBlockDataRow;
            // Each of these names has a matching case in GetAdapter.
            Properties = new List<string> { "Job", "Parameter", "Mode", "Position", "Velocity", "Acceleration", "Deceleration", "Transition", "Hide" };
            CachedAdapters = new Dictionary<string, IPropertyAdapter>();
        }

        internal List<string> Properties { get; private set; }

        #region IPropertyContainer Implementation

        public event EventHandler ObjectChanged;

        IList<string> IPropertyContainer.Properties
        {
            get { return this.Properties; }
        }

        /// <summary>
        /// A repeated name returns the cached instance. A name GetAdapter does not handle leaves
        /// the adapter null, so subscribing to its event throws NullReferenceException and nothing
        /// is cached.
        /// </summary>
        IPropertyAdapter IPropertyContainer.this[string name]
        {
            get
            {
                IPropertyAdapter adapter;
                if (this.CachedAdapters.TryGetValue(name, out adapter))
                {
                    return adapter;
                }
                adapter = GetAdapter(name);
                this.CachedAdapters.Add(name, adapter);
                return adapter;
            }
        }

        /// <summary>
        /// Parameter, Position and Velocity use the plain string adapter. Job, Mode, Transition and
        /// Hide get their own adapter types, and Acceleration and Deceleration share one type, each
        /// built on the row item for that name.
        /// </summary>
        private IPropertyAdapter GetAdapter(string name)
        {
            IPropertyAdapter adapter = null;

            switch (name)
            {
                case "Parameter":
                    {
                        adapter = new PropertyAdapterBase<string>(this, this.m_TraversingBlockDataRow[name]);
                        break;
                    }

                case "Job":
                    {
                        adapter = new JobPropertyAdapter(this, m_TraversingBlockDataRow[name]);
                        break;
                    }

                case "Mode":
                    {
                        adapter = new ModePropertyAdapter(this, m_TraversingBlockDataRow[name]);
                        break;
                    }

                case "Transition":
                    {
                        adapter = new TransitionPropertyAdapter(this, m_TraversingBlockDataRow[name]);
                        break;
                    }

                case "Position":
                    {
                        adapter = new PropertyAdapterBase<string>(this, this.m_TraversingBlockDataRow[name]);
                        break;
                    }

                case "Velocity":
                    {
                        adapter = new PropertyAdapterBase<string>(this, this.m_TraversingBlockDataRow[name]);
                        break;
                    }

                case "Acceleration":
                    {
                        adapter = new AccelerationDecelerationPropertyAdapter(this, this.m_TraversingBlockDataRow[name]);
                        break;
                    }

                case "Deceleration":
                    {
                        adapter = new AccelerationDecelerationPropertyAdapter(this, this.m_TraversingBlockDataRow[name]);
                        break;
                    }
                case "Hide":
                    {
                        adapter = new HidePropertyAdapter(this, this.m_TraversingBlockDataRow[name]);
                        break;
                    }
            }
            adapter.PropertyChanged += this.Adapter_PropertyChanged;
            return adapter;
        }

        /// <summary>
        /// Forwards the adapter's own event args, with this container as sender, and only for the
        /// "Job" adapter. It returns early when nothing is subscribed to ObjectChanged or the
        /// sender is not an IPropertyAdapter.
        /// </summary>
        private void Adapter_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (ObjectChanged == null)
            {
                return;
            }

            var adapter = sender as IPropertyAdapter;

            if (adapter == null)
            {
                return;
            }

            if (adapter.PropertyName == "Job")
            {
                ObjectChanged(this, e);
            }
        }

        #endregion

        #region IBrowsable Implementation

        /// <summary>
        /// Returns no type info, and GetRelatedObjects returns no collection, whatever the
        /// arguments.
        /// </summary>
        public IBrowsableTypeInfo GetBrowsableType()
        {
            return null;
        }

        public IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            return null;
        }

        #endregion

        #region IServiceProvider Implementation

        /// <summary>
        /// Returns this container for IPropertyContainer and null for any other service type.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return this;
            }

            return null;
        }
        #endregion
    }
}
