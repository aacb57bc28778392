using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base
{
    /// <summary>
    /// Class VariableVariantBase.
    /// </summary>
    /// <seealso cref="DomainVariantBase" />
    /// <seealso cref="IVariableVariant" />
    internal class VariableVariantBase : DomainVariantBase, IVariableVariant
    {
        #region Member Variables

        /// <summary>
        /// The additional attributes
        /// </summary>
        private IAdditionalAttributeVariant m_AdditionalAttributes;

        #endregion Member Variables

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableVariantBase" /> class.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="variantFactory">The variant factory.</param>
        public VariableVariantBase(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory)
            : base(parent, variantFactory)
        {
            this.Symbol = symbol;
            // VariantName throws on a null or empty symbol name, so every wrapped symbol needs a
            // name.
            this.VariantName = new VariantName(symbol.Name);
        }

        #endregion Construction and Destruction

        #region Properties

        /// <summary>
        /// Gets the symbol.
        /// </summary>
        /// <value>The symbol.</value>
        public ISymbol Symbol { get; }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public Type DataType => Symbol.DataType;

        /// <summary>
        /// Gets the display format.
        /// </summary>
        /// <value>The display format.</value>
        public string DisplayFormat => Symbol.DisplayFormat;

        /// <summary>
        /// Gets the edit format.
        /// </summary>
        /// <value>The edit format.</value>
        public string EditFormat => Symbol.EditFormat;

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public override SymbolType SymbolType => Symbol.SymbolType;

        /// <summary>
        /// Gets the parameter name.
        /// </summary>
        /// <value>The name of the parameter.</value>
        public override VariantName VariantName { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public override string Name => Symbol.Name;

        /// <summary>
        /// Gets the label.
        /// </summary>
        /// <value>The label.</value>
        public override string Label => Symbol.Label;

        /// <summary>
        /// Gets the help.
        /// </summary>
        /// <value>The help.</value>
        public override string Help => Symbol.Help;

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        /// <value>The name of the parameter.</value>
        public virtual string ParameterNumber
        {
            get
            {
                // Names without a parameter number show the raw symbol name instead of an empty
                // formatted string.
                if (this.VariantName.Number > 0)
                {
                    return this.VariantName.Format(VariantFormat.ParameterNumber);
                }

                return this.Name;
            }
        }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <value>The unit.</value>
        public string Unit => Symbol.Unit;

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        /// <value>The maximum value.</value>
        public object MaxValue => Symbol.MaxValue;

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        /// <value>The minimum value.</value>
        public object MinValue => Symbol.MinValue;

        /// <summary>
        /// Gets the default value.
        /// </summary>
        /// <value>The default value.</value>
        public virtual object DefaultValue => Symbol.DefaultValue;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public virtual object Value
        {
            get
            {
                return Symbol.CurrentValue;
            }
            set
            {
                Symbol.SetValue(value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public override bool IsReadOnly
        {
            get
            {
                // Parameters named with the "_r" marker are always read-only, whatever the symbol
                // itself reports.
                if (this.VariantName.Number > 0 && this.VariantName.IsRParameter)
                {
                    return true;
                }

                return Symbol.IsReadOnly;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public override bool IsValid => Symbol.Validity;

        /// <summary>
        /// Gets the access level.
        /// </summary>
        /// <value>The access level.</value>
        public virtual AccessLevel AccessLevel => this.AdditionalAttributes?.AccessLevel ?? AccessLevel.None;

        /// <summary>
        /// Gets the additional attributes.
        /// </summary>
        /// <value>The additional attributes.</value>
        public override IAdditionalAttributeVariant AdditionalAttributes
        {
            get
            {
                // The wrapper is created once and cached; if the symbol has no attributes this
                // stays null and is checked again on every access.
                if (m_AdditionalAttributes == null && Symbol.AdditionalAttributes != null)
                {
                    m_AdditionalAttributes = new AdditionalAttributeVariant(Symbol.AdditionalAttributes);
                }

                return m_AdditionalAttributes;
            }
        }

        #endregion Properties

        #region Public Methods and Operators

        /// <summary>
        /// Gets the display value.
        /// </summary>
        /// <param name="deviceValue">The symbol value.</param>
        /// <returns>System.String.</returns>
        public virtual string GetDisplayValue(object deviceValue = null)
        {
            // A null device value returns null, and an empty display format returns the plain
            // ToString text.
            string value = deviceValue != null ? deviceValue.ToString() : null;

            var displayFormat = DisplayFormat;
            if (string.IsNullOrEmpty(displayFormat) || deviceValue == null)
            {
                return value;
            }

            if (displayFormat == "X")
            {
                // Values already shown as hex text are kept as they are; otherwise they are
                // rendered in upper-case hex, for example 255 becomes "0xFF".
                value = deviceValue.ToString().StartsWith("0x") ? deviceValue.ToString() : $"0x{deviceValue:X}";
            }
            else if (displayFormat == "c")
            {
                value = System.Convert.ToChar(deviceValue).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                // Any other format is expected to hold a dot followed by a digit count, for
                // example "%.2f" gives "{0:F2}" and 1.5 shows as "1.50"; a format without a dot
                // throws here.
                var str = displayFormat.Split('.')[1];
                // The culture is passed as a format argument, so the outer call formats with the
                // current thread culture.
                value = string.Format(string.Format("{{0:F{0}}}", str[0]), deviceValue, CultureInfo.CurrentCulture);
            }

            return value;
        }

        /// <summary>
        /// Gets the device value.
        /// </summary>
        /// <param name="displayValue">The display value.</param>
        /// <returns>System.Object.</returns>
        public virtual object GetDeviceValue(object displayValue = null)
        {
            if (displayValue == null)
            {
                return null;
            }

            object value = displayValue;
            string str = displayValue.ToString();

            // Hex text is only turned back into a number when the edit format asks for hex and the
            // text starts with a lower-case "0x".
            if (this.EditFormat != null && this.EditFormat.Contains("X")
                && Regex.IsMatch(str, "^(0x)[A-Fa-f0-9]+$"))
            {
                // The result is always a uint, whatever the parameter's data type is.
                value = System.Convert.ToUInt32(str, 16);
            }

            return value;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <returns>Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling.IResult  </returns>
        public virtual IResult SetValue(object newValue)
        {
            return Symbol.SetValue(newValue);
        }

        #endregion Public Methods and Operators
    }
}
