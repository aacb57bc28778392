/*
 * Represents a binary-input Bico symbol. It reports its type as INPUT_bi, and when asked for
 * connection targets it reads the mnu_BICO_BO menu through an MddAccessFactory built on the stored
 * config object, keeping the symbols whose data type is not float.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
    internal class MddBicoInputBi : MddBico
    {
        /// <summary>
        /// Held so that GetConnectableBicos can build its own MddAccessFactory for the same config
        /// object.
        /// </summary>
        private readonly IConfigObject m_ConfigObject;

        internal MddBicoInputBi
            (IConfigObject configObject,
            string bicoName,
            IMddVariableAccessor mddVariableAccessor)
            : base(configObject, bicoName, mddVariableAccessor)
        { 
            m_ConfigObject = configObject; 
        }

        internal override SymbolType GetSymbolType() => SymbolType.INPUT_bi;

        /// <summary>
        /// Lists the outputs this binary input can connect to. Returns null unless the Bico
        /// attribute is exactly "INPUT bi".
        /// </summary>
        internal override IList<ISymbol> GetConnectableBicos()
        {
            var bicoAddtAttr = ((ISymbol)this).AdditionalAttributes;
            // A new factory is made on each call, so menu results are not cached between calls.
            IMddAccessFactory fc2SymbolFactory = new MddAccessFactory(m_ConfigObject);

            IList<ISymbol> connectableBicos = null;
            if (bicoAddtAttr.Bico == "INPUT bi")
            {
                var foundBicos = fc2SymbolFactory.GetMddMenu("mnu_BICO_BO").GetSymbols();
                // When the attribute matches, the result is a list, empty if the menu has only
                // float symbols.
                connectableBicos = new List<ISymbol>();
                foreach (var symbol in foundBicos)
                {
                    // Float outputs are left out of the binary output menu.
                    if (symbol.DataType != typeof(float))
                    {
                        connectableBicos.Add(symbol);
                    }
                }
            }
            return connectableBicos;
        }
    }
}
