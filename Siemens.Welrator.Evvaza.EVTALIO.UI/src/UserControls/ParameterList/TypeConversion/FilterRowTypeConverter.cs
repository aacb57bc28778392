/*
 * Serves the filter-row cells of the grid: it offers standard values from the cell's property
 * adapter and converts between plain strings and MultiLanguageString. Values pass through as text,
 * and nothing is parsed into other types here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion
{
    internal class FilterRowTypeConverter : TypeConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Standard values come from the adapter only when the context is an
            // IPETypeDescriptorContext whose adapter implements IStandardValueAdapter; otherwise
            // the base result is returned.
            var provider = context as IPETypeDescriptorContext;
            if (provider != null)
            {
                var adapter = provider.PropertyAdapter as IStandardValueAdapter;
                if (adapter != null)
                {
                    // Copies the adapter's enumeration into a list, because
                    // StandardValuesCollection takes an ICollection.
                    var list = new List<object>();

                    foreach (var item in adapter.GetStandardValues())
                    {
                        list.Add(item);
                    }

                    return new StandardValuesCollection(list);
                }
            }

            return base.GetStandardValues(context);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Reported as supported for every context, even when GetStandardValues falls back to
            // the base.
            return true;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Null converts to null for every destination type.
            if (value == null)
            {
                return null;
            }

            if (destinationType == typeof(string))
            {
                // Both targets are built from the value's ToString, so the shown text equals the
                // value's own string form.
                return value.ToString();
            }

            if (destinationType == typeof(MultiLanguageString))
            {
                return new MultiLanguageString(value.ToString());
            }

            // Other destination types give null rather than the base conversion.
            return null;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string) || destinationType == typeof(MultiLanguageString))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(MultiLanguageString) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A MultiLanguageString is returned as it is, while a string goes through the explicit
            // conversion to MultiLanguageString.
            object multiLanguageString = value as MultiLanguageString;
            if (!(value is MultiLanguageString))
            {
                // For a value that is neither, value as string is null, and that null is what gets
                // converted.
                multiLanguageString = (MultiLanguageString)(value as string);
            }

            // A null result hands the original value to the base converter, which throws
            // NotSupportedException for types it cannot handle.
            if (multiLanguageString == null)
            {
                multiLanguageString = base.ConvertFrom(context, culture, value);
            }

            return multiLanguageString;
        }
    }
}
