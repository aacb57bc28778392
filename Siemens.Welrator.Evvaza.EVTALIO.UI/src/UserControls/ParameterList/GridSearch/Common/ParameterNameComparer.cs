using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.Common
{
    /// <summary>
    /// The comparer to compare the givn value with the tested rows parameter name.
    /// </summary>
    internal class ParameterNameComparer : IRowComparer
    {
        /// <summary>
        /// The nearest row.
        /// </summary>
        public IPropertyContainer NearestRow => null;

        /// <summary>
        /// Compares two objects.
        /// </summary>
        /// <param name="x">The tested object</param>
        /// <param name="y">The searched object.</param>
        /// <returns>0 if the one parameter name equals with the another, otherwise -1, 1.</returns>
        public int Compare(object x, object y)
        {
            // Rows that are not domain variant containers, or a null search value, always count as
            // not equal.
            if (!(x is IDomainVariantContainer row) || y == null)
            {
                return 1;
            }

            // Y can not be null here, because of the above condition.
            var value = (string)y;
            // The comparison is ordinal and case sensitive; y must be a string, or the cast
            // throws.
            return string.Compare(row.DomainVariant.Name, value, StringComparison.Ordinal);
        }
    }
}
