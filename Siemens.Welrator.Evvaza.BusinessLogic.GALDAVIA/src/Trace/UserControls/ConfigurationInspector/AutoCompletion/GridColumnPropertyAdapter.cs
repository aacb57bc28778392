/*
 * Holds one named cell value of an auto-completion row and exposes it through the data-binding
 * property-adapter interface. Setting PropertyValue stores the value and raises PropertyChanged,
 * while SetValueWithoutCommand stores it silently. The adapter reports itself as browsable,
 * enabled and writable, and it returns itself for service requests of type IPropertyAdapter.
 */
using System;
using Siemens.Automation.Basics.DataBinding;
using System.ComponentModel;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.AutoCompletion
{
	internal class GridColumnPropertyAdapter : IPropertyAdapter, IServiceProvider
	{
		internal GridColumnPropertyAdapter(string propertyName, AutoCompleteSolutionColumnType propertyType)
		{
			m_PropertyName = propertyName;
			m_PropertyType = propertyType;
		}

		string m_PropertyName;
		AutoCompleteSolutionColumnType m_PropertyType;
		#region IPropertyAdapter Members

		public bool Browsable
		{
			get { return true; }
		}

		public bool Enable
		{
			get { return true; }
		}

		public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public string PropertyName
		{
			get { return m_PropertyName; }
		}

		public object PropertyOwner
		{
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

		public Type PropertyType
		{
			get 
			{
				// Only the String column type maps to a runtime type; any other column type yields
				// null.
				if (m_PropertyType == AutoCompleteSolutionColumnType.String)
				{
					return typeof(string);
				}
				return null; 
			}
		}

		object m_PropertyValue;
		
		public object PropertyValue
		{
			get { return m_PropertyValue; }
			set 
			{
				m_PropertyValue = value;
				FirePropertyChanged();	
			}
		}

		public bool ReadOnly
		{
			get { return false ; }
		}

		/// <summary>
		/// Unlike the PropertyValue setter, this raises no PropertyChanged event.
		/// </summary>
		public void SetValueWithoutCommand(object value)
		{
			m_PropertyValue = value;
		}

		public TypeConverter TypeConverter
		{
			get { return null; }
		}

		public object TypeEditor
		{
			get { return null ; }
		}

		#endregion

		#region IServiceProvider Members

		public object GetService(Type serviceType)
		{
			if (serviceType == typeof(IPropertyAdapter))
			{
				return this;
			}
			return null;
		}

		#endregion

		#region private methods

		private void FirePropertyChanged()
		{
			// The null check skips raising the event when no handler is attached; the event args
			// carry no data.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyAdapterUpdateEventArgs());
			}

		}
        #endregion

    }    
}
