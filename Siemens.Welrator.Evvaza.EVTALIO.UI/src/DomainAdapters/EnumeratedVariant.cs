/*
 * Adapts an enumerated parameter whose children are EnumeratedItem entries built from the symbol's
 * key-to-text map, and turns a device value into display text by matching it against those keys.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class EnumeratedVariant : NestedVariableVariantBase, IEnumeratedVariant
    {
        public EnumeratedVariant(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory) : base(symbol, parent, variantFactory)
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
                list.Add(new EnumeratedItem(keyValuePair.Key, keyValuePair.Value, this));
            }

            return list;
        }

        public override string GetDisplayValue(object deviceValue = null)
        {
            if (deviceValue == null)
            {
                return string.Empty;
            }

            string displayValue = deviceValue.ToString();

            // Look up the display value from the value
            foreach (IVariableVariant child in Children)
            {
                // Matching is an exact string comparison of the key with the value's ToString, so
                // device value 2 matches key "2" but not "02"; the first match wins.
                if (child.Value.ToString() == displayValue)
                {
                    return child.Label;
                }
            }

            // With no match, the raw value text is shown, so unknown values still display.
            return displayValue;
        }
    }
}
