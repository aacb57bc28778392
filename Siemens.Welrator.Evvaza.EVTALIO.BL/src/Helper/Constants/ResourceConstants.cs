namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Helper.Constants
{
    /// <summary>
    /// The ResourceConstants
    /// </summary>
    internal class ResourceConstants
    {
        /// <summary>
        /// UploadFromDevice
        /// </summary>
        internal const string UploadFromDevice = "Text_UploadFromDevice";
    }
}
