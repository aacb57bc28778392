using Siemens.Automation.FrameApplication.FindReplace;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services
{
    /// <summary>
    /// Provides the service for find replace task card data container.
    /// </summary>
    internal interface IFindReplaceTaskCardService : IViewService
    {
        /// <summary>
        /// Returns instance of FindReplaceDataContainerBase, which is used by task card container.
        /// </summary>
        FindReplaceDataContainerBase FindReplaceTaskCard { get; }

        /// <summary>
        /// Resets the search.
        /// </summary>
        void ResetSearch();
    }
}
