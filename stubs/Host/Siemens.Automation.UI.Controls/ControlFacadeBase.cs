// Stand-in for the host framework: the base of the facades that bind a control to a property adapter and keep both in step.
using System;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public abstract class ControlFacadeBase : IControlFacade
    {
        private IPropertyAdapter m_Adapter;

        protected ControlFacadeBase(object control) { Control = control; }

        public object Control { get; private set; }

        public IPropertyAdapter Adapter
        {
            get => m_Adapter;
            set
            {
                IPropertyAdapter old = m_Adapter;
                if (old != null)
                    old.PropertyChanged -= OnAdapterPropertyChanged;
                m_Adapter = value;
                if (value != null)
                    value.PropertyChanged += OnAdapterPropertyChanged;
                OnAdapterChanged(old, value);
            }
        }

        /// <summary>Shows the new adapter's value in the control.</summary>
        protected virtual void OnAdapterChanged(IPropertyAdapter oldAdapter, IPropertyAdapter newAdapter) => UpdateControl();

        private void OnAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e) => UpdateControl();

        /// <summary>Shows the adapter's value (and its state) in the control.</summary>
        protected abstract void UpdateControl();

        public virtual void Dispose()
        {
            Adapter = null;
            Control = null;
        }
    }
}
