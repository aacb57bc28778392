/*
 * Builds the label for an array-root row by removing the leading parameter number, and when the
 * row is expanded, also the last comma-separated part.
 */
using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters.AdapterDecorators
{
    /// <summary>
    /// Decorator implementation for Label in case of arrays.
    /// </summary>
    internal class ArrayRootLabelAdapterDecorator : ArrayRootAdapterDecoratorBase
    {

        public ArrayRootLabelAdapterDecorator(IPropertyAdapter adapter) : base(adapter)
        {
        }

        #region Properties

        /// <summary>
        /// Gets the label from containd adapter.
        /// </summary>
        /// <returns> Label.</returns>
        public override object GetValue(IDomainVariant domainVariant)
        {
            // For example, number "p5" and label "p5[0] Speed" give length 2+3, leaving "Speed";
            // the variant must be an IVariableVariant.
            string label = TrimFirstArrayIndex(((IVariableVariant)domainVariant).ParameterNumber, domainVariant.Label);
            if(OwnerContainer.IsExpanded)
            {
                // For example, "Speed, 1" has its comma at index 5, which gives "Speed".
                int startIndexOfLabel = label.LastIndexOf(',');
                // No comma (-1) or a leading comma (0) leaves the label unchanged.
                if(startIndexOfLabel <= 0)
                {
                    return label;
                }
                return label.Substring(0, startIndexOfLabel).Trim();
            }
            return label;
        }
        #endregion
    }
}
