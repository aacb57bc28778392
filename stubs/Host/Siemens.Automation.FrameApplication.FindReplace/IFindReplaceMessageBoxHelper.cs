// Stand-in for the host framework: the messages a search ends with.
namespace Siemens.Automation.FrameApplication.FindReplace
{
    public interface IFindReplaceMessageBoxHelper
    {
        void ShowSearchingFinished(Actions action);
        void ShowSearchingFinishedNoItemsFound(Actions action);
    }
}
