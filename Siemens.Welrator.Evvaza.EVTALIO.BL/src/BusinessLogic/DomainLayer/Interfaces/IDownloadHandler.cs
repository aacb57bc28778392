/// <summary>
/// Interfaces related to download
/// </summary>
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces
{
    /// <summary>
    /// Each handler carries a parameter number and a download-time value. PreExecute and
    /// PostExecute each return a success flag.
    /// </summary>
    public interface IDownloadHandler
    {
        bool PostExecute();

        ushort ParameterNumber { get; }

        object ValueInDownload { get; }

        /// <summary>
        /// Read-write, unlike the get-only ValueInDownload.
        /// </summary>
        object ParameterValue { get; set; }

        bool PreExecute();

       
    }
}
