/*
 * Abstract base for property adapters. PropertyValue routes reads to GetValue and writes to
 * SetValue, which derived classes must implement. Every other IPropertyAdapter member returns a
 * fixed default: writable, browsable, enabled, empty name, and no type, converter, editor, owner
 * or service. Derived classes raise PropertyChanged through NotifyPropertyChanged, which does
 * nothing when no handler is attached.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common.Exceptions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    internal abstract class PropertyAdapterBaseImpl : IPropertyAdapter
    {
        #region Public members
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
        public virtual object PropertyValue
        {
            get => GetValue();
            set => SetValue(value);
        }
        public virtual TypeConverter TypeConverter => null;
        public virtual object TypeEditor => null;
        public virtual bool ReadOnly => false;
        public virtual bool Browsable => true;
        public virtual bool Enable => true;
        public virtual string PropertyName => string.Empty;
        public virtual object PropertyOwner => null;
        public virtual Type PropertyType => null;
        #endregion

        #region Public methods
        /// <summary>
        /// The default ignores the value entirely; override it when a write that bypasses commands
        /// must take effect.
        /// </summary>
        public virtual void SetValueWithoutCommand(object value) { }
        public virtual object GetService(Type serviceType) => null;
        #endregion

        #region Protected members & methods
        protected abstract object GetValue();
        protected abstract void SetValue(object value);
        protected void NotifyPropertyChanged(PropertyAdapterUpdateEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
