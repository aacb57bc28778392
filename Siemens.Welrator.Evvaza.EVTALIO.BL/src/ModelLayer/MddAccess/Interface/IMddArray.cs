using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface
{
    /// <summary>
    /// An item array of the device description; its elements are its child list.
    /// </summary>
    internal interface IMddArray : ISymbol
    {
    }
}
