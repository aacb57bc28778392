using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    /// <summary>
    /// Variable variant of a bico input (sink).
    /// </summary>
    internal interface IBicoInputVariant : IVariableVariant
    {
        /// <summary>
        /// Returns the bico output this input is connected to.
        /// </summary>
        IBicoOutputVariant GetConnectedBico();

        /// <summary>
        /// Returns the preferred bico outputs for this input.
        /// </summary>
        IList<IBicoOutputVariant> GetPreferredBicos();

        /// <summary>
        /// Returns all bico outputs which can be connected to this input.
        /// </summary>
        IList<IBicoOutputVariant> GetConnectableBicos();
    }
}
