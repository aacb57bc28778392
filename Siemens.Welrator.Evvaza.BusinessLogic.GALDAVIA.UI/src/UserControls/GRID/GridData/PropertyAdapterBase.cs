/*
 * Wraps one traversing block data item as a typed property for the grid's binding framework. The
 * value starts as the item's ParameterIndexValue. Each assignment validates the value, writes it
 * back into the item, calls WriteParametervalue and raises PropertyChanged. The validator is
 * created lazily through GetService from the item's symbol, and the tooltip comes from the same
 * symbol's description. Subscription to the interface event goes through virtual hook methods that
 * derived adapters can override.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    internal class PropertyAdapterBase<T> : IPropertyAdapter, IServiceProvider, IGridToolTipInfo
    {
        /// <summary>
        /// Adapter-side copy of the value. After a failed validation it keeps the raw value that
        /// was written to the item.
        /// </summary>
        protected object m_PropertyValue;
        /// <summary>
        /// The setter uses this whenever the new value differs from the item's, so it must be set
        /// directly or through GetService before such a write, or the setter throws.
        /// </summary>
        internal PropertyValidator PropertyValidateValue { get; set; }

        internal PropertyAdapterBase(ProgramTraversingBlockBrowsable propertyContainer,
            TraversingBlockDataItem traversingBlockData)
        {
            this.PropertyOwner = propertyContainer;
            this.TraversingBlockData = traversingBlockData;
            this.PropertyName = traversingBlockData.PropertyName;
            this.m_PropertyValue = traversingBlockData.ParameterIndexValue; ;
        }

        #region IPropertyAdapter Implementation

        bool IPropertyAdapter.Browsable
        {
            get { return true; }
        }

        public virtual bool Enable
        {
            get { return true; }
        }

        public string PropertyName { get; }
        public TraversingBlockDataItem TraversingBlockData { get; }

        /// <summary>
        /// Subscriptions go through the virtual hooks, so a derived adapter can redirect or filter
        /// them.
        /// </summary>
        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add { this.OnHookPropertyChangedEvent(value); }
            remove { this.OnUnHookPropertyChangedEvent(value); }
        }

        public object PropertyOwner { get; set; }

        public Type PropertyType
        {
            get { return typeof(T); }
        }

        /// <summary>
        /// The != compares object references, so an equal but separately boxed value still counts
        /// as different and is validated again. Example: the item holds one boxed 5 and another
        /// boxed 5 is assigned, so validation runs. If it passes, the validated value replaces both
        /// copies; if it fails, the raw value goes to the item. WriteParametervalue and
        /// PropertyChanged run on every assignment, even when the value did not change.
        /// </summary>
        public virtual object PropertyValue
        {
            get
            {
                return this.m_PropertyValue;
            }
            set
            {
                this.m_PropertyValue = value;

                PropertyAdapterUpdateEventArgs args = new PropertyAdapterUpdateEventArgs()
                {
                    PropertyChangedReason = PropertyChangedReason.Other
                };

                if (TraversingBlockData.ParameterIndexValue != value)
                {
                    object validValue;
                    if (PropertyValidateValue.InternalValidateValue(value, out validValue))
                    {
                        this.m_PropertyValue = validValue;
                        TraversingBlockData.ParameterIndexValue = validValue;
                    }
                    else
                    {
                        TraversingBlockData.ParameterIndexValue = value;
                    }
                }
                TraversingBlockData.WriteParametervalue();
                OnPropertyChanged(args);
            }
        }

        /// <summary>
        /// Uses the same setter, so this path also writes the parameter and raises PropertyChanged.
        /// </summary>
        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            ((IPropertyAdapter)this).PropertyValue = value;
        }

        /// <summary>
        /// No converter or editor is supplied unless a derived adapter overrides these.
        /// </summary>
        public virtual TypeConverter TypeConverter
        {
            get
            {
                return null;
            }
        }

        public virtual object TypeEditor
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Taken from the data item on every read, so it follows later changes to the item.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return TraversingBlockData.ReadOnly;
            }
        }

        #endregion

        #region IServiceProvider Implementation

        /// <summary>
        /// Builds the validator from the item's symbol and property name on the first request and
        /// returns the same one afterwards; any other service type gets null.
        /// </summary>
        public virtual object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return (this.PropertyValidateValue ?? (this.PropertyValidateValue = new PropertyValidator(this.TraversingBlockData.ParamSymbol, TraversingBlockData.PropertyName)));
            }

            return null;
        }

        #endregion

        #region Protected Method

        /// <summary>
        /// The adapter itself is the sender, which lets ProgramTraversingBlockBrowsable read
        /// PropertyName to pick out "Job" changes.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyAdapterUpdateEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }

        protected virtual void OnHookPropertyChangedEvent(EventHandler<PropertyAdapterUpdateEventArgs> handler)
        {
            this.PropertyChanged += handler;
        }

        protected virtual void OnUnHookPropertyChangedEvent(EventHandler<PropertyAdapterUpdateEventArgs> handler)
        {
            this.PropertyChanged -= handler;
        }

        #endregion

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>
        /// Builds the tooltip from the parameter symbol's description.
        /// </summary>
        public ToolTipInfo GetToolTipInfo()
        {
            return TooltipResolver.GetToolTipForSymbolDescription(TraversingBlockData.ParamSymbol.SymbolDescription, -1, -1);
        }
    }
}
