/*
 * Kinds of MDD items. The names declared after OUTPUT_co, except the last one, are aliases sharing
 * the values 0 through 7 of the first eight names.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration
{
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
        // The UI (005) names the same kinds thus.
        Unknown = UNKNOWN,
        /// <summary>
        /// Aliases share a value with the name they copy, so Enum.ToString or GetName on such a
        /// value may return either name.
        /// </summary>
        SimpleVariant = MENU,
        Variable = VARIABLE,
        ArrayElement = ITEM_ARRAY,
        BicoInput = INPUT_bi,
        MddMenuParameterBiInput = INPUT_bi,
        BicoBiDirectionalInput = INPUT_ci,
        BicoOutput = OUTPUT_bo,
        MddMenuParameterBiOutput = OUTPUT_bo,
        BicoBiDirectional = OUTPUT_co,
        MddMenuParameterCo = OUTPUT_co,
        /// <summary>
        /// The only later member with its own value: 8, one past OUTPUT_co.
        /// </summary>
        MddMenuParameterOptionalBicoList = 8,
    }
}
