using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters.AdapterDecorators
{
    /// <summary>
    /// Decorator implementation for the parameter number of array root.
    /// </summary>
    internal class ArrayRootParameterNumberAdapterDecorator : ArrayRootAdapterDecoratorBase
    {
        public ArrayRootParameterNumberAdapterDecorator(IPropertyAdapter adapter) : base(adapter)
        {
        }

        #region Properties

        /// <summary>
        /// Gets the parameter number.
        /// </summary>
        /// <returns>Parameter number.</returns>
        public override object GetValue(IDomainVariant domainVariant)
        {
            // The number comes from the active variant, so the passed variant is ignored.
            return ((IDomainVariantPropertyAdapter)ContainedAdapter).GetValue(OwnerContainer.ActiveVariant);
        }
        #endregion
    }
}
