using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface
{
    /// <summary>
    /// A single variable of the device description.
    /// </summary>
    internal interface IMddVariable : ISymbol
    {
    }
}
