namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration
{
    /// <summary>
    /// The order sets the numeric values, so add new kinds at the end.
    /// </summary>
    public enum SymbolType
    {
        UNKNOWN,
        MENU,
        VARIABLE,
        ITEM_ARRAY,
        INPUT_bi,
        INPUT_ci,
        OUTPUT_bo,
        OUTPUT_co,
    }
}
