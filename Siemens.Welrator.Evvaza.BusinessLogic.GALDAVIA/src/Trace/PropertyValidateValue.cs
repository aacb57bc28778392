/*
 * Supplies a value validator that accepts every input, ignoring the type context, culture and
 * error info it receives.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace {
    internal class PropertyValidateValue : IPropertyValidateValue {
        #region IPropertyValidateValue メンバ

        /// <summary>
        /// Implemented explicitly, so it can be called only through an IPropertyValidateValue
        /// reference.
        /// </summary>
        bool IPropertyValidateValue.ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, Automation.Basics.DataBinding.IErrorInfo errorInfo) {
            return true;
        }

        #endregion
    }
}
