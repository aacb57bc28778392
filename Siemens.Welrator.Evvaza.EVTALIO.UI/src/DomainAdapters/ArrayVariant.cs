/*
 * Represents an array-style variant whose children come from the symbol's child list, each turned
 * into a domain variant by the injected factory with this array as its parent.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class ArrayVariant : NestedVariableVariantBase
    {
        public ArrayVariant(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory) : base(symbol, parent, variantFactory)
        {
        }

        protected override IList<IDomainVariant> GetChildren()
        {
            var childList = Symbol.GetChildList();
            IList<IDomainVariant> variants = new List<IDomainVariant>();
            // A null child list yields an empty list rather than null, so callers can enumerate
            // the result without a check.
            if (childList == null)
            {
                return variants;
            }

            foreach (var element in childList)
            {
                // Elements are added in the order the symbol's child list yields them.
                var childVariant = VariantFactory.Create(element, this);
                variants.Add(childVariant);
            }

            return variants;
        }
    }
}
