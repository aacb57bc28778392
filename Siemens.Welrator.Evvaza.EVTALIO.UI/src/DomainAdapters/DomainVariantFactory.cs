using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using BL_Factory = Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    /// <summary>
    /// Class DomainVariantFactory.
    /// </summary>
    /// <seealso cref="Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain.IDomainVariantFactory" />
    internal class DomainVariantFactory : IDomainVariantFactory
    {
        /// <summary>
        /// The mdd access factory
        /// </summary>
        private readonly BL_Factory.IMddAccessFactory m_Factory;

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainVariantFactory"/> class.
        /// </summary>
        /// <param name="factory">The factory.</param>
        public DomainVariantFactory(BL_Factory.IMddAccessFactory factory)
        {
            m_Factory = factory;
        }

        /// <summary>
        /// Gets the variable.
        /// </summary>
        /// <param name="variableName">Name of the variable.</param>
        /// <returns>IDomainVariant.</returns>
        IDomainVariant IDomainVariantFactory.GetVariable(string variableName)
        {
            // A null symbol from the access factory flows through Create and yields null, so
            // callers must handle a missing variable.
            var symbol = m_Factory.GetMddSymbol(variableName);
            return ((IDomainVariantFactory)this).Create(symbol, null);
        }

        /// <summary>
        /// Gets the menu.
        /// </summary>
        /// <param name="menuName">Name of the menu.</param>
        /// <returns>IDomainVariant.</returns>
        IDomainVariant IDomainVariantFactory.GetMenu(string menuName)
        {
            // A missing menu likewise yields null rather than an exception.
            var mddMenu = m_Factory.GetMddMenu(menuName);
            return ((IDomainVariantFactory)this).Create(mddMenu, null);
        }

        /// <summary>
        /// Creates the specified symbol.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <param name="parent">The parent.</param>
        /// <returns>IDomainVariant.</returns>
        IDomainVariant IDomainVariantFactory.Create(ISymbol symbol, IDomainVariant parent)
        {
            // Symbol types not listed below fall through the switch and also produce null, so
            // unknown or new symbol types are silently dropped rather than failing.
            IDomainVariant variantType = null;

            if (symbol == null)
            {
                return variantType;
            }

            switch (symbol.SymbolType)
            {
                // Plain variables and BICO outputs share the variable path, where the subtype then
                // picks the enumerated, bit-enumerated or plain adapter.
                case SymbolType.Variable:
                case SymbolType.BicoOutput:
                case SymbolType.BicoBiDirectional:
                    variantType = this.CreateVariable(symbol, parent);
                    break;

                // Array elements get their own adapter here; grouping of named array elements
                // under a common root happens later in MenuVariant.GetChildren.
                case SymbolType.ArrayElement:
                    variantType = new ArrayVariant(symbol, parent, this);
                    break;

                // BICO inputs, including the bidirectional input form, are wrapped as input
                // variants.
                case SymbolType.BicoInput:
                case SymbolType.BicoBiDirectionalInput:
                    variantType = new BicoInputVariant(symbol, parent, this);
                    break;
            }

            return variantType;
        }

        /// <summary>
        /// Creates the BICO variant.
        /// </summary>
        /// <param name="bicoSymbol">The BICO symbol.</param>
        /// <param name="parent">The parent.</param>
        /// <returns>IDomainVariant.</returns>
        public IDomainVariant Create(IMddBico bicoSymbol, IDomainVariant parent)
        {
            // This overload takes a BICO symbol and only ever builds output adapters; any other
            // BICO type returns null.
            IDomainVariant variantType = null;

            if (bicoSymbol == null)
            {
                return variantType;
            }

            var symbolType = bicoSymbol.SymbolType;
            if (symbolType == SymbolType.BicoOutput || symbolType == SymbolType.BicoBiDirectional)
            {
                variantType = new BicoOutputVariant(bicoSymbol, parent, this);
            }

            return variantType;
        }

        /// <summary>
        /// Creates the specified menu.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="parent">The parent.</param>
        /// <returns>IDomainVariant.</returns>
        IDomainVariant IDomainVariantFactory.Create(IMddMenu menu, IDomainVariant parent)
        {
            // A null menu yields null instead of an empty menu adapter.
            return menu != null ? new MenuVariant(menu, parent, this) : null;
        }

        /// <summary>
        /// Creates the variable.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <param name="parent">The parent.</param>
        /// <returns>IDomainVariant.</returns>
        private IDomainVariant CreateVariable(ISymbol symbol, IDomainVariant parent)
        {
            IDomainVariant variantType;
            // Any subtype other than the two enumerated kinds falls back to the plain variable
            // adapter.
            switch (symbol.SymbolSubType)
            {
                case SymbolSubType.Enumerated:
                    variantType = new EnumeratedVariant(symbol, parent, this);
                    break;

                case SymbolSubType.EnumeratedBit:
                    variantType = new BitEnumeratedVariant(symbol, parent, this);
                    break;

                default:
                    variantType = new VariableVariant(symbol, parent, this);
                    break;
            }

            return variantType;
        }
    }
}
