// Stand-in for the host framework: the find-and-replace service DLC: the messages a search ends with (printed).
using System;
using Siemens.Automation.FrameApplication.FindReplace;

namespace HostStandIn
{
    public class FindReplaceService : StandInDlc, IFindReplaceMessageBoxHelper
    {
        public const string DlcName = "Siemens.Automation.FrameApplication.FindReplace.FindReplaceService";

        public void ShowSearchingFinished(Actions action) => Console.WriteLine("[" + action + "] searching finished");

        public void ShowSearchingFinishedNoItemsFound(Actions action) => Console.WriteLine("[" + action + "] searching finished, no items found");
    }
}
