/*
 * Converts a boxed value in place to a requested primitive type and reports success through the
 * return value. ConvertTo handles exact type matches, object, the unsigned types and char, then
 * passes every other target to ConvertToSigned, which covers short, int, double, float and bool.
 * Each conversion turns the value into text with ToString and parses that text with the target
 * type's TryParse, so only text that is valid for that type converts. When a conversion fails,
 * value keeps its original content.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Helper.Converter
{
    using System;

    public class MddTypeConverter : IMddTypeConverter
    {
        /// <summary>
        /// The ConvertTo
        /// </summary>
        /// <param name="desiredType">The desiredType<see cref="Type"/></param>
        /// <param name="value">The value<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool IMddTypeConverter.ConvertTo(Type desiredType, ref object value)
        {
            // Stays false for a null value and for any target type neither method handles, such as
            // long or string; in those cases value is not touched.
            bool conversionSucceeded = false;

            if (value != null)
            {
                // An exact runtime type match, or object as the target, succeeds without replacing
                // value, so a boxed int asked for as int stays the same box.
                if (value.GetType() == desiredType || desiredType == typeof(object))
                {
                    conversionSucceeded = true;
                }
                else if (desiredType == typeof(ushort))
                {
                    // Parsing goes through the text form, so a boxed int 42 becomes ushort 42,
                    // while 70000 or -1 fails the range check of TryParse and returns false.
                    if (ushort.TryParse(value.ToString(), out ushort result))
                    {
                        value = result;
                        conversionSucceeded = true;
                    }
                }
                else if (desiredType == typeof(uint))
                {
                    if (uint.TryParse(value.ToString(), out uint result))
                    {
                        value = result;
                        conversionSucceeded = true;
                    }
                }
                else if (desiredType == typeof(byte))
                {
                    if (byte.TryParse(value.ToString(), out byte result))
                    {
                        value = result;
                        conversionSucceeded = true;
                    }
                }
                else if (desiredType == typeof(char))
                {
                    // char.TryParse accepts only a string of exactly one character, so "A"
                    // converts but "AB" fails, and so does the int 65 (text "65").
                    if (char.TryParse(value.ToString(), out char result))
                    {
                        value = result;
                        conversionSucceeded = true;
                    }
                }
                else if (desiredType == typeof(ulong))
                {
                    if (ulong.TryParse(value.ToString(), out ulong result))
                    {
                        value = result;
                        conversionSucceeded = true;
                    }
                }
                else if (ConvertToSigned(desiredType, ref value))
                {
                    conversionSucceeded = true;
                }
            }
            return conversionSucceeded;
        }

        /// <summary>
        /// The ConvertToSigned
        /// </summary>
        /// <param name="desiredType">The desiredType<see cref="Type"/></param>
        /// <param name="value">The value<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool ConvertToSigned(Type desiredType, ref object value)
        {
            bool conversionSucceeded = false;

            // Parsing uses the current culture, the same culture ToString used, so a double's text
            // form converts back; an int target rejects "3.5".
            if (desiredType == typeof(short))
            {
                if (short.TryParse(value.ToString(), out short result))
                {
                    value = result;
                    conversionSucceeded = true;
                }
            }
            else if (desiredType == typeof(int))
            {
                if (int.TryParse(value.ToString(), out int result))
                {
                    value = result;
                    conversionSucceeded = true;
                }
            }
            else if (desiredType == typeof(double))
            {
                if (double.TryParse(value.ToString(), out double result))
                {
                    value = result;
                    conversionSucceeded = true;
                }
            }
            else if (desiredType == typeof(float))
            {
                if (float.TryParse(value.ToString(), out float result))
                {
                    value = result;
                    conversionSucceeded = true;
                }
            }
            else if (desiredType == typeof(bool))
            {
                // bool.TryParse ignores case and surrounding whitespace, so "True" and "false"
                // convert but "1" and "yes" do not.
                if (bool.TryParse(value.ToString(), out bool result))
                {
                    value = result;
                    conversionSucceeded = true;
                }
            }
            // False for any type not listed here, which then also makes ConvertTo return false.
            return conversionSucceeded;
        }
    }
}
