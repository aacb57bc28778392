namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration
{
    /// <summary>
    /// The order sets the numeric values.
    /// </summary>
    public enum SymbolSubType
    {
        NONE,
        // As specified in Profidrive standard (enum = bitEnum)
        ENUMERATED,
        BIT_ENUMERATED,
        FLOAT,
        UNSIGNED_INTEGER
    }
}
