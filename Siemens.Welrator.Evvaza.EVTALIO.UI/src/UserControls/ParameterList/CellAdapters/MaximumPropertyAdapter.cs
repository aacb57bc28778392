using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;
using System.ComponentModel;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    /// <summary>
    /// UiAdapter implementation to expose Maximum.
    /// </summary>
    internal class MaximumPropertyAdapter : PropertyAdapterBase
    {
        public MaximumPropertyAdapter(IPropertyContainer owner) : base(owner)
        {
        }

        #region PropertyAdapter

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public override string PropertyName => "Maximum";

        /// <summary>
        /// Gets the type converter.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // do not support editing in case of menu
                if(OwnerContainer.DomainVariant is IMenuVariant)
                {
                    // A null converter leaves the menu row's limit cell without an editor.
                    return null;
                }

                return GridExtensionsFactory.Instance.MinMaxTypeConverter;
            }
        }

        /// <summary>
        /// Gets the maximum value from the ODS and returns it.
        /// </summary>
        /// <returns> Maximum value </returns>
        public override object GetValue(IDomainVariant domainVariant)
        {
            // return null for a multiple array index
            if((OwnerContainer.IsExpanded && domainVariant is IArrayRootVariant variable && variable.ChildCount > 1)
                || OwnerContainer.ActiveVariant is IBicoInputVariant)
            {
                // A collapsed row, or an expanded array with more than one element, shows no
                // single limit, so the cell stays empty; a BICO input row shows no limit at all.
                return null;
            }

            // Only variable variants carry limits; menus and other variants fall through to null.
            if(domainVariant is IVariableVariant variant)
            {
                return variant.MaxValue;
            }

            return null;
        }
        #endregion
    }
}
