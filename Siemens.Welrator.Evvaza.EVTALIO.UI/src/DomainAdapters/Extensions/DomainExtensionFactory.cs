using System;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common.Exceptions;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain.Extensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Extensions
{
    /// <summary>
    /// NumericValidatorInternal
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class NumericValidatorInternal<T> : IValueValidator where T : IComparable<T>
    {
        /// <summary>
        /// The minimum
        /// </summary>
        private readonly T m_Min;

        /// <summary>
        /// The maximum
        /// </summary>
        private readonly T m_Max;

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericValidatorInternal{T}"/> class.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        public NumericValidatorInternal(T min, T max)
        {
            m_Min = min;
            m_Max = max;
        }

        /// <summary>
        /// Validates the specified value.
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <param name="val">The value.</param>
        /// <returns>ValidationResult.</returns>
        public ValidationResult Validate(IVariableVariant variant, object val)
        {
            var data = default(T);
            TypeConverter converter = null;
            var result = ValidationResult.Ok;
            try
            {
                // The converter parses with the invariant culture, so a comma decimal separator is
                // rejected even where the user culture uses it.
                converter = TypeDescriptor.GetConverter(typeof(T));
                data = (T)converter.ConvertFromInvariantString(val.ToString());
            }
            catch (Exception e) when (e.InnerException is OverflowException || e.InnerException is FormatException || e.InnerException is ArgumentOutOfRangeException)
            {
                if (e.InnerException is OverflowException)
                {
                    return ValidationResult.OutOfRange;
                }
                // A hex prefix without digits ("0x") fails with an argument error instead of a
                // format error; both are no number of the type.
                if (e.InnerException is FormatException || e.InnerException is ArgumentOutOfRangeException)
                {
                    return ValidationResult.InvalidDataType;
                }
            }

            // Type limits are the defaults; limits set on the parameter replace them when present.
            var min = m_Min;
            var max = m_Max;

            if (variant.MinValue != null)
            {
                // Parameter limits go through the same converter, so they must be text that parses
                // as T.
                min = (T)converter?.ConvertFromInvariantString(variant.MinValue.ToString());
            }

            if (variant.MaxValue != null)
            {
                max = (T)converter?.ConvertFromInvariantString(variant.MaxValue.ToString());
            }

            // Both bounds are inclusive; a value equal to the minimum or maximum passes.
            if (min != null && min.CompareTo(data) > 0)
            {
                result = ValidationResult.LessThanMin;
            }
            else if (max != null && max.CompareTo(data) < 0)
            {
                result = ValidationResult.GreaterThanMax;
            }

            return result;
        }
    }

    /// <summary>
    /// ValueValidator
    /// </summary>
    /// <seealso cref="Interfaces.Domain.Extensions.IValueValidator" />
    internal class ValueValidator : IValueValidator
    {
        /// <summary>
        ///     Validates the specified value.
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <param name="value">The value.</param>
        /// <returns>ValidationResult.</returns>
        public ValidationResult Validate(IVariableVariant variant, object value)
        {
            IValueValidator validator = null;

            // Only these numeric types are checked; any other data type always validates as Ok.
            if (variant.DataType == typeof(ushort))
            {
                validator = this.GetValidator(ushort.MinValue, ushort.MaxValue);
            }
            else if (variant.DataType == typeof(uint))
            {
                validator = this.GetValidator(uint.MinValue, uint.MaxValue);
            }
            else if (variant.DataType == typeof(ulong))
            {
                validator = this.GetValidator(ulong.MinValue, ulong.MaxValue);
            }
            else if (variant.DataType == typeof(byte))
            {
                validator = this.GetValidator(byte.MinValue, byte.MaxValue);
            }
            else if (variant.DataType == typeof(short))
            {
                validator = this.GetValidator(short.MinValue, short.MaxValue);
            }
            else if (variant.DataType == typeof(int))
            {
                validator = this.GetValidator(int.MinValue, int.MaxValue);
            }
            else if (variant.DataType == typeof(long))
            {
                validator = this.GetValidator(long.MinValue, long.MaxValue);
            }
            else if (variant.DataType == typeof(float))
            {
                // For float and double the defaults are the finite extremes, so infinity from the
                // converter is reported as out of the limits.
                validator = this.GetValidator(float.MinValue, float.MaxValue);
            }
            else if (variant.DataType == typeof(double))
            {
                validator = this.GetValidator(double.MinValue, double.MaxValue);
            }

            var result = ValidationResult.Ok;
            if (validator != null)
            {
                result = validator.Validate(variant, value);
            }

            return result;
        }

        /// <summary>
        /// Gets the validator.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="defaultMin">The Default Min</param>
        /// <param name="defaultMax">The Default Max</param>
        /// <returns>IValueValidator.</returns>
        private IValueValidator GetValidator<T>(T defaultMin, T defaultMax) where T : IComparable<T>
        {
            return new NumericValidatorInternal<T>(defaultMin, defaultMax);
        }
    }

    /// <summary>
    /// Class NumericValueConverter.
    /// </summary>
    /// <seealso cref="IValueConverter" />
    internal class NumericValueConverter : IValueConverter
    {
        /// <summary>
        /// Converts to.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="type">The type.</param>
        /// <param name="context">The context.</param>
        /// <param name="cultureInfo">The culture information.</param>
        /// <returns>System.Object.</returns>
        public object ConvertTo(object value, Type type, ITypeDescriptorContext context, CultureInfo cultureInfo)
        {
            return this.ConvertValue(value, type, context, cultureInfo);
        }

        /// <summary>
        /// Converts to.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="type">The type.</param>
        /// <returns>System.Object.</returns>
        public object ConvertTo(object value, Type type)
        {
            // conversion is not required as we can directly write into byte array
            if (type == typeof(byte[]))
            {
                // Byte arrays are passed through unchanged with no checks.
                return value;
            }

            return this.ConvertValue(value, type);
        }

        /// <summary>
        /// Converts the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="type">The type.</param>
        /// <param name="context">The context.</param>
        /// <param name="cultureInfo">The culture information.</param>
        /// <returns>System.Object.</returns>
        /// <exception cref="Siemens.Welrator.Evvaza.EVTALIO.UI.Common.Exceptions.ValueConversionException">Value
        /// conversion failed either due to incorrect value.</exception>
        /// <exception cref="ValueConversionException">Value conversion failed either due to range or format.</exception>
        private object ConvertValue(object value, Type type, ITypeDescriptorContext context, CultureInfo cultureInfo)
        {
            var converter = TypeDescriptor.GetConverter(type);
            try
            {
                // Null or empty input is rejected before conversion, so it never reaches the type
                // converter.
                if (string.IsNullOrEmpty(value?.ToString()))
                {
                    throw new ValueConversionException("Value conversion failed either due to incorrect value.");
                }

                // This overload parses with the caller's culture, while the two-argument overload
                // always uses the invariant culture.
                return converter.ConvertFromString(context, cultureInfo, value.ToString());
            }
            catch (Exception e)
                when (e.InnerException is OverflowException || e.InnerException is FormatException)
            {
                throw new ValueConversionException(
                    "Value conversion failed either due to range or format.",
                    e);
            }
        }

        /// <summary>
        /// Converts the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="type">The type.</param>
        /// <returns>System.Object.</returns>
        /// <exception cref="Siemens.Welrator.Evvaza.EVTALIO.UI.Common.Exceptions.ValueConversionException">Value
        /// conversion failed either due to incorrect value.</exception>
        /// <exception cref="ValueConversionException">Value conversion failed either due to range or format.</exception>
        private object ConvertValue(object value, Type type)
        {
            var converter = TypeDescriptor.GetConverter(type);
            try
            {
                if (string.IsNullOrEmpty(value?.ToString()))
                {
                    throw new ValueConversionException("Value conversion failed either due to incorrect value.");
                }

                // Parsing with the invariant culture means a dot is the only decimal separator
                // accepted here.
                return converter.ConvertFromInvariantString(value.ToString());
            }
            catch (Exception e)
                when (e.InnerException is OverflowException || e.InnerException is FormatException)
            {
                throw new
                    ValueConversionException(
                        "Value conversion failed either due to range or format.",
                        e);
            }
        }
    }

    /// <summary>
    /// Class DomainExtensionsFactory.
    /// </summary>
    internal class DomainExtensionsFactory
    {
        /// <summary>
        /// The singleton instance
        /// </summary>
        private static readonly Lazy<DomainExtensionsFactory> s_ExtensionsFactory
            = new Lazy<DomainExtensionsFactory>(() => { return new DomainExtensionsFactory(); });

        /// <summary>
        /// The value validator
        /// </summary>
        private IValueValidator m_ValueValidator;

        /// <summary>
        /// The value converter
        /// </summary>
        private IValueConverter m_ValueConverter;

        /// <summary>
        /// Prevents a default instance of the <see cref="DomainExtensionsFactory"/> class from being created.
        /// </summary>
        private DomainExtensionsFactory()
        {
        }

        /// <summary>
        ///    Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static DomainExtensionsFactory Instance => s_ExtensionsFactory.Value;

        /// <summary>
        ///     Gets the value validator.
        /// </summary>
        /// <value>The value validator.</value>
        public IValueValidator ValueValidator => this.m_ValueValidator ?? (this.m_ValueValidator = new ValueValidator());

        /// <summary>
        ///     Gets the value converter.
        /// </summary>
        /// <value>The value converter.</value>
        public IValueConverter ValueConverter => this.m_ValueConverter ?? (this.m_ValueConverter = new NumericValueConverter());
    }
}
