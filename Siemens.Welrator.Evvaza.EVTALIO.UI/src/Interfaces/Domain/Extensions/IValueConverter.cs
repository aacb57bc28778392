using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain.Extensions
{
    /// <summary>
    /// Interface which contains methods to convert one value to other for variant handling.
    /// </summary>
    internal interface IValueConverter
    {
        /// <summary>
        /// Convert value to given type.
        /// </summary>
        /// <param name="value">value to convert.</param>
        /// <param name="type">type in which value should be converted.</param>
        /// <returns>converted value.</returns>
        object ConvertTo(object value, System.Type type);

        /// <summary>
        /// Convert the value to the given type.
        /// </summary>
        /// <param name="value">value to convert.</param>
        /// <param name="type">type in which value should be converted.</param>
        /// <param name="context">typeDescriptor to provide details.</param>
        /// <param name="cultureInfo">culture info for calculation.</param>
        /// <returns>The converted value.</returns>
        object ConvertTo(
            object value,
            System.Type type,
            ITypeDescriptorContext context,
            CultureInfo cultureInfo);
    }
}
