// Stand-in for the host framework: the find-and-replace task card's options, directions and actions.
namespace Siemens.Automation.FrameApplication.FindReplace
{
    public enum FindReplaceOption { MatchCase, WholeWordsOnly, UseWildcards, UseRegEx, FindInHiddenTexts, FindInSubstructures, ReplaceVisible }

    public enum SearchDirection { Down, Up }

    public enum Actions { Find, Replace }
}
