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
        UNSIGNED_INTEGER,
        // The UI (005) names the same kinds thus.
        Enumerated = ENUMERATED,
        EnumeratedBit = BIT_ENUMERATED,
        // a bit of a status word (a bit-enumerated BICO output), as 005 shows the BO bits the BICO menu lists
        StatusWordBit = BIT_ENUMERATED,
    }
}
