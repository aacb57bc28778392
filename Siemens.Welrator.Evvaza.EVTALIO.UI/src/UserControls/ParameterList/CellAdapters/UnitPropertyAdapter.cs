using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    /// <summary>
    /// PropertyAdapter to expose unit.
    /// </summary>
    internal class UnitPropertyAdapter : PropertyAdapterBase
    {
        public UnitPropertyAdapter(IPropertyContainer owner) : base(owner)
        {

        }

        #region PropertyAdapter

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public override object GetValue(IDomainVariant domainVariant)
        {
            if(domainVariant is Interfaces.Domain.IMenuVariant)
            {
                return string.Empty;
            }

            // Any variant that is neither a menu nor a variable variant throws
            // InvalidCastException here.
            return ((IVariableVariant)domainVariant).Unit;
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public override string PropertyName => "Unit";
        #endregion
    }
}
