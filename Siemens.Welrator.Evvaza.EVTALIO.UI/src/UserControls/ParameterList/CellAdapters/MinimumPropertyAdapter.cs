using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    /// <summary>
    /// UiAdapter implementation to expose Minimum.
    /// </summary>
    internal class MinimumPropertyAdapter : PropertyAdapterBase
    {
        public MinimumPropertyAdapter(IPropertyContainer owner) : base(owner)
        {
        }
        #region PropertyAdapter

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public override string PropertyName => "Minimum";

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
        /// Gets the minimum value from the ODS and returns it.
        /// </summary>
        /// <returns> Minimum value </returns>
        public override object GetValue(IDomainVariant domainVariant)
        {
            // return null for a multiple array index
            if((OwnerContainer.IsExpanded && domainVariant is IArrayRootVariant variable && variable.ChildCount > 1)
                || OwnerContainer.ActiveVariant is IBicoInputVariant)
            {
                // An expanded array with more than one element has no single minimum, and a BICO
                // input row shows none, so the cell stays empty.
                return null;
            }

            // Only variable variants carry limits; any other variant yields null.
            if(domainVariant is IVariableVariant variant)
            {
                return variant.MinValue;
            }

            return null;
        }
        #endregion
    }
}
