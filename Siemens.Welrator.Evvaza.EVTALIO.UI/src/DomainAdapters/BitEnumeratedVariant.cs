/*
 * Adapts a bit-enumerated parameter. Its children are one BitEnumeratedItem per enumeration key
 * that parses as an unsigned number. Its values are normalized to ulong, and it shows and reads
 * them as hexadecimal text with an "H" suffix.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

using CultureInfo = System.Globalization.CultureInfo;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class BitEnumeratedVariant : NestedVariableVariantBase, IBitEnumeratedVariant
    {
        public BitEnumeratedVariant(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory) : base(symbol, parent, variantFactory)
        {
        }

        protected override IList<IDomainVariant> GetChildren()
        {
            IList<IDomainVariant> list = new List<IDomainVariant>();
            var dict = Symbol.GetEnumeratedChildren();
            if (dict == null)
            {
                return list;
            }

            foreach (var keyValuePair in dict)
            {
                ulong key;
                // Keys that are not unsigned decimal numbers are skipped, so such entries never
                // appear as children.
                if (ulong.TryParse(keyValuePair.Key, out key))
                {
                    list.Add(new BitEnumeratedItem(key, keyValuePair.Value, this));
                }
            }

            return list;
        }

        public override object Value
        {
            get
            {
                return GetTypedValue(base.Value);
            }
        }

        public override object DefaultValue
        {
            get
            {
                return GetTypedValue(base.DefaultValue);
            }
        }

        public override string GetDisplayValue(object deviceValue = null)
        {
            if (deviceValue == null)
            {
                return string.Empty;
            }

            // Formats as uppercase hex with an H suffix, e.g. 26 becomes "1AH".
            return string.Format("{0:X}H", deviceValue);
        }

        public override object GetDeviceValue(object displayValue = null)
        {
            if (displayValue == null)
            {
                return null;
            }

            string rawValue = displayValue.ToString();
            rawValue = rawValue.TrimEnd('H');
            // Trailing 'H' characters are stripped and the rest is read in base 16, so "1AH" gives
            // 26 as a long, not a ulong.
            return System.Convert.ToInt64(rawValue, 16);
        }

        /// <summary>
        /// Round-trips through the string form so any numeric or string base value becomes a ulong;
        /// BitEnumeratedItem casts the parent's value to ulong and relies on this.
        /// </summary>
        protected object GetTypedValue(object value) => ulong.Parse(value.ToString());
    }
}
