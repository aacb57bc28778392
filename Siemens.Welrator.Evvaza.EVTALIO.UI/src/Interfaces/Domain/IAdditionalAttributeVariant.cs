using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    /// <summary>
    /// This interface provide additional information.
    /// </summary>
    internal interface IAdditionalAttributeVariant
    {
        /// <summary>
        /// Access level the variant needs in order to be shown.
        /// </summary>
        Common.AccessLevel AccessLevel { get; }
    }
}
