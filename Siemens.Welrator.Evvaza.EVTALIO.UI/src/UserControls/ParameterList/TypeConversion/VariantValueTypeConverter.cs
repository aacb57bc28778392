/*
 * Converts a parameter's value between what the grid shows or the user types and the device value
 * of its active variable variant. The placeholders "---" and "*" pass through untouched. Bits of
 * bit-enumerated parents and IBicoInputVariant values convert by text only, while other variables
 * are also coerced to their data type. The class also lists standard values for bits and
 * enumerations, and turns conversion failures into a TypeConversionException with a localized
 * message.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Extensions;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common.Exceptions;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion
{
    internal class VariantValueTypeConverter : VariantTypeConverterBase
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Any source type is accepted once the context yields a variant.
            return this.GetDomainVariantFromContext(context) != null || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var domainVariant = this.GetDomainVariantFromContext(context);
            if (domainVariant == null || value == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            // Trimmed so that padded input such as " * " still counts as a placeholder.
            var valueAsString = value.ToString().Trim();
            if (valueAsString == "---" || valueAsString == "*")
            {
                // Placeholders are returned as strings, not as device values.
                return valueAsString;
            }

            object convertedValue;
            var variable = (IVariableVariant)domainVariant;
            // Bits and IBicoInputVariant values skip data-type coercion and get the trimmed text;
            // other variables get the original, untrimmed value.
            if (variable.Parent is IBitEnumeratedVariant || variable is IBicoInputVariant)
            {
                convertedValue = variable.GetDeviceValue(valueAsString);
            }
            else
            {
                convertedValue = variable.GetDeviceValue(value);
                // Passing convertFrom as true hands the context and culture on to the value
                // converter, which ConvertTo does not do.
                convertedValue = this.GetConvertedValue(convertedValue, variable, context, culture, true);
            }

            return convertedValue;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var domainVariant = this.GetDomainVariantFromContext(context);
            if (domainVariant == null || value == null)
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            // Not trimmed here, unlike in ConvertFrom.
            var valueAsString = value.ToString();
            if (valueAsString == "---" || valueAsString == "*")
            {
                return valueAsString;
            }

            object displayValue;
            var variable = (IVariableVariant)domainVariant;
            // Same split as in ConvertFrom: bits and IBicoInputVariant values are formatted
            // straight from the raw value.
            if (domainVariant.Parent is IBitEnumeratedVariant || domainVariant is IBicoInputVariant)
            {
                displayValue = variable.GetDisplayValue(value);
            }
            else
            {
                // Coerces to the data type first, so display formatting receives the declared
                // type.
                var convertedValue = this.GetConvertedValue(value, variable);
                displayValue = variable.GetDisplayValue(convertedValue);
            }
            
            return displayValue;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            var domainVariant = this.GetDomainVariantFromContext(context);

            IList standardValues = new ArrayList();
            // A bit always offers exactly the strings "false" and "true", in that order.
            if (domainVariant?.Parent is IBitEnumeratedVariant)
            {
                standardValues.Add("false");
                standardValues.Add("true");
                return new StandardValuesCollection(standardValues);
            }

            var enumeratedVariant = domainVariant as IEnumeratedVariant;
            if (enumeratedVariant != null)
            {
                // Each child of an enumeration supplies one standard value, in child order; the
                // cast expects every child to be an IVariableVariant.
                foreach (IVariableVariant variable in enumeratedVariant.Children)
                {
                    standardValues.Add(variable.Value);
                }

                return new StandardValuesCollection(standardValues);
            }

            return base.GetStandardValues(context);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            var domainVariant = this.GetDomainVariantFromContext(context);

            // Matches GetStandardValues: both treat bit parents and enumerations as having a list.
            if (domainVariant?.Parent is IBitEnumeratedVariant || domainVariant is IEnumeratedVariant)
            {
                return true;
            }

            return base.GetStandardValuesSupported(context);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // For bit variants and for enumerated variables only values from standard values list can be passed.
            return true;
        }

        /// <summary>
        /// The default arguments select the plain conversion used by ConvertTo, while ConvertFrom
        /// passes context, culture and convertFrom as true.
        /// </summary>
        private object GetConvertedValue(object value, IVariableVariant variable, ITypeDescriptorContext context = null, CultureInfo cultureInfo = null, bool convertFrom = false)
        {
            try
            {
                if (convertFrom)
                {
                    return DomainExtensionsFactory.Instance.ValueConverter.ConvertTo(value, variable.DataType, context, cultureInfo);
                }

                return DomainExtensionsFactory.Instance.ValueConverter.ConvertTo(value, variable.DataType);
            }
            catch (ValueConversionException vce)
            {
                // The cause is looked up two InnerException levels deep; if either level is
                // missing, it is null and the generic message is used.
                var innerException = vce.InnerException?.InnerException;

                MultiLanguageString message;
                if (innerException is OverflowException)
                {
                    // An overflow gives the out-of-range text formatted with MinValue and
                    // MaxValue, for example 0 and 100 for a variable with that range.
                    message = (MultiLanguageString)string.Format((string)new MultiLanguageString("Error_ValueOutOfRange", typeof(Resources.Resources)), variable.MinValue, variable.MaxValue);
                }
                else if (innerException is FormatException)
                {
                    // Format errors and every other cause give the same wrong-data-type text.
                    message = (MultiLanguageString)(string)new MultiLanguageString("Error_WrongDataType", typeof(Resources.Resources));
                }
                else
                {
                    message = (MultiLanguageString)(string)new MultiLanguageString("Error_WrongDataType", typeof(Resources.Resources));
                }

                // The original exception is replaced, and only the message is carried on.
                throw new TypeConversionException(message);
            }
        }
    }
}
