/*
 * Creates MDD symbol and menu objects for one configuration object. The constructor gets a
 * variable accessor from an MddAccessorProvider and shares it with a SymbolTypeProvider and with
 * every symbol or menu built later. GetMddSymbol asks the type provider which kind of symbol a
 * name denotes and builds the matching wrapper. GetMddMenu also fetches a menu accessor.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.Helper;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.DL;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Factory
{
    internal class MddAccessFactory : IMddAccessFactory
    {
        private readonly IConfigObject m_ConfigObject;
        private readonly SymbolTypeProvider m_SymbolTypeProvider;
        private readonly DL.Interfaces.IMddVariableAccessor m_MddVariableAccessor;
        internal MddAccessFactory(IConfigObject configObject)
        {
            m_ConfigObject = configObject;
            m_MddVariableAccessor = (new MddAccessorProvider()).GetMddVariableAccessor();
            m_SymbolTypeProvider = new SymbolTypeProvider(m_MddVariableAccessor);
        }

        ISymbol? IMddAccessFactory.GetMddSymbol(string? symbolName)
        {
            // Each recognized SymbolType maps to one wrapper class. Any other result falls through
            // to null, so callers must handle a name that resolves to no known type.
            switch (m_SymbolTypeProvider.GetSymbolType(m_ConfigObject, symbolName))
            {
                case SymbolType.OUTPUT_bo:
                    return new MddBicoOutputBo(m_ConfigObject, symbolName, m_MddVariableAccessor);

                case SymbolType.OUTPUT_co:
                    return new MddBicoOutputCo(m_ConfigObject, symbolName, m_MddVariableAccessor);

                case SymbolType.INPUT_bi:
                    return new MddBicoInputBi(m_ConfigObject, symbolName, m_MddVariableAccessor);

                case SymbolType.INPUT_ci:
                    return new MddBicoInputCi(m_ConfigObject, symbolName, m_MddVariableAccessor);

                case SymbolType.VARIABLE:
                    return new MddVariable(m_ConfigObject, symbolName, m_MddVariableAccessor);

                case SymbolType.ITEM_ARRAY:
                    return new MddArray(m_ConfigObject, symbolName, m_MddVariableAccessor);
            }
            return null;
        }

        IMddMenu? IMddAccessFactory.GetMddMenu(string? menuName)
        {
            // A new provider and menu accessor are obtained on every call. The variable accessor,
            // by contrast, is created once in the constructor and reused.
            var mddMenuAccessor = (new MddAccessorProvider()).GetMddMenuAccessor();
            return new MddMenu(m_ConfigObject, menuName, m_MddVariableAccessor, mddMenuAccessor);
        }
    }
}
