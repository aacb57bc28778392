using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain.Extensions
{
    /// <summary>
    /// Interface which contains methods for validation of variant value which user sets to variant.
    /// </summary>
    internal interface IValueValidator
    {
        /// <summary>
        /// Validate entered value.
        /// </summary>
        /// <param name="variant">variant instance.</param>
        /// <param name="value">value which has to be validated.</param>
        /// <returns>validation result.</returns>
        ValidationResult Validate(IVariableVariant variant, object value);
    }
}
