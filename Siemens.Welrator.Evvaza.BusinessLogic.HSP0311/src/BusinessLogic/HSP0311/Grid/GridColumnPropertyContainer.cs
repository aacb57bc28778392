/*
 * Groups grid column property adapters by name for data binding. Add fills both a lookup
 * dictionary and a list of names kept in insertion order.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Grid
{
    class GridColumnPropertyContainer : IPropertyContainer
    {
        #region Private fields

        private IDictionary<string, IPropertyAdapter> m_PropertyAdapters;
        private IList<string> m_PropertyNames;
        #endregion

        #region Constructor

        internal GridColumnPropertyContainer()
        {
            this.m_PropertyAdapters = new Dictionary<string, IPropertyAdapter>();
            this.m_PropertyNames = new List<string>();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate name before the list is touched, so names stay
        /// unique and match the dictionary.
        /// </summary>
        internal void Add(IPropertyAdapter propertyAdapter)
        {
            this.m_PropertyAdapters.Add(propertyAdapter.PropertyName, propertyAdapter);
            this.m_PropertyNames.Add(propertyAdapter.PropertyName);
        }
        #endregion

        #region IPropertyContainer Members

        public event System.EventHandler ObjectChanged;

        /// <summary>
        /// Returns the internal list itself, in the order adapters were added.
        /// </summary>
        IList<string> IPropertyContainer.Properties
        {
            get { return this.m_PropertyNames; }
        }

        public IPropertyAdapter this[string name]
        {
            // An unknown name throws KeyNotFoundException instead of returning null.
            get { return this.m_PropertyAdapters[name]; }
        }
        #endregion
    }
}
