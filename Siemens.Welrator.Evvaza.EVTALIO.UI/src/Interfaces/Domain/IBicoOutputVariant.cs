namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    /// <summary>
    /// Variable variant of a bico output (source).
    /// </summary>
    internal interface IBicoOutputVariant : IVariableVariant
    {
        /// <summary>
        /// Bit and address of the output's source.
        /// </summary>
        long Bit { get; }
        long Address { get; }
    }
}
