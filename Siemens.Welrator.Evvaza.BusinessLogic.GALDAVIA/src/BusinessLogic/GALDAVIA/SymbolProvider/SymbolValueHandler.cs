using System;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;



namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.SymbolProvider
{
    /// <summary>
    /// This class is responsible for handling the value of the symbols.
    /// It is used to to retrieve/set the current, default value of a symbol. 
    /// It also performs read sync and sets the value in to the online heap.  
    /// This class cannot be inherited.
    /// </summary>   
    internal class SymbolValueHandler : ISymbolValueHandler
    {
        /// <summary>
        /// Variable to hold Symbols
        /// </summary> 
        private ISymbols m_symbols;

        /// <summary>
        /// Variable for Symbol Reader
        /// </summary>
        private readonly ISymbolReader m_SymbolReader;

        /// <summary>
        /// SymbolValueHandler constructor
        /// </summary>
        /// <param name="symbols">symbols</param>
        /// <param name="symbolReader">symbol reader</param>
        /// <exception>If symbols or symbol reader are null</exception>
        public SymbolValueHandler(ISymbols symbols, ISymbolReader symbolReader)
        {
            // Both dependencies are required; a null fails construction at once instead of at the
            // first lookup.
            m_symbols = symbols ?? throw new ArgumentNullException("symbols", "Failed to retrieve ISymbols object for SymbolValueHandler!!");
            m_SymbolReader = symbolReader ?? throw new ArgumentNullException("symbolReader", "Failed to retrieve ISymbolReader object for SymbolValueHandler!!");
        }

        /// <see cref="ISymbolValueHandler.GetValue"/>
        object ISymbolValueHandler.GetValue(ushort DoId, ushort paramNumber)
        {
            Symbol temp = GetSymbol(DoId, paramNumber);
            return temp.CurrentValue;
        }

        /// <see cref="ISymbolValueHandler.SetValue"/>
        void ISymbolValueHandler.SetValue(ushort DoId, ushort paramNumber, object newvalue)
        {
            Symbol temp = GetSymbol(DoId, paramNumber);
            // This compares references, so a boxed value that is equal but a different instance is
            // still written.
            if (temp.CurrentValue != newvalue)
            {
                temp.CurrentValue = newvalue;
            }
        }

        /// <see cref="ISymbolValueHandler.GetDefaultValue"/>
        object ISymbolValueHandler.GetDefaultValue(ushort DoId, ushort paramNumber)
        {
            Symbol tempSymbol = GetSymbol(DoId, paramNumber);
            return tempSymbol.DefaultValue;
        }

        /// <see cref="ISymbolValueHandler.ReadSync"/>
        void ISymbolValueHandler.ReadSync(ushort doId, ushort paramNumber)
        {
            // Throws when the DO and parameter pair is unknown, before any read is tried.
            Symbol readSymbol = GetSymbol(doId, paramNumber);
            m_SymbolReader.readSync(readSymbol);
        }


        /// <summary>
        /// Get a Symbol, throws exception when there is no Symbol with given ID.
        /// </summary>
        /// <param name="DoId">DO id to get symbol object</param>
        /// <param name="paramNumber">Parameter number</param>
        /// <returns>Symbol with specified parameter ID and DO ID</returns>
        private Symbol GetSymbol(ushort DoId, ushort paramNumber)
        {
            // Unknown DO and parameter combinations throw instead of returning null, so callers
            // never get a null symbol.
            Symbol temp = m_symbols.getSymbol(DoId, paramNumber);
            if (temp == null)
            {
                throw new ArgumentNullException("Invalid DoId" + DoId.ToString() + "and paramNumber: " + paramNumber.ToString() + "combination");
            }

            return temp;
        }
    }
}
