namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper
{
    /// <summary>
    /// Attribute name strings, looked up by name, so the text must not change.
    /// </summary>
    internal class V90pnAttributes
    {
        /// <summary>
        /// Constant for CyvetraV90_P_Parameters
        /// </summary>
        public const string CyvetraV90_P_Parameter = "CyvetraV90_P_Parameters";
        /// <summary>
        /// Constant for CyvetraV90_ControlModeSetting
        /// </summary>
        public const string CyvetraV90_ControlModeSetting = "CyvetraV90_ControlModeSetting";
    }
}
