/*
 * Wraps another property adapter for an array-root row and forwards its name, type converter and
 * services. When the row is expanded and the array root has more than one child, it withholds the
 * type converter and the IPropertyValidateValue service, so that cell cannot be edited. The owner
 * comes from the wrapped adapter's PropertyOwner.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters.AdapterDecorators
{
    /// <summary>
    /// Decorator implementation for arrae roots.
    /// </summary>
    internal class ArrayRootAdapterDecoratorBase : PropertyAdapterBase
    {
        /// <summary>
        /// PropertyOwner must be an IPropertyContainer, and the base class further casts it to
        /// IDomainVariantContainer.
        /// </summary>
        public ArrayRootAdapterDecoratorBase(IPropertyAdapter adapter) : base((IPropertyContainer)adapter.PropertyOwner)
        {
            ContainedAdapter = adapter;
        }

        #region Properties

        protected IPropertyAdapter ContainedAdapter { get; }

        /// <inheritdoc/>
        public override string PropertyName => ContainedAdapter.PropertyName;

        /// <inheritdoc/>
        public override TypeConverter TypeConverter
        {
            get
            {
                // A collapsed row forwards directly, without requiring DomainVariant to be an
                // IArrayRootVariant.
                if(!OwnerContainer.IsExpanded)
                {
                    return ContainedAdapter.TypeConverter;
                }

                // For an expanded row, ChildCount 3 returns null, while ChildCount 1 falls through
                // to the wrapped converter.
                IArrayRootVariant arrayRootVariant = (IArrayRootVariant)OwnerContainer.DomainVariant;
                if(OwnerContainer.IsExpanded && arrayRootVariant.ChildCount > 1)
                {
                    return null;
                }

                return ContainedAdapter.TypeConverter;
            }
        }

        /// <inheritdoc/>
        public override object GetService(Type serviceType)
        {
            // The cast runs before the service type is checked, so every call needs an
            // IArrayRootVariant owner.
            IArrayRootVariant arrayRootVariant = (IArrayRootVariant)OwnerContainer.DomainVariant;
            // do not support editing the value for a multiple array element
            if(serviceType == typeof(IPropertyValidateValue))
            {
                if(OwnerContainer.IsExpanded && arrayRootVariant.ChildCount > 1)
                {
                    return null;
                }
            }

            // All other services, and single-child or collapsed cases, go to the wrapped adapter,
            // which must be an IServiceProvider.
            return ((IServiceProvider)ContainedAdapter).GetService(serviceType);
        }

        #endregion
    }
}
