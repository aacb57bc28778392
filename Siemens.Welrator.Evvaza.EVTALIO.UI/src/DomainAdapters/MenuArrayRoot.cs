/*
 * Acts as the root of a menu array, reporting the parameter number without its index part and
 * taking its label from element 0.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class MenuArrayRoot : ArrayVariant, IArrayRootVariant
    {
        public MenuArrayRoot(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory) : base(symbol, parent, variantFactory)
        {
        }

        public override string ParameterNumber
        {
            get
            {
                var paramNum = base.ParameterNumber;
                if (!string.IsNullOrEmpty(paramNum))
                {
                    // Everything from the first '[' on is cut, so "p100[0]" becomes "p100";
                    // numbers without '[' pass through unchanged.
                    var pos = paramNum.IndexOf('[');
                    if (-1 != pos)
                    {
                        paramNum = paramNum.Substring(0, pos);
                    }
                }

                return paramNum;
            }
        }

        public override string Label
        {
            get
            {
                return this[0].Label;
            }
        }
    }
}
