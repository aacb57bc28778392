using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters.AdapterDecorators
{
    /// <summary>
    /// Decorator implementation for the value adapter of array root.
    /// </summary>
    internal class ArrayRootValueAdapterDecorator : ArrayRootAdapterDecoratorBase
    {
        public ArrayRootValueAdapterDecorator(IPropertyAdapter adapter) : base(adapter)
        {
        }

        #region Properties

        /// <summary>
        /// Gets the value or string empty, in case of multiple array root.
        /// </summary>
        /// <returns>Value</returns>
        public override object GetValue(IDomainVariant domainVariant)
        {
            IDomainVariantPropertyAdapter variable = (IDomainVariantPropertyAdapter)ContainedAdapter;
            IArrayRootVariant arrayRootVariant = (IArrayRootVariant)domainVariant;
            // An expanded array with several elements shows an empty cell instead of one element's
            // value.
            if(OwnerContainer.IsExpanded && arrayRootVariant.ChildCount > 1)
            {
                return string.Empty;
            }
            // The value is read from the active variant, not the passed root, so the cell shows
            // the element currently selected.
            return variable.GetValue(OwnerContainer.ActiveVariant);
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="newValue">New value</param>
        public override void SetValue(IDomainVariant domainVariant, object newValue)
        {
            if(ContainedAdapter is IDomainVariantPropertyAdapter adapter)
            {
                // Writes go to the passed variant unchanged; the wrapped adapter decides what it
                // accepts.
                adapter.SetValue(domainVariant, newValue);
            }
        }

        /// <inheritdoc/>
        public override bool ReadOnly => ContainedAdapter.ReadOnly;

        #endregion
    }
}
