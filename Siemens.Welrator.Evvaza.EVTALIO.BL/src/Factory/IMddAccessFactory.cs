/*
 * Looks up MDD model items by name: a symbol through GetMddSymbol and a menu through GetMddMenu.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Factory
{
    public interface IMddAccessFactory
    {
        ISymbol GetMddSymbol(string symbolName);

        IMddMenu GetMddMenu(string menuName);
    }
}
