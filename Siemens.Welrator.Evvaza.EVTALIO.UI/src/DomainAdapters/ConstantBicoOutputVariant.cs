/*
 * Stands in for a BICO output that is a fixed number rather than a parameter symbol. It uses that
 * number as its address, minimum, maximum, default and current value. It has no symbol, factory or
 * attributes, cannot be written, and takes its read-only state, validity and access level from its
 * parent. Its label and help are the displayed number, taken from the upper 16 bits of the
 * address.
 */
using System.Globalization;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class ConstantBicoOutputVariant : IBicoOutputVariant
    {
        public ConstantBicoOutputVariant(string constantValue, IDomainVariant parent)
        {
            // Throws if the text is not an integer in long range; the same text becomes Name and
            // VariantName, so "65536" yields the name "65536".
            Address = Convert.ToInt64(constantValue);
            Name = constantValue;
            Parent = parent;
            VariantName = new VariantName(Name);
        }

        #region IBicoOutputVariant

        public long Bit
        {
            get
            {
                return 0;
            }
        }

        public long Address { get; }

        #endregion

        #region IVariableVariant

        public IDomainVariantFactory VariantFactory
        {
            get
            {
                return null;
            }
        }

        public IDomainVariant Parent { get; set; }

        public SymbolType SymbolType
        {
            get
            {
                return SymbolType.Unknown;
            }
        }

        public VariantName VariantName { get; }

        public string Name { get; }

        public string Label
        {
            get
            {
                return GetDisplayValue();
            }
        }

        public string Help
        {
            get
            {
                return GetDisplayValue();
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return Parent.IsReadOnly;
            }
        }

        public bool IsValid
        {
            get
            {
                return Parent.IsValid;
            }
        }

        public IAdditionalAttributeVariant AdditionalAttributes
        {
            get
            {
                return null;
            }
        }

        public ISymbol Symbol
        {
            get
            {
                return null;
            }
        }

        public Type DataType
        {
            get
            {
                // Always typeof(long), since Address is a long.
                return Address.GetType();
            }
        }

        public string DisplayFormat
        {
            get
            {
                return null;
            }
        }

        public string EditFormat
        {
            get
            {
                return null;
            }
        }

        public string ParameterNumber
        {
            get
            {
                return VariantName.Name;
            }
        }

        public string Unit
        {
            get
            {
                return String.Empty;
            }
        }

        public object MaxValue
        {
            get
            {
                return Address;
            }
        }

        public object MinValue
        {
            get
            {
                return Address;
            }
        }

        public object DefaultValue
        {
            get
            {
                return Address;
            }
        }

        public object Value
        {
            get
            {
                return Address;
            }
            // Assignments are ignored, so the value always stays the constant address.
            set
            {
            }
        }

        /// <summary>
        /// The cast fails unless the parent is an IVariableVariant; the BicoInputVariant instances
        /// that create these constants qualify.
        /// </summary>
        public AccessLevel AccessLevel
        {
            get
            {
                return ((IVariableVariant)Parent).AccessLevel;
            }
        }

        public string GetDisplayValue(object value = null)
        {
            // Only bits 16 to 31 are shown, so address 65536 displays as 1 and address 0 as 0.
            long displayAddress = ((Address >> 16) & 0xffff);

            // For optional BICO list parents the number is scaled to a percentage, so 65536 shows
            // as "100%".
            if (Parent.SymbolType == SymbolType.MddMenuParameterOptionalBicoList)
            {
                return String.Format("{0}%", displayAddress * 100);
            }

            return displayAddress.ToString(CultureInfo.InvariantCulture);
        }

        public object GetDeviceValue(object displayValue = null)
        {
            return Value;
        }

        public IResult SetValue(object newValue)
        {
            // Constants have no writable target, so any write attempt throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
