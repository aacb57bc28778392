/*
 * Converts a parameter's min and max values between stored device values and display values, using
 * the variable variant taken from the property's owner. When the context yields no variant, or the
 * value is null, the calls fall back to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Extensions;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion
{
    internal class MinMaxTypeConverter : VariantTypeConverterBase
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Any source type is accepted once the context yields a variant.
            return this.GetDomainVariantFromContext(context) != null || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var domainVariant = this.GetDomainVariantFromContext(context);
            if (domainVariant == null || value == null)
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            // The cast throws InvalidCastException if the active variant is not an
            // IVariableVariant.
            var variable = (IVariableVariant)domainVariant;
            // The value is first coerced to the variable's data type and then formatted for
            // display.
            var convertedValue = GetConvertedValue(value, variable);

            return variable.GetDisplayValue(convertedValue);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var domainVariant = this.GetDomainVariantFromContext(context);
            if (domainVariant == null || value == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            var variable = (IVariableVariant)domainVariant;
            // Runs in the reverse order of ConvertTo: the input becomes a device value first and
            // is then coerced to the data type.
            var convertedValue = variable.GetDeviceValue(value);

            convertedValue = this.GetConvertedValue(convertedValue, variable);

            return convertedValue;
        }

        private object GetConvertedValue(object value, IVariableVariant variable)
        {
            // Conversion exceptions propagate unchanged from here.
            return DomainExtensionsFactory.Instance.ValueConverter.ConvertTo(value, variable.DataType);
        }
    }
}
