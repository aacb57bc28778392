/*
 * Menu node of the MDD tree. It has a name, a label and an access string, plus a settable
 * SymbolType, submenus and symbols.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface
{
    public interface IMddMenu
    {
        string Name { get; }

        string Label { get; }

        string Access { get; }

        SymbolType SymbolType { get; set; }

        IList<IMddMenu> GetMenus();

        IList<ISymbol> GetSymbols();
    }
}
