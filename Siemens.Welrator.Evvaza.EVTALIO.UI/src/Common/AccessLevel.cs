namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    /// <summary>
    /// Access levels of the parameter list.
    /// </summary>
    public enum AccessLevel
    {
        /// <summary>
        /// The numeric values are part of the contract and must stay as they are; None is placed
        /// above every real level.
        /// </summary>
        L0Unused = 0,
        L1Standard = 1,
        L2Unused = 2,
        L3Expert = 3,
        L4Service = 4,
        L5Factory = 5,
        None = 6
    }
}
