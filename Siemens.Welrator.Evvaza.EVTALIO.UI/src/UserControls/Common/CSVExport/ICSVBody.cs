namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport
{
    /// <summary>
    /// Interface to provide CSV table body.
    /// </summary>
    internal interface ICSVBody
    {
        /// <summary>
        /// Count table body lines.
        /// </summary>
        int BodyLineCount { get; }

        /// <summary>
        /// Generate body head.
        /// </summary>
        /// <returns>Body head line.</returns>
        string GetBodyColumnHeader(string separator);

        /// <summary>
        ///  Generate line body.
        /// </summary>
        /// <returns>Body Line.</returns>
        string GetBodyLine(int index);
    }
}
