/*
 * Keeps a row's cell adapters keyed by property name, plus their names in insertion order. The
 * grid can then list the columns in the order they were added and fetch each cell by name.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.AutoCompletion
{
	internal class GridColumnPropertyContainer : IPropertyContainer
	{
		internal GridColumnPropertyContainer()
		{
			propertyAdapters = new Dictionary<string, IPropertyAdapter>();
			propertyNames = new List<string>();
		}

		IDictionary<string, IPropertyAdapter> propertyAdapters;
		IList<string> propertyNames;

		#region IPropertyContainer Members

		event System.EventHandler IPropertyContainer.ObjectChanged
		{
			add { throw new System.NotImplementedException(); }
			remove { throw new System.NotImplementedException(); }
		}

		internal void Add(IPropertyAdapter propertyAdapter)
		{
			// Names must be unique: Dictionary.Add throws ArgumentException for a repeated name,
			// and then the name is not appended to the order list either.
			propertyAdapters.Add(propertyAdapter.PropertyName, propertyAdapter);
			propertyNames.Add(propertyAdapter.PropertyName);
		}

		IList<string> IPropertyContainer.Properties
		{
			get { return propertyNames; }
		}

		IPropertyAdapter IPropertyContainer.this[string name]
		{
			get { return propertyAdapters[name]; }
		}
		#endregion
		public IPropertyAdapter this[string name]
		{
			// As with the explicit interface indexer, an unknown name throws KeyNotFoundException.
			get { return propertyAdapters[name]; }
		}
	}
}
