/*
 * Checks a value typed into a parameter grid cell against the domain variant behind the row. It
 * clears the error info first and fills it with a state and message on failure. Inputs that cannot
 * be tied to a variant, and the placeholders --- and *, pass without checks. Bit-enumerated values
 * must parse as booleans, enumerations must match one of their members and BICO inputs always
 * pass. Everything else goes to the shared value validator, whose result is mapped to a localized
 * message.
 */
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Extensions;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions
{
    internal class PropertyValidateValue : IPropertyValidateValue
    {
        public bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            ResetErrorInfo(errorInfo);

            IPETypeDescriptorContext peContext = typeContext as IPETypeDescriptorContext;
            IPETypeDescriptorContext peContext2 = typeContext as IPETypeDescriptorContext;
            IDomainVariantContainer containerInfo = ((typeContext is IPETypeDescriptorContext) ? peContext2.PropertyAdapter.PropertyOwner : null) as IDomainVariantContainer;

            // A missing context, owner, error info or value counts as valid, not as an error.
            if (peContext == null || containerInfo == null || errorInfo == null || inputValue == null)
            {
                return true;
            }

            // The value is compared as invariant-culture text with surrounding white space
            // removed.
            string valueStr = System.Convert.ToString(inputValue, CultureInfo.InvariantCulture)?.Trim();

            if (ShouldSkipValidation(valueStr))
            {
                return true;
            }

            // DomainVariant must be an IVariableVariant; the cast throws otherwise.
            IVariableVariant variant = (IVariableVariant)containerInfo.DomainVariant;

            IArrayRootVariant arrayRootVariant = variant as IArrayRootVariant;
            if (arrayRootVariant != null)
            {
                // Array values are checked against element 0.
                variant = (IVariableVariant)arrayRootVariant[0];
            }

            if (variant.Parent is IBitEnumeratedVariant)
            {
                return ValidateAsBit(valueStr);
            }

            // An enumeration takes only its own values (its converter's standard values are exclusive), but its
            // combo box also takes typed text: a value outside them is refused as a range error is.
            if (variant is IEnumeratedVariant enumerated)
            {
                var values = enumerated.Children.Select(item => System.Convert.ToString(((IVariableVariant)item).Value, CultureInfo.InvariantCulture)).ToList();
                if (values.Contains(valueStr))
                {
                    return true;
                }

                errorInfo.ErrorState = ErrorState.ValueOutOfRange;
                // The message shows the first and last member values as the range.
                errorInfo.ErrorDescription = string.Format((string)new MultiLanguageString("Error_ValueOutOfRange", typeof(Resources.Resources)), values.FirstOrDefault(), values.LastOrDefault());
                return false;
            }

            // BICO inputs pass without checks.
            if (variant is IBicoInputVariant)
            {
                return true;
            }

            return Validate(variant, valueStr, errorInfo);
        }

        private bool Validate(IVariableVariant variant, string valueStr, IErrorInfo errorInfo)
        {
            ValidationResult isValid = DomainExtensionsFactory.Instance.ValueValidator.Validate(variant, valueStr);

            string errorStr;

            switch (isValid)
            {
                case ValidationResult.InvalidDataType:
                    errorStr = (string)new MultiLanguageString("Error_WrongDataType", typeof(Resources.Resources));
                    break;

                case ValidationResult.OutOfRange:
                case ValidationResult.GreaterThanMax:
                case ValidationResult.LessThanMin:
                    // Every range violation gives the same range message, filled with the
                    // variant's min and max.
                    errorStr = string.Format((string)new MultiLanguageString("Error_ValueOutOfRange", typeof(Resources.Resources)), variant.MinValue, variant.MaxValue);
                    break;

                default:
                    // Any other result, including success, counts as valid.
                    return true;
            }

            // A wrong data type is also reported with the ValueOutOfRange state; only the message
            // differs.
            errorInfo.ErrorState = ErrorState.ValueOutOfRange;
            errorInfo.ErrorDescription = errorStr;

            return false;
        }

        private bool ValidateAsBit(string valueStr)
        {
            // bool.TryParse accepts only true or false, in any letter case and with surrounding
            // white space, so 1 or 0 is rejected. No error text is set on this path.
            return bool.TryParse(valueStr, out _);
        }

        private bool ShouldSkipValidation(string valueStr)
        {
            return valueStr == "---" || valueStr == "*";
        }

        private void ResetErrorInfo(IErrorInfo errorInfo)
        {
            errorInfo.ErrorDescription = string.Empty;
            errorInfo.ErrorState       = ErrorState.None;
        }
    }
}
