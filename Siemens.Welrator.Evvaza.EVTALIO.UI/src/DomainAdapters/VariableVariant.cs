using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;

// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    /// <summary>
    /// Class VariableVariant.
    /// </summary>
    /// <seealso cref="VariableVariantBase"/>
    internal class VariableVariant : VariableVariantBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariableVariant"/> class.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="variantFactory">The variant factory.</param>
        public VariableVariant(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory)
            : base(symbol, parent, variantFactory)
        {
        }
    }
}
