namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces
{
    /// <summary>
    /// IViewSessionSnapshot
    /// </summary>
    internal interface IViewSessionSnapshot
    {
        /// <summary>
        /// Is IViewViewport active
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// ViewState object of IViewViewport
        /// </summary>
        object ViewState { get; set; }

        /// <summary>
        /// CurrentObject of IViewViewport
        /// </summary>
        object CurrentObject { get; set; }
    }
}
