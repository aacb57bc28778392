/*
 * String constants for BICO handling: three input and output kind tags and two menu names.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Helper.Constants
{
    static class BicoConstants
    {
        internal const string InputBi = "INPUT bi";

        internal const string InputCi = "INPUT ci";

        internal const string OutputCo = "OUTPUT co";

        /// <summary>
        /// MenuName for BICO
        /// </summary>
        internal const string BicoCoMenu = "mnu_BICO_CO";

        /// <summary>
        /// Paired with BicoCoMenu, one menu name for each BICO output kind.
        /// </summary>
        internal const string BicoBoMenu = "mnu_BICO_BO";
    }
}
