using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    /// <summary>
    /// Reads the values of the drive's writable parameters from the online drive. Copies of the
    /// symbols the drive delivered, holding the values read now, are kept by identification in
    /// <see cref="UploadedSymbols"/> (a download compares two of them); a symbol whose read failed
    /// is left out, and then <see cref="Success"/> is false.
    /// </summary>
    internal class Upload
    {
        internal Upload(int id, ISymbolReader reader, ISymbols symbols, LoadService loadService)
        {
            UploadedSymbols = new Dictionary<SymbolIdentification, Symbol>();
            if (reader == null || symbols == null)
            {
                return;
            }
            List<KeyValuePair<SymbolIdentification, Symbol>> toRead = symbols.getSymbols()
                .Where(entry => !entry.Value.SymbolDescription.ReadOnly).ToList();
            reader.readSync(toRead.Select(entry => entry.Value).ToList());
            Success = true;
            foreach (KeyValuePair<SymbolIdentification, Symbol> entry in toRead)
            {
                if (entry.Value.LastAccessResult == Symbol.SymbolAccessResult.Success && entry.Value.CurrentValue != null)
                {
                    UploadedSymbols[entry.Key] = new Symbol(null, true, entry.Value.SymbolDescription, entry.Value.DOId, entry.Value.ArrayIndex, entry.Value.Count)
                    {
                        CurrentValue = entry.Value.CurrentValue
                    };
                }
                else
                {
                    Success = false;
                }
            }
        }

        internal IDictionary<SymbolIdentification, Symbol> UploadedSymbols { get; }

        internal bool Success { get; }
    }
}
