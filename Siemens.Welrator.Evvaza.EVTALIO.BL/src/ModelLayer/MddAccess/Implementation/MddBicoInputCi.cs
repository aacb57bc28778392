/*
 * Models a BICO connector input of type ci and finds the connector outputs it may be linked to.
 * GetConnectableBicos reads candidates from the "mnu_BICO_CO" menu of the same config object and
 * keeps those whose data type fits this input according to IsValidType.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
    internal class MddBicoInputCi : MddBico
    {
        private readonly IConfigObject m_ConfigObject;

        internal MddBicoInputCi
            (IConfigObject configObject,
                string bicoName,
                IMddVariableAccessor mddVariableAccessor)
                : base(configObject, bicoName, mddVariableAccessor)
        { m_ConfigObject = configObject; }

        internal override SymbolType GetSymbolType()
        {
            return SymbolType.INPUT_ci;
        }

        internal override IList<ISymbol> GetConnectableBicos()
        {
            // Returns null, not an empty list, unless this symbol's Bico attribute is exactly
            // "INPUT ci".
            var bicoAddtAttr = ((ISymbol)this).AdditionalAttributes;
            IList<ISymbol> connectableBicos = null;
            // A new MddAccessFactory is built on each call, from the config object stored in the
            // constructor.
            IMddAccessFactory fc2SymbolFactory = new MddAccessFactory(m_ConfigObject);
            if (bicoAddtAttr.Bico == "INPUT ci")
            {
                var foundConnectableBicos = fc2SymbolFactory.GetMddMenu("mnu_BICO_CO").GetSymbols();
                connectableBicos = new List<ISymbol>();
                foreach (var x in foundConnectableBicos)
                {
                    if (IsValidType(x))
                    {
                        connectableBicos.Add(x);
                    }
                }
            }
            return connectableBicos;
        }


        /// <summary>
        /// Only OUTPUT_co candidates can match. For parameter 2050, only ushort sources are
        /// accepted. Inputs of type ushort, int or uint accept any of six numeric source types,
        /// float inputs accept only float, and any other input type matches nothing. For example, a
        /// uint input matches a float source, but a float input does not match an int source.
        /// </summary>
        private bool IsValidType(ISymbol symbol)
        {
            var symbolType = ((ISymbol) this).DataType;
            var pNumber = ((ISymbol) this).ParamNumber;
            var toFindDataType = symbol.DataType;
            if (symbol.SymbolType == SymbolType.OUTPUT_co)
            {
                if (pNumber == 2050)
                {
                    return toFindDataType == typeof(ushort);
                }
                else if (symbolType == typeof(ushort) ||
                         symbolType == typeof(int) ||
                         symbolType == typeof(uint))
                {
                    return (toFindDataType == typeof(ushort) ||
                            toFindDataType == typeof(short) ||
                            toFindDataType == typeof(uint) ||
                            toFindDataType == typeof(int) ||
                            toFindDataType == typeof(float) ||
                            toFindDataType == typeof(byte));
                }
                else if (symbolType == typeof(float))
                {
                    return toFindDataType == typeof(float);
                }
            }
            return false;
        }
    }
}
