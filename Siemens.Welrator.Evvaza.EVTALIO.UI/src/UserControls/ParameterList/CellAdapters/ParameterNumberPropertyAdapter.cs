using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    /// <summary>
    /// UiAdapter implementation to expose parameter numbers.
    /// </summary>
    internal class ParameterNumberPropertyAdapter : PropertyAdapterBase
    {
        public ParameterNumberPropertyAdapter(IPropertyContainer owner) : base(owner)
        {

        }

        #region PropertyAdapter

        /// <summary>
        /// Gets the parameter number.
        /// </summary>
        /// <returns>Parameter number</returns>
        public override object GetValue(Interfaces.Domain.IDomainVariant domainVariant)
        {
            if(domainVariant is IVariableVariant variant)
            {
                // Menu rows show their label in the number column; any other variant shows an
                // empty string.
                return variant.ParameterNumber;
            }
            else if(domainVariant is Interfaces.Domain.IMenuVariant)
            {
                return domainVariant.Label;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public override string PropertyName => "Number";
        #endregion
    }
}
