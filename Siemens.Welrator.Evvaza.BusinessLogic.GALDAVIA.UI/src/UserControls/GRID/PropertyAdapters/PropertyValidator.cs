/*
 * Checks text typed into a traversing block grid cell, first against a format rule chosen by the
 * column's property name and then against the min and max of the parameter symbol. ValidateValue
 * resets the error info, remembers the culture, sets InputRegex and calls NumberValidator.
 * NumberValidator runs the range check only if the format check passes. Both checks write their
 * verdict into the error info, whose final state is the result. Property names without a rule pass
 * unchecked.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters
{
    internal class PropertyValidator : IPropertyValidateValue
    {
        private readonly Symbol m_Symbol;
        private readonly string m_PropertyName;
        private CultureInfo m_CultureInfo;

        internal string InputRegex { get; set; }

        internal PropertyValidator(Symbol symbol, string propertyName)
        {
            m_Symbol = symbol;
            m_PropertyName = propertyName;
        }

        public bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext,
            CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            ResetErrorInfo(errorInfo);
            m_CultureInfo = cultureInfo;
            switch (m_PropertyName)
            {
                case "Parameter":
                case "Position":
                    // The value may have an optional sign followed by one to ten digits, e.g.
                    // "-250" passes but "2.5" does not.
                    InputRegex = "^[+-]?\\d{1,10}$";
                    return NumberValidator(inputValue, errorInfo);

                case "Acceleration":
                case "Deceleration":
                    // Unsigned number with an optional fraction using the given culture's
                    // decimal separator, e.g. "2,5" passes under a culture using a comma.
                    InputRegex = "^[0-9]\\d*(" + Regex.Escape(cultureInfo.NumberFormat.NumberDecimalSeparator) + "\\d+)?$";
                    return NumberValidator(inputValue, errorInfo);

                case "Velocity":
                    // The value must be one to ten digits with no sign, so "-5" fails the format
                    // check.
                    InputRegex = "^\\d{1,10}$";
                    return NumberValidator(inputValue, errorInfo);
            }
            return true;
        }

        /// <summary>
        /// Normalises zero-padded text. An all-zero text such as "000" becomes "0". Any text
        /// containing a character other than 1 to 9, such as "0042", has its leading zeros trimmed
        /// to "42". Otherwise value stays -1 and the result is false, e.g. for "123".
        /// </summary>
        internal bool InternalValidateValue(object inputValue, out object value)
        {
            var regexLeadingZero = new Regex("^[0]+$");

            var regexNotContainingZero = new Regex(@"[^1-9]+");
            value = -1;

            if (regexLeadingZero.IsMatch(Convert.ToString(inputValue)))
            {
                var tempValue = Convert.ToString(inputValue);
                // TrimStart leaves an empty string for "000", and PadLeft(1, '0') restores a
                // single zero.
                tempValue = tempValue.TrimStart('0').PadLeft(1, '0');
                value = tempValue;
                return true;
            }
            if (regexNotContainingZero.IsMatch(Convert.ToString(inputValue)))
            {
                var tempValue = Convert.ToString(inputValue);
                tempValue = tempValue.TrimStart('0');
                value = tempValue;
                return true;
            }
            return false;
        }

        internal virtual decimal GetSymbolMinValue()
        {
            // Convert.ToDecimal gives 0 for null, so without a symbol both bounds are 0.
            return Convert.ToDecimal(m_Symbol?.MinValue);
        }

        internal virtual decimal GetSymbolMaxValue()
        {
            return Convert.ToDecimal(m_Symbol?.MaxValue);
        }

        private bool NumberValidator(object inputValue, IErrorInfo errorInfo)
        {
            if (ValidateInputFormat(inputValue, errorInfo)) { ValidateRange(inputValue, errorInfo); }
            // The result is read back from the error info rather than from the checks' return
            // values.
            return errorInfo.ErrorState.Equals(ErrorState.Ok);
        }

        private bool ValidateInputFormat(object inputValue, IErrorInfo errorInfo)
        {
            // The input is formatted with the same culture the rule was built from, so a decimal
            // value carries the separator the pattern expects.
            var validValue = Regex.IsMatch
                                 (Convert.ToString(inputValue, m_CultureInfo ?? CultureInfo.CurrentCulture), InputRegex);
            if (validValue)
            {
                errorInfo.ErrorDescription = string.Empty;
                errorInfo.ErrorState = ErrorState.Ok;
                return true;
            }

            errorInfo.ErrorDescription = string.Format(new MultiLanguageString("Text_NotInFormat", typeof(Resources.V90PNResources)).ToString());
            errorInfo.ErrorState = ErrorState.DataError;
            return false;
        }

        internal void ValidateRange(object value, IErrorInfo errorInfo)
        {
            var minValue = GetSymbolMinValue();
            var maxValue = GetSymbolMaxValue();
            // Converted with the culture passed to ValidateValue, matching the decimal separator the format rule
            // was built from.
            var tmpValue = Convert.ToDecimal(value, m_CultureInfo ?? CultureInfo.CurrentCulture);
            // The error is set first and cleared only when the value lies in range. For example,
            // with bounds 0 and 100, the value 150 leaves the out-of-range error in place and 100
            // clears it.
            errorInfo.ErrorDescription = string.Format(new MultiLanguageString("Text_OutOfRange", typeof(Resources.V90PNResources)).ToString(), minValue, maxValue);
            errorInfo.ErrorState = ErrorState.DataError;
            if (tmpValue < minValue || tmpValue > maxValue)
            {
                return;
            }
            errorInfo.ErrorDescription = string.Empty;
            errorInfo.ErrorState = ErrorState.Ok;
        }

        private void ResetErrorInfo(IErrorInfo errorInfo)
        {
            if (errorInfo != null)
            {
                //Reset Error State
                errorInfo.ErrorDescription = string.Empty;
                errorInfo.ErrorState = ErrorState.Ok;
            }
        }
    }
}
