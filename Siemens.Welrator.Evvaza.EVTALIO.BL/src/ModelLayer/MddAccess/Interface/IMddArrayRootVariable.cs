/*
 * A symbol that owns array element children, which are added one at a time through AddChild.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface
{
    internal interface IMddArrayRootVariable : ISymbol
    {
        void AddChild(ISymbol child);
    }
}
