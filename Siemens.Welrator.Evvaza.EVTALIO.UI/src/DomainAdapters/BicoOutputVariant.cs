/*
 * Adapts a BICO output symbol, building display text of the form parameter number, optional bit
 * suffix, output kind and label, and exposing the bit and address from the IMddBico view of the
 * symbol.
 */
using System;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class BicoOutputVariant : VariableVariantBase, IBicoOutputVariant
    {
        public BicoOutputVariant(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory) : base(symbol, parent, variantFactory)
        {
        }

        public override string GetDisplayValue(object deviceValue = null)
        {
            string units;
            string bitString;
            var label = Label;
            // Only a binary output that is a status word bit gets the ".bit" suffix, the "CO/BO"
            // kind and the bit's enumerated name appended to the label.
            if (SymbolType == SymbolType.MddMenuParameterBiOutput && Symbol.SymbolSubType == SymbolSubType.StatusWordBit)
            {
                bitString = string.Format(".{0}", Bit);
                units = "CO/BO";
                // The bit index becomes a single-bit mask used as the enumeration key; for
                // example, Bit 3 gives 2^3 = 8, which is looked up under the invariant-culture
                // string "8".
                ulong mask = Convert.ToUInt64(Math.Pow(2, Bit));
                string rawLabel = Symbol.GetEnumeratedChildren()[mask.ToString(System.Globalization.CultureInfo.InvariantCulture)];
                // Only the text before any '[' is kept, which drops the bracketed value list that
                // bit labels may carry.
                string enumLabel = new BitEnumeratedItem(mask, rawLabel, this).Label.Split('[').First().Trim();
                label += ": " + enumLabel;
            }
            else
            {
                bitString = string.Empty;
                units = SymbolType == SymbolType.MddMenuParameterCo ? "CO" : "BO";
            }
            string displayText = ParameterNumber + bitString + " " + units + ": " + label;

            return displayText;
        }

        public long Bit
        {
            get
            {
                return ((IMddBico)Symbol).Bit;
            }
        }

        public long Address
        {
            get
            {
                return ((IMddBico)Symbol).Address;
            }
        }
    }
}
