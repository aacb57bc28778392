/*
 * Defines fixed string codes, one for each kind of object named by its field. They are declared as
 * const strings, so every caller gets the literal value copied in at compile time.
 */
namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.Serialize
{


    public static class PNDriverCustomClassRids
    {

        #region Public Fields

        /// <summary>
        /// Any assembly that reads these constants keeps the old value until it is rebuilt after a
        /// change here.
        /// </summary>
        public const string s_HwConfiguration = "2496";
        public const string s_CentralIOSystem = "2137";
        public const string s_CentralDevice = "2131";
        public const string s_CPU = "2166";
        public const string s_IOInterface = "2285";
        public const string s_Port = "2386";

        public const string s_DecentralIOSystem = "2400";
        public const string s_IODevice = "2395";
        /// <summary>
        /// Unlike the other codes here, this value has one digit rather than four.
        /// </summary>
        public const string s_IODeviceAltered = "6";


        public const string s_ModuleLean = "2369";
        public const string s_ModuleProxy = "3328";

        public const string s_Submodule = "2394";
        public const string s_IOSubmodule = "2998";

        public const string s_NetworkParameters = "3589";
        public const string s_NME = "8497";
        public const string s_IDevice = "2286";

        #endregion

    }
}
